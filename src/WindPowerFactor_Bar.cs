using Assets.Code.PowerPlants;
using Assets.Code.Scripts;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Fills a UI bar with the wind capacity factor for the current game hour, refreshed every 0.1
/// seconds.
/// </summary>
public class WindPowerFactor_Bar : MonoBehaviour
{
    public Image PowerFactorBar;
    public static float pfactor;
    private WindPowerPlant wind;

    void Start()
    {
        wind = new WindPowerPlant();
        InvokeRepeating("PowerFactor", 0.1f, 0.1f);
        
    }

    private void PowerFactor()
    {
        // se a velocidade do jogo estiver a 0 por causa da pausa o banner da pausa apenas aparece 
        if (Time.timeScale == 0)
        {
            return;
        }

        // An hour missing from the table leaves the bar unchanged. The 0 to 1 factor is used
        // directly as the fill amount.
        if (WindPowerFactor.powerFactor.TryGetValue(TimeManager2.gametime1, out pfactor))
        {
            PowerFactorBar.fillAmount = pfactor;

        }

    }

    
}
