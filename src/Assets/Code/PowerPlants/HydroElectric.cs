/*
 * Sums the output of three hydro turbines from their static on flags.
 */
namespace Assets.Code.PowerPlants
{
    /// <summary>
    /// Three turbines of 7 each; all three give 21, scene1's full scale.
    /// </summary>
    public class HydroElectric
    {
        public static bool t1Bool;
        public static bool t2Bool;
        public static bool t3Bool;
        public static decimal quota = 35.0M;

        /// <summary>
        /// Each flag is checked on its own, so any two turbines give 14; the flags are static, so
        /// every instance reads the same ones.
        /// </summary>
        public float ControlPanel()
        {
            float hydroprod = 0f;
            if (t1Bool)
            {
                hydroprod += 7;
            }
            if (t2Bool)
            {
                hydroprod += 7;
            }
            if (t3Bool)
            {
                hydroprod += 7;
            }
            return hydroprod;
        }
    }
}
