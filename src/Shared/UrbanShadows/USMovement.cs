using ObmeRa.Shared.PbtA;

namespace ObmeRa.Shared.UrbanShadows
{
    /// <summary>
    /// One move of the Urban Shadows catalogue. Roll is the stat the move rolls with, and
    /// Characteristics.None marks a move without a roll.
    /// </summary>
    public class USMovement : IMovement
    {
        public enum MovementTypes
        {
            BasicMovements, FactionMovement, ArquetipeMovement, DebtMovements, DramaticMovement
        }

        public MovementIDs ID { get; set; }
        public string Tittle { get; set; } = "";
        public MovementTypes TypeOfMovement { get; set; }
        public AvailableArchetypes Arquetipe { get; set; }
        public bool IsSelected { get; set; }
        public Characteristics Roll { get; set; } = Characteristics.None;

        public bool HasRoll()
        {
            return Roll != Characteristics.None;
        }

        public string ToUI()
        {
            return $"{Tittle} (+{Roll.ToUI()})";
        }
    }
}
