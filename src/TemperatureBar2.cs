using Assets.Code.PowerPlants;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A temperature of 100 shows a full bar; a temperature of 50 shows half.
/// </summary>
public class TemperatureBar2 : MonoBehaviour
{
    public Image temperatureBar2;

    // Update is called once per frame
    void Update()
    {
        temperatureBar2.fillAmount = thermoPowerControlPanel.temperature2 / 100;
    }

 }
