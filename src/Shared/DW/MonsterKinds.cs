/*
 * NotSet comes last with value 9, so a default MonsterKinds is Cavernas, not NotSet.
 */
namespace ObmeRa.Shared.DW
{
    public enum MonsterKinds
    {
        Cavernas, Pantano, nomuerto, BosqueOscuro, Horda, Experimentos, Profundidades, Planares, Gentes, NotSet
    }
}
