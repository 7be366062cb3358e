using Assets.Code.PowerPlants;
using Assets.Code.Scripts;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fills a UI bar with the solar capacity factor for the current game hour, refreshed every 0.1
/// seconds.
/// </summary>
public class SolarPowerFactor_Bar : MonoBehaviour
{
    public Image PowerFactorBar;
    public static float pfactor;
    private SolarPowerPlant solar;
    // Start is called before the first frame update
    void Start()
    {
        solar = new SolarPowerPlant();
        InvokeRepeating("PowerFactor", 0.1f, 0.1f);
        
    }

    private void PowerFactor()
    {
        // se a velocidade do jogo estiver a 0 por causa da pausa o banner da pausa apenas aparece 
        if (Time.timeScale == 0)
        {
            // While paused, the bar keeps its last value so the pause banner is the only change.
            return;
        }

        // An hour missing from the table leaves the bar as it was. Since the factor is already 0
        // to 1, it is used directly as the fill amount.
        if (SolarPowerFactor.powerFactor.TryGetValue(TimeManager2.gametime1, out pfactor))
        {
            PowerFactorBar.fillAmount = pfactor;

        }

    }

   
}
