namespace ObmeRa.Shared.DW
{
    public enum DWStats
    {
        DW_STR,
        DW_DEX,
        DW_CON, 
        DW_INT,
        DW_WIS,
        DW_CHA,
        /// <summary>
        /// Members from DW_NotSet onward are markers for choices or fixed bonuses, not actual
        /// stats.
        /// </summary>
        DW_NotSet,
        DW_CHOSE, // "CHOSE" from +x
        DW_DorS, //(DEX or STR)
        DW_None,
        DW_PlusZero, // "+0"
        DW_DEXCONWIS, // "+DEX or CON or WIS"
        DW_CON_Plus2 //+CON "or" +2
    }
    public enum RollTypes
    {
        DW_Simple,
        DW_Adventage,
        DW_Dissadventage
    }
    public enum DiceTypes
    {
        d4, d6, d8, d10, d12, d20
    }
}
