namespace ObmeRa.Shared.UrbanShadows
{
    public enum Characteristics
    {
        /// <summary>
        /// None is last, so the default value zero is Blood.
        /// </summary>
        Blood, Heart, Mind, Soul, Mortality, Night, Power, Veil, None
    }
}
