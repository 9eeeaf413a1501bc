using System.Collections.Generic;

namespace ObmeRa.Shared.UrbanShadows
{
    /// <summary>
    /// Label order matters: the round-trip test reads Labels[3] as Recarga.
    /// </summary>
    public class Weapon
    {
        public string Name { get; set; } = "";
        public List<LabelIDs> Labels { get; set; } = new List<LabelIDs>();
    }
}
