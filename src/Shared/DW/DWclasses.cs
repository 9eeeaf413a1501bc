/*
 * Ten class members, valued zero upward in declaration order, so DW_Barbarian is the default.
 */
namespace ObmeRa.Shared.DW
{
    public enum DWClasses
    {
        DW_Barbarian, DW_Bard, DW_Cleric, DW_Druid, DW_Explorer, DW_Fighter, DW_Thief, DW_Mage, DW_Paladin, DW_Wielder
    };
}
