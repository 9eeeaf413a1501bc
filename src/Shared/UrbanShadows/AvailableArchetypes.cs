namespace ObmeRa.Shared.UrbanShadows
{
    public enum AvailableArchetypes
    {
        /// <summary>
        /// Zero is NotSet; All comes after every real archetype.
        /// </summary>
        NotSet,
        Hunter, Awaken, Veteran, Vampire, Wolf, Spectre, Mage, Oracle, Fair, Corrupted,
        All
    }
}
