using System.Security.Cryptography;
using ObmeRa.Shared.PbtA;

namespace ObmeRa.Shared.DW
{
    public class Roll
    {
        /// <summary>
        /// Stat may also hold a marker such as DW_NotSet or DW_None.
        /// </summary>
        public DWStats Stat { get; set; }
        public RollTypes RollType { get; set; } // Simple/Adventage/Dissadventage
    }
}
