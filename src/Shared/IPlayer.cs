/*
 * Minimal player identity contract: a settable display name and an integer ID.
 */
namespace ObmeRa.Shared
{
    public interface IPlayer
    {
        public string PlayerName { get; set; }
        public int ID { get; set; }
    }
}
