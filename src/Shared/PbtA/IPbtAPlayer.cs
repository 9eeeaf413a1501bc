/*
 * Player-sheet contract shared across games: getBonus is generic so each game can pass its own
 * stat enum, alongside names, eight boolean flags and a copy-from-another-sheet operation.
 */
namespace ObmeRa.Shared.PbtA
{
    public interface IPbtAPlayer
    {
        public int getBonus<T>(T statsEnum);

        public string CharacterName { get; set; }
        public string PhysicialDescription { get; set; }
        public bool PX1 { get; set; }
        public bool PX2 { get; set; }
        public bool PX3 { get; set; }
        public bool PX4 { get; set; }
        public bool PX5 { get; set; }

        public bool Points6 { get; set; }
        public bool Points7 { get; set; }
        public bool Points8 { get; set; }

        public void CopyAllValuesFrom(IPbtAPlayer other);
    }
}
