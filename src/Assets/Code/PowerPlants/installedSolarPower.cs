/*
 * Static solar capacity read by SolarPowerPlant; Start resets it to zero.
 */
using UnityEngine;

namespace Assets.Code.PowerPlants
{
    public class installedSolarPower : MonoBehaviour
    {
        public static int solarInstalledPower;

        void Start()
        {
            solarInstalledPower = 0;
        }
    }
}
