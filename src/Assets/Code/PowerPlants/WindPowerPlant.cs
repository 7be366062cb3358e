/*
 * Turns installed wind capacity into current output: capacity times the factor for
 * TimeManager2.gametime1, rounded to a whole number.
 */
using Assets.Code.Scripts;
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
namespace Assets.Code.PowerPlants
{
    public class WindPowerPlant
    {
        public float windprod;
        private float powerfactor;

        public WindPowerPlant()
        {
            powerfactor = 0f;

        }
        public void Update()
        {
        }

        public float ControlPanel()
        {
            // For example, 200 installed at key 14 gives 200 × 0.4 = 80. A missing key leaves
            // windprod unchanged.
            if (WindPowerFactor.powerFactor.TryGetValue(TimeManager2.gametime1, out powerfactor))
            {
                windprod = installedWindPower.windInstalledPower * powerfactor;
            }

            // Math.Round rounds halves to even, so 12.5 becomes 12.
            windprod = (float)Math.Round(windprod, 0);
            return windprod;
        }
    }
}
