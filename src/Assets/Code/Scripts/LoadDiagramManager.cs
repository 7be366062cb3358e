using System;
using UnityEngine;
using UnityEngine.SceneManagement;
namespace Assets.Code.Scripts
{
    /// <summary>
    /// Turns the raw load for the current time into the demand of the active level, and records the
    /// level number.
    /// </summary>
    public class LoadDiagramManager : MonoBehaviour
    {
        public static float loadDiagram;
        float rawenergyLoad;

        public static int level = 1;
        // Update is called once per frame
        public void Update()
        {
            // When the time is not a table key, loadDiagram and level keep their previous values
            // for that frame.
            if (LoadDiagram.diagramaCarga.TryGetValue(TimeManager.gametimeDecimalpairs, out rawenergyLoad))
            {
                if (SceneManager.GetActiveScene().name == "scene1")
                {
                    // For scene1 the load is halved, reduced by 0.75 and scaled by 10. A raw 6.5
                    // gives (3.25 - 0.75) × 10 = 25.0, and the minimum of 3.0 gives 7.5.
                    loadDiagram = (rawenergyLoad / 2) - 0.75f;
                    loadDiagram = loadDiagram * 10;
                    loadDiagram = (float)Math.Round(loadDiagram, 1);
                    level = 1;
                }

                if (SceneManager.GetActiveScene().name == "scene2")
                {
                    // For scene2 a raw 6.5 gives 49, and 3.0 gives 14. This level rounds to whole
                    // units, unlike the others, which round to one decimal.
                    loadDiagram = rawenergyLoad - 1.6f;
                    loadDiagram = loadDiagram * 10;
                    loadDiagram = (float)Math.Round(loadDiagram, 0);
                    level = 2;
                }

                if (SceneManager.GetActiveScene().name == "scene3")
                {
                    // For scene3 a raw 6.5 gives 50.0, and 3.0 gives 15.0.
                    loadDiagram = rawenergyLoad - 1.5f;
                    loadDiagram = loadDiagram * 10;
                    loadDiagram = (float)Math.Round(loadDiagram, 1);
                    level = 3;
                }
                if (SceneManager.GetActiveScene().name == "scene4")
                {
                    // For scene4 a raw 6.5 gives 59.0, and 3.0 gives 24.0. Any other scene name
                    // leaves both values unchanged.
                    loadDiagram = rawenergyLoad - 0.6f;
                    loadDiagram = loadDiagram * 10;
                    loadDiagram = (float)Math.Round(loadDiagram, 1);
                    level = 4;
                }

                
                
            }
        }
    }
}
