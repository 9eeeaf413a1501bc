/*
 * Four-step scale from NeverUsed (zero) upward, so numeric comparisons follow declaration order.
 */
namespace ObmeRa.Shared.PbtA
{
    public enum HowOftenUsed
    {
        NeverUsed, FewUses, LotsOfUses, ToMuch
    }
}
