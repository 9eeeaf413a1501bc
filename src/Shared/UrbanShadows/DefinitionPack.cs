/*
 * Pairs a Name with its Definition text; both start empty.
 */
namespace ObmeRa.Shared.UrbanShadows
{
    public class DefinitionPack
    {
        public string Name { get; set; } = "";
        public string Definition { get; set; } = "";
    }
}
