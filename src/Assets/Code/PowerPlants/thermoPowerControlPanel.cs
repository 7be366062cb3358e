using System;
using UnityEngine;

namespace Assets.Code.PowerPlants
{
    /// <summary>
    /// Every 0.1 s a running thermo unit heats by 1 up to 100, and a stopped one cools by 1 down to 0.
    /// </summary>
    public class thermoPowerControlPanel : MonoBehaviour
    {
        public static float temperature1;
        public static float temperature2;
        public static float temperature3;

        void Start()
        {
            InvokeRepeating("Temperature", 0.1f, 0.1f);
        }

        private void Temperature()
        {
            temperature1 = Heat(ThermoElectric.t1Bool, temperature1);
            temperature2 = Heat(ThermoElectric.t2Bool, temperature2);
            temperature3 = Heat(ThermoElectric.t3Bool, temperature3);
        }

        private float Heat(bool running, float temperature)
        {
            if (running)
            {
                return Math.Min(temperature + 1, 100);
            }
            return Math.Max(temperature - 1, 0);
        }
    }
}
