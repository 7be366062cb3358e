/*
 * Holds one shared table that maps each game time key from 0 to 23 to the fraction of installed
 * solar capacity produced at that time.
 */
using System.Collections.Generic;
using UnityEngine;
namespace Assets.Code.PowerPlants
{
    public class SolarPowerFactor
    {
        /// <summary>
        /// Values run from 0 to 1. They are zero for keys 0–7 and 20–23 and 1.0 for keys 12–14. A
        /// key outside 0–23 is absent, so callers' TryGetValue returns false.
        /// </summary>
        public static Dictionary<int, float> powerFactor = new Dictionary<int, float>()
        {
            {0, 0.0f},
            {1, 0.0f},
            {2, 0.0f},
            {3, 0.0f},
            {4, 0.0f},
            {5, 0.0f},
            {6, 0.0f},
            {7, 0.0f},
            {8, 0.1f},
            {9, 0.5f},
            {10, 0.7f},
            {11, 0.9f},
            {12, 1.0f},
            {13, 1.0f},
            {14, 1.0f},
            {15, 0.9f},
            {16, 0.8f},
            {17, 0.7f},
            {18, 0.4f},
            {19, 0.2f},
            {20, 0.0f},
            {21, 0.0f},
            {22, 0.0f},
            {23, 0.0f}
        };
    }
}
