/*
 * A title paired with an integer value; Tittle starts empty and Value zero.
 */
namespace ObmeRa.Shared.DW
{
    public class Points
    {
        public string Tittle { get; set; } = "";
        public int Value { get; set; }
    }
}
