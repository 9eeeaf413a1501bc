namespace ObmeRa.Shared.DW
{
    public class Roll
    {
        /// <summary>
        /// Stat may also hold a marker such as DW_NotSet or DW_None.
        /// </summary>
        public DWStats Stat { get; set; }
        public RollTypes RollType { get; set; } // Simple/Adventage/Dissadventage

        /// <summary>
        /// The stat's short name as the players read it on the sheet; DW_NotSet and DW_None give "".
        /// </summary>
        public string ToUI()
        {
            return Stat switch
            {
                DWStats.DW_STR => "FUE",
                DWStats.DW_DEX => "DES",
                DWStats.DW_CON => "CON",
                DWStats.DW_INT => "INT",
                DWStats.DW_WIS => "SAB",
                DWStats.DW_CHA => "CAR",
                DWStats.DW_CHOSE => "a elegir",
                DWStats.DW_DorS => "DES o FUE",
                DWStats.DW_PlusZero => "+0",
                DWStats.DW_DEXCONWIS => "DES, CON o SAB",
                DWStats.DW_CON_Plus2 => "CON o +2",
                _ => ""
            };
        }
    }
}
