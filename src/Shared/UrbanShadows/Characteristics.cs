/*
 * Stat enum for the UrbanShadows sheet, plus an extension that turns a stat into its on-sheet
 * label.
 */
namespace ObmeRa.Shared.UrbanShadows
{
    public enum Characteristics
    {
        Blood, Heart, Mind, Soul, Mortality, Night, Power, Veil, None
    }

    public static class CharacteristicsExtensions
    {
        /// <summary>
        /// The stat's name as the players read it on the sheet.
        /// </summary>
        public static string ToUI(this Characteristics ch)
        {
            // Each of the eight named stats maps to its label; None, or any out-of-range cast such
            // as (Characteristics)42, falls to the discard arm and yields an empty string.
            return ch switch
            {
                Characteristics.Blood => "Sangre",
                Characteristics.Heart => "Corazón",
                Characteristics.Mind => "Mente",
                Characteristics.Soul => "Espíritu",
                Characteristics.Mortality => "Mortalidad",
                Characteristics.Night => "Noche",
                Characteristics.Power => "Poder",
                Characteristics.Veil => "Velo",
                _ => ""
            };
        }
    }
}
