/*
 * Carries one advance as a Description text that starts empty.
 */
namespace ObmeRa.Shared.UrbanShadows
{
    public class Advance
    {
        public string Description { get; set; } = "";
    }
}
