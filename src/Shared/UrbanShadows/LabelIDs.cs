/*
 * Label identifiers with NotSet at zero as the default value.
 */
namespace ObmeRa.Shared.UrbanShadows
{
    public enum LabelIDs
    {
        NotSet, Area, Aturdidora, Automática, Cerca, Escabrosa, Fuego, Íntima, Lejos, Ocultable, Perforante, Plata, HierroFrío, Sagrada, Recarga, Ruidosa, Toque, Toque_Cerca, Valiosa,
        // Daño 1 - 2 - 3 - 4
        daño1, daño2, daño3, daño4,
        /// <summary>
        /// Members after the damage entries take values by position, so inserting earlier shifts
        /// them all.
        /// </summary>
        Silenciada, Grande, Semiautomatica, Antigua, Potente, ConMira, Bendita, Cabeza, Hoja, Famosa, Extensible, Encantada, Escondida
    }
}
