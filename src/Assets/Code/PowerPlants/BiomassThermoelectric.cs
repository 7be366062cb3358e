/*
 * Sums the output of three biomass units from their static on flags.
 */
namespace Assets.Code.PowerPlants
{
    /// <summary>
    /// Three biomass units of 8 each.
    /// </summary>
    public class BiomassThermoelectric
    {
        public static bool t1Bool;
        public static bool t2Bool;
        public static bool t3Bool;
        public static decimal quota = 35.0M;

        /// <summary>
        /// Adds 8 per set flag; the flags are static, so all instances share them.
        /// </summary>
        public float ControlPanel()
        {
            float bioprod = 0f;
            if (t1Bool)
            {
                bioprod += 8;
            }
            if (t2Bool)
            {
                bioprod += 8;
            }
            if (t3Bool)
            {
                bioprod += 8;
            }
            return bioprod;
        }
    }
}
