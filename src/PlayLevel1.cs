using Assets.Code.Scripts;
using UnityEngine;

/// <summary>
/// Keeps the production and its whole percentage of the load, which GridState reads.
/// </summary>
public class PlayLevel1 : MonoBehaviour
{
    public static float total1;
    public static int percentageLoadProductionint;

    // Update is called once per frame
    void Update()
    {
        total1 = EnergyProductionManager.producedEnergy;
        percentageLoadProductionint = (int)(total1 / LoadDiagramManager.loadDiagram * 100);
    }
}
