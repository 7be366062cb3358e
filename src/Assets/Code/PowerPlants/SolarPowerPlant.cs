/*
 * Turns installed solar capacity into current output: capacity times the factor for
 * TimeManager2.gametime1, rounded to a whole number.
 */
using Assets.Code.Scripts;
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
namespace Assets.Code.PowerPlants
{
    public class SolarPowerPlant
    {
        public float solarprod;
        private float powerfactor;
        public SolarPowerPlant()
        {
            powerfactor = 0f;

        }
        public void Update()
        {
        }

        public float ControlPanel()
        {
            // When the time is not a key, solarprod keeps its previous value. For example, 150
            // installed at key 9 gives 150 × 0.5 = 75.
            if (SolarPowerFactor.powerFactor.TryGetValue(TimeManager2.gametime1, out powerfactor))
            {
                solarprod = installedSolarPower.solarInstalledPower * powerfactor;
            }

            solarprod = (float)Math.Round(solarprod, 0);
            return solarprod;
        }
    }
}
