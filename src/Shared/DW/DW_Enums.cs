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
    /// <summary>
    /// One member for each move of DWMovementsService's catalogue.
    /// </summary>
    public enum DWMovementIDs
    {
        DW_HackAndSlash, DW_Volley, DW_DefyDanger, DW_Defend, DW_SpoutLore, DW_DiscernRealities, DW_Parley,
        DW_LastBreath, DW_Encumbrance, DW_MakeCamp, DW_TakeWatch, DW_PerilousJourney, DW_LevelUp, DW_EndOfSession,
        DW_Carouse, DW_Supply, DW_Recover, DW_Recruit,
        DW_Damage
    }
}
