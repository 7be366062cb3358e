namespace Assets.Code.PowerPlants
{
    /// <summary>
    /// Three coal units of 7, 7 and 6; quota is the coal stock, and with no coal they give nothing.
    /// </summary>
    public class ThermoElectric
    {
        public static bool t1Bool;
        public static bool t2Bool;
        public static bool t3Bool;
        public static decimal quota = 35.0M;

        public float ControlPanel()
        {
            float thermoprod = 0f;
            if (quota <= 0)
            {
                return thermoprod;
            }
            if (t1Bool)
            {
                thermoprod += 7;
            }
            if (t2Bool)
            {
                thermoprod += 7;
            }
            if (t3Bool)
            {
                thermoprod += 6;
            }
            return thermoprod;
        }

        /// <summary>
        /// Burns production × 0.001 of coal at each call and returns the stock left.
        /// </summary>
        public float CoalLevel1(float production)
        {
            quota = quota - (decimal)production * 0.001M;
            return (float)quota;
        }
    }
}
