using Assets.Code.PowerPlants;
using Assets.Code.Scripts;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fills a UI bar with the coal stock every 0.1 seconds.
/// </summary>
public class CoalLevelBar : MonoBehaviour
{
    public Image coalLevelBar;
    public static float clevel;
    private ThermoElectric thermo;
    // Start is called before the first frame update
    void Start()
    {
        thermo = new ThermoElectric();
        InvokeRepeating("CoalLevel", 0.1f, 0.1f);
        
    }

    private void CoalLevel()
    {
        // se a velocidade do jogo estiver a 0 por causa da pausa o banner da pausa apenas aparece 
        if (Time.timeScale == 0)
        {
            return;
        }
        clevel = thermo.CoalLevel1(thermo.ControlPanel());
        // The fill is the level divided by 35, so a level of 35 shows a full bar. Values above 35
        // do not fill it further.
        coalLevelBar.fillAmount = clevel / 35;
    }
}
