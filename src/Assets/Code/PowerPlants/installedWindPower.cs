/*
 * Static wind capacity read by WindPowerPlant; Start resets it to zero.
 */
using UnityEngine;
namespace Assets.Code.PowerPlants
{
    public class installedWindPower : MonoBehaviour
    {
        public static int windInstalledPower;
        void Start()
        {
            windInstalledPower = 0;
        }
    }
}
