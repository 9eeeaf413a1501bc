/*
 * Keeps the Urban Shadows moves as USMovement entries and looks one up by MovementIDs. Each entry
 * is tagged with its move type, the archetype that owns it and the stat it rolls. Shared moves
 * carry AvailableArchetypes.All, and each of the ten archetypes in the list owns three moves. An
 * entry that sets no Roll keeps Characteristics.None, which HasRoll reads as a move without a
 * roll. Every instance, Reference included, builds its own list, so an edit to one, such as
 * changing IsSelected, doesn't reach another.
 */
using System.Collections.Generic;

namespace ObmeRa.Shared.UrbanShadows
{
    /// <summary>
    /// The catalogue of Urban Shadows moves. Moves shared by every archetype carry
    /// AvailableArchetypes.All; SetArquetype takes the archetype moves marked IsSelected.
    /// </summary>
    public class MovementsService
    {
        /// <summary>
        /// Catalogue for readers that hold no sheet, such as USMainController.
        /// </summary>
        public static MovementsService Reference = new MovementsService();

        /// <summary>
        /// In each archetype's group, only the first archetype move starts with IsSelected set; for
        /// Hunter that is Máquina de matar alone. Twelve entries leave Roll unset. Two are debt
        /// moves (Cobrar una deuda, Hacerle un favor a alguien). Seven are the second archetype
        /// move of Hunter, Awaken, Veteran, Wolf, Mage, Fair and Corrupted. Three are the dramatic
        /// move of Vampire, Spectre and Oracle. The four faction moves each roll a different stat:
        /// Mortality, Night, Power and Veil.
        /// </summary>
        public List<USMovement> AllMovements { get; set; } = new List<USMovement>()
        {
            new USMovement() { ID = MovementIDs.EscapeASituation, Tittle = "Escapar de una situación", TypeOfMovement = USMovement.MovementTypes.BasicMovements, Arquetipe = AvailableArchetypes.All, Roll = Characteristics.Blood },
            new USMovement() { ID = MovementIDs.UnleashAnAttack, Tittle = "Desatar un ataque", TypeOfMovement = USMovement.MovementTypes.BasicMovements, Arquetipe = AvailableArchetypes.All, Roll = Characteristics.Blood },
            new USMovement() { ID = MovementIDs.PersuadeAnNPC, Tittle = "Persuadir a un PNJ", TypeOfMovement = USMovement.MovementTypes.BasicMovements, Arquetipe = AvailableArchetypes.All, Roll = Characteristics.Heart },
            new USMovement() { ID = MovementIDs.FigureSomeoneOut, Tittle = "Calar a alguien", TypeOfMovement = USMovement.MovementTypes.BasicMovements, Arquetipe = AvailableArchetypes.All, Roll = Characteristics.Mind },
            new USMovement() { ID = MovementIDs.MisleadDistractOrTrick, Tittle = "Engañar, distraer o embaucar", TypeOfMovement = USMovement.MovementTypes.BasicMovements, Arquetipe = AvailableArchetypes.All, Roll = Characteristics.Mind },
            new USMovement() { ID = MovementIDs.LetItOut, Tittle = "Dejarlo salir", TypeOfMovement = USMovement.MovementTypes.BasicMovements, Arquetipe = AvailableArchetypes.All, Roll = Characteristics.Soul },
            new USMovement() { ID = MovementIDs.HitTheStreets, Tittle = "Patear las calles", TypeOfMovement = USMovement.MovementTypes.FactionMovement, Arquetipe = AvailableArchetypes.All, Roll = Characteristics.Mortality },
            new USMovement() { ID = MovementIDs.PutAFaceToAName, Tittle = "Ponerle cara a un nombre", TypeOfMovement = USMovement.MovementTypes.FactionMovement, Arquetipe = AvailableArchetypes.All, Roll = Characteristics.Night },
            new USMovement() { ID = MovementIDs.InvestigateAPlaceOfPower, Tittle = "Investigar un lugar de poder", TypeOfMovement = USMovement.MovementTypes.FactionMovement, Arquetipe = AvailableArchetypes.All, Roll = Characteristics.Power },
            new USMovement() { ID = MovementIDs.DropAName, Tittle = "Dejar caer un nombre", TypeOfMovement = USMovement.MovementTypes.FactionMovement, Arquetipe = AvailableArchetypes.All, Roll = Characteristics.Veil },
            new USMovement() { ID = MovementIDs.CashInADebt, Tittle = "Cobrar una deuda", TypeOfMovement = USMovement.MovementTypes.DebtMovements, Arquetipe = AvailableArchetypes.All },
            new USMovement() { ID = MovementIDs.DoSomeoneAFavor, Tittle = "Hacerle un favor a alguien", TypeOfMovement = USMovement.MovementTypes.DebtMovements, Arquetipe = AvailableArchetypes.All },
            new USMovement() { ID = MovementIDs.RefuseToHonorADebt, Tittle = "Negarse a saldar una deuda", TypeOfMovement = USMovement.MovementTypes.DebtMovements, Arquetipe = AvailableArchetypes.All, Roll = Characteristics.Heart },
            new USMovement() { ID = MovementIDs.HunterKillingMachine, Tittle = "Máquina de matar", TypeOfMovement = USMovement.MovementTypes.ArquetipeMovement, Arquetipe = AvailableArchetypes.Hunter, IsSelected = true, Roll = Characteristics.Blood },
            new USMovement() { ID = MovementIDs.HunterSafeHouse, Tittle = "Piso franco", TypeOfMovement = USMovement.MovementTypes.ArquetipeMovement, Arquetipe = AvailableArchetypes.Hunter },
            new USMovement() { ID = MovementIDs.HunterLastHunt, Tittle = "La última cacería", TypeOfMovement = USMovement.MovementTypes.DramaticMovement, Arquetipe = AvailableArchetypes.Hunter, Roll = Characteristics.Blood },
            new USMovement() { ID = MovementIDs.AwakenInvestigator, Tittle = "Investigador nato", TypeOfMovement = USMovement.MovementTypes.ArquetipeMovement, Arquetipe = AvailableArchetypes.Awaken, IsSelected = true, Roll = Characteristics.Mind },
            new USMovement() { ID = MovementIDs.AwakenContacts, Tittle = "Contactos", TypeOfMovement = USMovement.MovementTypes.ArquetipeMovement, Arquetipe = AvailableArchetypes.Awaken },
            new USMovement() { ID = MovementIDs.AwakenTruthRevealed, Tittle = "La verdad revelada", TypeOfMovement = USMovement.MovementTypes.DramaticMovement, Arquetipe = AvailableArchetypes.Awaken, Roll = Characteristics.Mind },
            new USMovement() { ID = MovementIDs.VeteranWorkshop, Tittle = "Taller", TypeOfMovement = USMovement.MovementTypes.ArquetipeMovement, Arquetipe = AvailableArchetypes.Veteran, IsSelected = true, Roll = Characteristics.Mind },
            new USMovement() { ID = MovementIDs.VeteranOldFriends, Tittle = "Viejos amigos", TypeOfMovement = USMovement.MovementTypes.ArquetipeMovement, Arquetipe = AvailableArchetypes.Veteran },
            new USMovement() { ID = MovementIDs.VeteranOneLastJob, Tittle = "Un último trabajo", TypeOfMovement = USMovement.MovementTypes.DramaticMovement, Arquetipe = AvailableArchetypes.Veteran, Roll = Characteristics.Heart },
            new USMovement() { ID = MovementIDs.VampireFeed, Tittle = "Alimentarse", TypeOfMovement = USMovement.MovementTypes.ArquetipeMovement, Arquetipe = AvailableArchetypes.Vampire, IsSelected = true, Roll = Characteristics.Blood },
            new USMovement() { ID = MovementIDs.VampireMesmerize, Tittle = "Hipnotizar", TypeOfMovement = USMovement.MovementTypes.ArquetipeMovement, Arquetipe = AvailableArchetypes.Vampire, Roll = Characteristics.Heart },
            new USMovement() { ID = MovementIDs.VampireTheBeast, Tittle = "La bestia desatada", TypeOfMovement = USMovement.MovementTypes.DramaticMovement, Arquetipe = AvailableArchetypes.Vampire },
            new USMovement() { ID = MovementIDs.WolfTransformation, Tittle = "Transformación", TypeOfMovement = USMovement.MovementTypes.ArquetipeMovement, Arquetipe = AvailableArchetypes.Wolf, IsSelected = true, Roll = Characteristics.Blood },
            new USMovement() { ID = MovementIDs.WolfTerritory, Tittle = "Territorio", TypeOfMovement = USMovement.MovementTypes.ArquetipeMovement, Arquetipe = AvailableArchetypes.Wolf },
            new USMovement() { ID = MovementIDs.WolfHowl, Tittle = "El aullido", TypeOfMovement = USMovement.MovementTypes.DramaticMovement, Arquetipe = AvailableArchetypes.Wolf, Roll = Characteristics.Soul },
            new USMovement() { ID = MovementIDs.SpectreWalkThroughWalls, Tittle = "Atravesar paredes", TypeOfMovement = USMovement.MovementTypes.ArquetipeMovement, Arquetipe = AvailableArchetypes.Spectre, IsSelected = true, Roll = Characteristics.Soul },
            new USMovement() { ID = MovementIDs.SpectrePoltergeist, Tittle = "Poltergeist", TypeOfMovement = USMovement.MovementTypes.ArquetipeMovement, Arquetipe = AvailableArchetypes.Spectre, Roll = Characteristics.Soul },
            new USMovement() { ID = MovementIDs.SpectreManifestation, Tittle = "Manifestación", TypeOfMovement = USMovement.MovementTypes.DramaticMovement, Arquetipe = AvailableArchetypes.Spectre },
            new USMovement() { ID = MovementIDs.MageCastASpell, Tittle = "Lanzar un hechizo", TypeOfMovement = USMovement.MovementTypes.ArquetipeMovement, Arquetipe = AvailableArchetypes.Mage, IsSelected = true, Roll = Characteristics.Mind },
            new USMovement() { ID = MovementIDs.MageSanctum, Tittle = "Santuario", TypeOfMovement = USMovement.MovementTypes.ArquetipeMovement, Arquetipe = AvailableArchetypes.Mage },
            new USMovement() { ID = MovementIDs.MageForbiddenSpell, Tittle = "El hechizo prohibido", TypeOfMovement = USMovement.MovementTypes.DramaticMovement, Arquetipe = AvailableArchetypes.Mage, Roll = Characteristics.Soul },
            new USMovement() { ID = MovementIDs.OracleVisions, Tittle = "Visiones", TypeOfMovement = USMovement.MovementTypes.ArquetipeMovement, Arquetipe = AvailableArchetypes.Oracle, IsSelected = true, Roll = Characteristics.Soul },
            new USMovement() { ID = MovementIDs.OracleReadTheFate, Tittle = "Leer el destino", TypeOfMovement = USMovement.MovementTypes.ArquetipeMovement, Arquetipe = AvailableArchetypes.Oracle, Roll = Characteristics.Mind },
            new USMovement() { ID = MovementIDs.OracleProphecy, Tittle = "La profecía", TypeOfMovement = USMovement.MovementTypes.DramaticMovement, Arquetipe = AvailableArchetypes.Oracle },
            new USMovement() { ID = MovementIDs.FairFaerieBargain, Tittle = "Trato feérico", TypeOfMovement = USMovement.MovementTypes.ArquetipeMovement, Arquetipe = AvailableArchetypes.Fair, IsSelected = true, Roll = Characteristics.Heart },
            new USMovement() { ID = MovementIDs.FairGlamour, Tittle = "Hechizo de glamour", TypeOfMovement = USMovement.MovementTypes.ArquetipeMovement, Arquetipe = AvailableArchetypes.Fair },
            new USMovement() { ID = MovementIDs.FairCallOfTheCourt, Tittle = "La llamada de la corte", TypeOfMovement = USMovement.MovementTypes.DramaticMovement, Arquetipe = AvailableArchetypes.Fair, Roll = Characteristics.Soul },
            new USMovement() { ID = MovementIDs.CorruptedDemonicForm, Tittle = "Forma demoníaca", TypeOfMovement = USMovement.MovementTypes.ArquetipeMovement, Arquetipe = AvailableArchetypes.Corrupted, IsSelected = true, Roll = Characteristics.Blood },
            new USMovement() { ID = MovementIDs.CorruptedContract, Tittle = "El contrato", TypeOfMovement = USMovement.MovementTypes.ArquetipeMovement, Arquetipe = AvailableArchetypes.Corrupted },
            new USMovement() { ID = MovementIDs.CorruptedPayThePrice, Tittle = "Pagar el precio", TypeOfMovement = USMovement.MovementTypes.DramaticMovement, Arquetipe = AvailableArchetypes.Corrupted, Roll = Characteristics.Soul }
        };

        /// <summary>
        /// There is exactly one entry for each of the 43 MovementIDs members, so a lookup finds its
        /// move as long as the list is not edited. If an ID has no entry, the result is null.
        /// </summary>
        public USMovement GetMovement(MovementIDs id)
        {
            // Only IDs are compared. Arquetipe and IsSelected don't filter the result, so an
            // archetype move is returned whatever archetype the caller's sheet has.
            return AllMovements.Find(x => x.ID == id);
        }
    }
}
