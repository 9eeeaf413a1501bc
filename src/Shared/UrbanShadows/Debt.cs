namespace ObmeRa.Shared.UrbanShadows
{
    /// <summary>
    /// InDebtPlayerName owes Amount debts to OwnerPlayerName.
    /// </summary>
    public class Debt
    {
        public string OwnerPlayerName { get; set; } = "";
        public string InDebtPlayerName { get; set; } = "";
        public int Amount { get; set; }
        public string DebtDescription { get; set; } = "";
    }
}
