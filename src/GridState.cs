using Assets.Code.Interfaces;
using Assets.Code.States;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// outage becomes 1 when production stays under 100 percent of load. It goes back to 0 on recovery
/// or when the level is won.
/// </summary>
public class GridState : MonoBehaviour
{
    public static int outage = 0;

    decimal timeCounter = 0;

    // Update is called once per frame
    void Update()
    {
        // Ignore the first second after the level loads.
        if (Time.timeSinceLevelLoad > 1)
        {
            if(PlayLevel1.percentageLoadProductionint < 100)
            {
                if (outage == 0)
                {
                    // The shortfall is checked again 0.1 seconds later inside backup, so it only
                    // sets outage if it still holds.
                    Invoke("backup", 0.1f);
                }
            }
        }

        if (PlayLevel1.percentageLoadProductionint >= 100)
        {
            outage = 0;

        }

        if(StateManager.activeState is WonLevel1)
        {
            outage = 0;
        }
    }

    /// <summary>
    /// Called through Invoke by its name string, so renaming it stops the flag from being set.
    /// </summary>
    void backup()
    {
        if (PlayLevel1.percentageLoadProductionint < 100)
        {
            outage = 1;
        }
    }

}
