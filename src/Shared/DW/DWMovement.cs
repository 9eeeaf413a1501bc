using ObmeRa.Shared.PbtA;

namespace ObmeRa.Shared.DW
{
    public class DWMovement : IMovement
    {
        public DWMovementIDs ID { get; set; }
        public string Tittle { get; set; } = "";
        public Roll Roll { get; set; } = new Roll();

        /// <summary>
        /// A move whose Stat is DW_None or DW_NotSet is played without a roll.
        /// </summary>
        public bool HasRoll()
        {
            return Roll.Stat != DWStats.DW_None && Roll.Stat != DWStats.DW_NotSet;
        }
    }
}
