using Assets.Code.PowerPlants;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A temperature of 100 shows a full bar; a temperature of 50 shows half.
/// </summary>
public class TemperatureBar1 : MonoBehaviour
{
    public Image temperatureBar1;

    // Update is called once per frame
    void Update()
    {
        temperatureBar1.fillAmount = thermoPowerControlPanel.temperature1 / 100;
    }

 
}
