/*
 * Holds one shared table that maps each game time key from 0 to 23 to the fraction of installed
 * wind capacity produced at that time.
 */
using System.Collections.Generic;
using UnityEngine;
namespace Assets.Code.PowerPlants
{
    public class WindPowerFactor
    {
        /// <summary>
        /// Every key from 0 to 23 has a value above zero. The highest is 0.92 at key 3 and the
        /// lowest is 0.37 at key 15, so wind output never drops to zero inside that range.
        /// </summary>
        public static Dictionary<int, float> powerFactor = new Dictionary<int, float>()
        {
            {0, 0.85f},
            {1, 0.86f},
            {2, 0.9f},
            {3, 0.92f},
            {4, 0.91f},
            {5, 0.91f},
            {6, 0.9f},
            {7, 0.82f},
            {8, 0.6f},
            {9, 0.58f},
            {10, 0.5f},
            {11, 0.48f},
            {12, 0.44f},
            {13, 0.41f},
            {14, 0.4f},
            {15, 0.37f},
            {16, 0.39f},
            {17, 0.43f},
            {18, 0.46f},
            {19, 0.6f},
            {20, 0.65f},
            {21, 0.69f},
            {22, 0.75f},
            {23, 0.79f}
        };
    }
}
