/*
 * A title and lists of movement names and initial questions, each starting empty rather than null.
 */
namespace ObmeRa.Shared.DW
{
    public class Background
    {
        public string Title { get; set; } = "";

        public List<string> Movements { get; set; } = new List<string>();

        public List<string> InitialQuestions { get; set; } = new List<string>();
    }
}
