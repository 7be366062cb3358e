using Assets.Code.PowerPlants;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A temperature of 100 shows a full bar; a temperature of 50 shows half.
/// </summary>
public class TemperatureBar3 : MonoBehaviour
{
    public Image temperatureBar3;

    // Update is called once per frame
    void Update()
    {
        temperatureBar3.fillAmount = thermoPowerControlPanel.temperature3 / 100;
    }

 
}
