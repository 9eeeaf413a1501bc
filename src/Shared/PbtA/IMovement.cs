namespace ObmeRa.Shared.PbtA
{
    /// <summary>
    /// A move of any rule system that a client can ask to roll; USMovement and DWMovement implement it.
    /// </summary>
    public interface IMovement
    {
    }
}
