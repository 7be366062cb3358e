/*
 * Drives the HUD, clocks, sounds and game-state flow of a level-based power grid game. Most
 * components read the active scene name ("scene1" to "scene4") each frame or timer tick to pick
 * per-level constants, then write UI bar fills, marker positions or static fields. Static fields
 * are the shared state between them: StateManager.activeState holds the current IStateBase,
 * Progress.progress and Popularity.pop decide when PlayState switches to WonLevel1 or LostState,
 * and GridState.outage drives popularity loss and the power sounds. Win and loss freeze
 * Time.timeScale at 0, which stops the scaled-time timers until a GUI button restores time or
 * reloads a scene. TimeManager2 turns seconds since level load into in-game hours, and TimeManager
 * re-exposes them.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Assets.Code;
using Assets.Code.Scripts;
using Assets.Code.Interfaces;
using Assets.Code.States;
using Assets.Code.PowerPlants;
using System;

/// <summary>
/// Fills the load bar each frame by dividing LoadDiagramManager.loadDiagram by a per-scene divisor
/// (21, 41, 65, 65), so a load equal to the divisor shows a full bar. Image clamps fillAmount to
/// 0..1, so larger loads also show full.
/// </summary>
public class LoadEnergyBar : MonoBehaviour{

    public Image energyLoadBar;
    /// <summary>
    /// Kept between frames, so in a scene other than the four named ones the bar keeps its last
    /// value, which is 0 if none of them has run.
    /// </summary>
    private float loadpercentage;
    private float rawenergyLoad;
    
    // Update is called once per frame

    void Update () {

        if(SceneManager.GetActiveScene().name == "scene1" )
        {
            // In scene1 a load of 21 gives 1, a full bar. The divisors match those in
            // ProductionEnergyBar, so load and production bars share one scale per level.
            loadpercentage = LoadDiagramManager.loadDiagram/21;
        }
        if(SceneManager.GetActiveScene().name == "scene2")
        {
            loadpercentage = LoadDiagramManager.loadDiagram/41;
        }
        if(SceneManager.GetActiveScene().name == "scene3")
        {
            loadpercentage = LoadDiagramManager.loadDiagram / 65; 
        }
        if (SceneManager.GetActiveScene().name == "scene4")
        {
            loadpercentage = LoadDiagramManager.loadDiagram / 65;
        }

        energyLoadBar.fillAmount = loadpercentage;

    }
}


/// <summary>
/// Slides a graph marker left over time: Start schedules Example every 0.1 s of scaled time, and
/// each call sets x to a per-scene base minus the growing offset i. Holding the speed button
/// (timeScale 8) moves it faster, and a win or loss (timeScale 0) stops it.
/// </summary>
public class LoadGraph : MonoBehaviour
{
    public Vector3 localPosition;

    /// <summary>
    /// Offset subtracted from the base x, starting at 1 and growing by a per-scene step on each
    /// tick.
    /// </summary>
    private float i;

    // Use this for initialization
    void Start()
    {
        // The method is invoked by name, so renaming Example without changing this string stops
        // the marker silently.
        InvokeRepeating("Example", 0.1f, 0.1f);
        i = 1.0f;
        
    }
    /// <summary>
    /// Called after the specified delay.
    /// </summary>
    void Example()
    {
        // In scene1 the nth call sets x to -91 - (1 + 0.081*(n-1)). After 100 calls, about 10 s, x
        // is about -100.02. Only x moves, and y stays at 66.
        if (SceneManager.GetActiveScene().name == "scene1")
        {
            transform.localPosition = new Vector3(-91 - i, 66 , 0f);
            i += 0.081f;
        }

        if (SceneManager.GetActiveScene().name == "scene2")
        {
            transform.localPosition = new Vector3(-31 - i, 66, 0f);
            i += 0.081f;
        }

        if (SceneManager.GetActiveScene().name == "scene3")
        {
            transform.localPosition = new Vector3(-42 - i, 66, 0f);
            // Scene3 and scene4 share a base of -42 and a smaller step of 0.079, so the marker
            // moves slightly slower there than in scene1 and scene2.
            i += 0.079f;
        }
        if (SceneManager.GetActiveScene().name == "scene4")
        {
            transform.localPosition = new Vector3(-42 - i, 66, 0f);
            i += 0.079f;
        }


    }
    // Update is called once per frame
    void Update()
    {
    }
}

/// <summary>
/// Moves a number strip left with the same timer pattern as LoadGraph but with no scene check. x =
/// 100 - i, and i grows by 0.135 per 0.1 s tick, so after 10 calls x is 100 - 2.215 = 97.785.
/// </summary>
public class NumbersLoadGraph : MonoBehaviour
    {
        public Vector3 localPosition;

        private float i;

        // Use this for initialization
        void Start()
        {
            InvokeRepeating("Example", 0.1f, 0.1f);
            i = 1.0f;

        }
        /// <summary>
        /// Called after the specified delay.
        /// </summary>
        void Example()
        {
            transform.localPosition = new Vector3(100 - i, 0, 0f);
          
            i += 0.135f;

        }
        // Update is called once per frame
       void Update()
        {
        }
    }




/// <summary>
/// Tracks the player's funds in a static field that other scripts can read. Start sets the starting
/// amount only in scene3 (4400) and scene4 (0). In other scenes the static keeps whatever value it
/// already held, which is 0 until one of those scenes sets it.
/// </summary>
public class Money : MonoBehaviour
{

    public static int money;

    public Text moneystring;

    void Start()
    {
        if (SceneManager.GetActiveScene().name == "scene3")
        {
            money = 4400;
        }

        if (SceneManager.GetActiveScene().name == "scene4")
        {
            money = 0;
            // In scene4 the first reward comes after 10 s of scaled time and then every 10 s, so
            // after 60 s money is 6 * 225 = 1350.
            InvokeRepeating("money_reward", 10.0f, 10.0f);
        }
    }

    void money_reward()
    {

        money = money + 225;
    }
    /// <summary>
    /// The label only refreshes while the game is in PlayState, so during other states it shows the
    /// last value written.
    /// </summary>
    void OnGUI()
    {   if (StateManager.activeState is PlayState)
        {
            moneystring.text = money.ToString();
        }

    }
}
/// <summary>
/// Shows popularity as a bar and lowers it while there is a grid outage. The flag k makes sure only
/// one repeating drop timer starts per outage. While GridState.outage is 1, pop falls by 0.2 every
/// 5 s, starting 0.1 s in. Starting from 1, about four to five drops (roughly 15 to 20 s of outage)
/// bring it under the 0.2 at which PlayState switches to LostState.
/// </summary>
public class Popularity : MonoBehaviour
{

    public Image popularityBar;
    decimal timeCounter;
    int k = 1;

    /// <summary>
    /// Static, so it survives scene loads. LostState's restart button sets it back to 1, and
    /// nothing shown here raises it otherwise.
    /// </summary>
    public static float pop = 1;

    void Update()
    {
        popularityBar.fillAmount = pop;

       
            // Checked every frame. k is set to 0 at once so later frames of the same outage don't
            // stack more timers.
            if (GridState.outage == 1 && k == 1)
            {
                InvokeRepeating("dropPopularity", 0.1f, 5.0f);
                k = 0;

            }

            if (GridState.outage == 0)
            {
                k = 1;
                // CancelInvoke with no arguments cancels every pending Invoke on this component,
                // which stops the drops. Popularity already lost is not restored.
                CancelInvoke();
            }
        
    }

    void dropPopularity()
    {
        pop = pop - 0.2f;
    }
}
#region Assets.Code.Scripts

namespace Assets.Code.Scripts
{
    /// <summary>
    /// Each frame, stores the total output of the plant types a level uses in the static
    /// producedEnergy. Scene1 uses hydro only, scene2 adds thermo, scene3 adds biomass, and scene4
    /// sums all five. The plant objects are created once, in the constructor, and reused every
    /// frame.
    /// </summary>
    public class EnergyProductionManager : MonoBehaviour
    {
        /// <summary>
        /// Static so other scripts can read it without a reference. In an unrecognised scene it
        /// keeps its previous value.
        /// </summary>
        public static float producedEnergy;

        private HydroElectric hydro;

        private ThermoElectric thermo;

        private SolarPowerPlant solar;

        private WindPowerPlant wind;

        private BiomassThermoelectric bio;

        public EnergyProductionManager()
        {
            hydro = new HydroElectric();
            thermo = new ThermoElectric();
            solar = new SolarPowerPlant();
            wind = new WindPowerPlant();
            bio = new BiomassThermoelectric();
        }

        public void Update()
        {

            if (SceneManager.GetActiveScene().name == "scene1" )
            {
                producedEnergy = hydro.ControlPanel();
            }
            if (SceneManager.GetActiveScene().name == "scene2")
            {
                producedEnergy = hydro.ControlPanel() + thermo.ControlPanel();
            }
            if (SceneManager.GetActiveScene().name == "scene3")
            {
                producedEnergy = hydro.ControlPanel() + thermo.ControlPanel() + bio.ControlPanel();
            }
            if (SceneManager.GetActiveScene().name == "scene4")
            {
                producedEnergy = hydro.ControlPanel() + thermo.ControlPanel() + solar.ControlPanel() + wind.ControlPanel() + bio.ControlPanel();  
            }


        }
    }
}
#endregion

/// <summary>
/// Fills the production bar with the same per-level plant sums as EnergyProductionManager, divided
/// by the same divisors as LoadEnergyBar, so production and load can be compared bar to bar. For
/// example, a scene2 production of 41 fills the bar.
/// </summary>
public class ProductionEnergyBar : MonoBehaviour
{

    public Image energyProductionBar;

    private HydroElectric hydro;

    private ThermoElectric thermo;

    private SolarPowerPlant solar;

    private WindPowerPlant wind;

    private BiomassThermoelectric bio;

    // Use this for initialization
    void Start()
    {
        // The plants are built in Start, so Update must not run before Start. Unity's lifecycle
        // ensures this.
        hydro = new HydroElectric();
        thermo = new ThermoElectric();
        solar = new SolarPowerPlant();
        wind = new WindPowerPlant();
        bio = new BiomassThermoelectric();

    }

    // Update is called once per frame
    void Update()
    {
        if (SceneManager.GetActiveScene().name == "scene1")
        {
            energyProductionBar.fillAmount = hydro.ControlPanel() / 21;
        }
        if(SceneManager.GetActiveScene().name == "scene2")
        {
            energyProductionBar.fillAmount = (hydro.ControlPanel() + thermo.ControlPanel()) / 41;
        }
        if(SceneManager.GetActiveScene().name == "scene3")
        {
            energyProductionBar.fillAmount = (hydro.ControlPanel() + thermo.ControlPanel() + bio.ControlPanel()) / 65;
        }
        if (SceneManager.GetActiveScene().name == "scene4")
        {
            energyProductionBar.fillAmount = (hydro.ControlPanel() + thermo.ControlPanel() + solar.ControlPanel() + wind.ControlPanel() + bio.ControlPanel())/65;
        }

    }
}
#region Assets.Code.Scripts

namespace Assets.Code.Scripts
{
    /// <summary>
    /// Each frame, publishes each renewable plant's own output in a separate static field, with no
    /// scene check, so these values update in every level.
    /// </summary>
    public class RenewableProductionManager : MonoBehaviour
    {
        public static float producedSolar;

        public static float producedWind;

        public static float producedBio;

        private SolarPowerPlant solar;

        private WindPowerPlant wind;

        private BiomassThermoelectric bio;
        public RenewableProductionManager()
        {
            solar = new SolarPowerPlant();
            wind = new WindPowerPlant();
            bio = new BiomassThermoelectric();
        }

        public void Update()
        {
            producedSolar = solar.ControlPanel();
            producedWind = wind.ControlPanel();
            producedBio = bio.ControlPanel();
        }
    }
}
#endregion

/// <summary>
/// Level timer: every 0.1 s of scaled time it adds a per-scene step to the static progress, and
/// PlayState declares a win once progress reaches 1. Decimal steps add up exactly. Scene1 needs 455
/// ticks (about 45.5 s), scene2 1301 ticks (about 130 s), and scene3 and scene4 2299 ticks (about
/// 230 s).
/// </summary>
public class Progress : MonoBehaviour
{

    public Image progressBar;

    public static decimal progress;

    private void Start()
    {
        InvokeRepeating("incrementProgress", 0.1f, 0.1f);
    }
        private void incrementProgress()
    {
        if(SceneManager.GetActiveScene().name == "scene1")
        {
            progress = progress + 0.0022M;
        }

        if (SceneManager.GetActiveScene().name == "scene2")
        {
            progress = progress + 0.000769M;
        }

        if (SceneManager.GetActiveScene().name == "scene3")
        {
            progress = progress + 0.000435M;
        }

        if (SceneManager.GetActiveScene().name == "scene4")
        {
            progress = progress + 0.000435M;
        }


    }
    void Update()
    {
        if (Time.timeScale == 0)//case we are in Win or Lose attribute progress =0 ;
        {
            // InvokeRepeating does not tick while timeScale is 0, so progress stays 0 from here
            // until WonLevel1 or a reload restores time.
            progress = 0;
        }
        
        // Progress runs from 0 to 1 like fillAmount, so the value is only cast from decimal to
        // float.
        progressBar.fillAmount = (float)progress;

    }
    }

/// <summary>
/// Owns the game's state machine. Start sets the first state to BeginState and passes this manager
/// so states can call SwitchState. Update forwards to StateUpdate, and OnGUI forwards to ShowIt.
/// activeState is static so Money, BackgroundMusic and GridPower can test its type with "is".
/// </summary>
public class StateManager : MonoBehaviour
{
    public static IStateBase activeState;

    // Unity object lifecycle method.
    void Start()
    {
        activeState = new BeginState(this);
    }

    // Unity frame update method.
    void Update()
    {
        if (activeState != null)
        {
            activeState.StateUpdate();
        }
    }

    // Unity overlay drawing method.
    private void OnGUI()
    {
        if (activeState != null)
        {
            activeState.ShowIt();
        }
    }

    // Method for changing states.
    public void SwitchState(IStateBase newState)
    {
        // The old state object is simply replaced, with no exit call, so any cleanup, such as
        // resetting Time.timeScale, has to happen in the code that calls this.
        activeState = newState;
        Debug.Log(activeState);
    }
}
#region Assets.Code.Scripts

namespace Assets.Code.Scripts
{
    /// <summary>
    /// Static lookup from a whole hour, 0 to 24, to its "HHH00" label. It is filled once in the
    /// static constructor. Key 24 is included so an hour of 24 also has a label. Reading a key
    /// outside 0 to 24 with the indexer throws KeyNotFoundException.
    /// </summary>
    public class Schedule
    {
        public static Dictionary<int, string> calendario = new Dictionary<int, string>();

        static Schedule()
        {
            calendario.Add(0, "00H00");
            calendario.Add(1, "01H00");
            calendario.Add(2, "02H00");
            calendario.Add(3, "03H00");
            calendario.Add(4, "04H00");
            calendario.Add(5, "05H00");
            calendario.Add(6, "06H00");
            calendario.Add(7, "07H00");
            calendario.Add(8, "08H00");
            calendario.Add(9, "09H00");
            calendario.Add(10, "10H00");
            calendario.Add(11, "11H00");
            calendario.Add(12, "12H00");
            calendario.Add(13, "13H00");
            calendario.Add(14, "14H00");
            calendario.Add(15, "15H00");
            calendario.Add(16, "16H00");
            calendario.Add(17, "17H00");
            calendario.Add(18, "18H00");
            calendario.Add(19, "19H00");
            calendario.Add(20, "20H00");
            calendario.Add(21, "21H00");
            calendario.Add(22, "22H00");
            calendario.Add(23, "23H00");
            calendario.Add(24, "24H00");

        }
    }
}
#endregion

namespace Assets.Code.Scripts
{
    /// <summary>
    /// Hold-to-fast-forward control. Pressing sets timeScale to 8, so everything on scaled time
    /// (InvokeRepeating timers, timeSinceLevelLoad) runs eight times faster. For example, scene1's
    /// 45.5 s of progress passes in about 5.7 s of real time. Releasing sets timeScale back to 1
    /// and swaps the button sprite.
    /// </summary>
    public class SpeedIncrease : MonoBehaviour
    {
        /// <summary>
        /// Static so other scripts can check whether the speed button is being held.
        /// </summary>
        public static bool mouseDown;
        public Image Background1;
        public Sprite on;
        public Sprite off;

        public Button speed;


        public void OnPointerDown()
        {   
            mouseDown = true;
            Background1.sprite = on;
            Time.timeScale = 8f;
        }

        public void OnPointerUp()
        {
            Time.timeScale = 1f;
            mouseDown = false;
            Background1.sprite = off;

        }
    }
}
#region Assets.Code.Scripts

namespace Assets.Code.Scripts
{
    /// <summary>
    /// Plain static facade over TimeManager2's fields. It returns whatever TimeManager2.Update
    /// computed last, so the values only advance while a TimeManager2 is active in the scene.
    /// </summary>
    public class TimeManager
    {
        public static int gametime
        {
            get
            {
                return TimeManager2.gametime1;
            }

        }
        public static decimal gametimeDecimal
        {
            get
            {
                return TimeManager2.gametimedecimal;

            }
        }

        public static decimal gametimeDecimalpairs
        {
            get
            {
                return TimeManager2.gametimedecimalpairs;

            }
        }
    }
}
#endregion
#region Assets.Code.Scripts

namespace Assets.Code.Scripts
{
    /// <summary>
    /// Turns scaled seconds since level load into in-game time at 10 s per hour, starting from a
    /// per-scene hour (headStart). It produces a whole hour, a one-decimal hour, and that decimal
    /// moved up to an even tenth. Example in scene1: after 35 s, raw whole time is 8 + 3 = 11 and
    /// decimal time is 11.5, which becomes 11.6 in the even-tenth value.
    /// </summary>
    public class TimeManager2 : MonoBehaviour
    {
        public static int gametimeraw;
        public int headStart;
        public static decimal gametimedecimalraw;
        public static decimal gametimedecimal;
        public static decimal gametimedecimalpairs;
        
        /// <summary>
        /// Number of 24-hour days subtracted from the whole-hour value. It starts at 1 in Start.
        /// </summary>
        public int i;
        /// <summary>
        /// Day counter for the decimal value, kept separately from i. It starts at 1.
        /// </summary>
        public decimal j;
        public static int gametime1;

        void Start()
        {
          // Any Inspector value is replaced here, and Update sets it again for the four known
          // scenes, so other scenes count from hour 0.
          headStart = 0;
          i = 1;
          j = 1;

        }

        public void Update()
        {  

            //CALCULATES GAMETIME


            if (SceneManager.GetActiveScene().name == "scene1")
            {
                headStart = 8;
            }

            if (SceneManager.GetActiveScene().name == "scene2")
            {
                headStart = 1;
            }

            if (SceneManager.GetActiveScene().name == "scene3")
            {
                headStart = 2;
            }
            if (SceneManager.GetActiveScene().name == "scene4")
            {
                headStart = 2;

            }


            // The cast truncates, so the whole hour changes every 10 s of scaled time.
            gametimeraw = headStart + (int)(Time.timeSinceLevelLoad/ 10f);

            // Once past 24, the subtraction wraps the hour. In scene1 at 170 s, raw is 25, giving
            // 1. When the result hits 25 (raw 49 while i is 1), that frame shows 25, i becomes 2,
            // and later frames subtract 48.
            if (gametimeraw > 24)
            {
                gametime1 = gametimeraw - 24*i;
                if (gametime1 == 25)
                {
                    i++;
                    
                }
                
            }
            // Up to and including 24, the raw hour is used as is, so the first day shows hours
            // from headStart through 24.
            if (gametimeraw <=24)
            {
                gametime1 = gametimeraw;
            }
            //CALCULATE THE DECIMAL GAMETIME
            gametimedecimalraw = headStart + (decimal)(Time.timeSinceLevelLoad / 10f);

            // Same wrap as above with j. For example, raw 30.37 minus 24 is 6.37, which rounds to
            // 6.4.
            if (gametimedecimalraw > (24M*j))
            {
                
                gametimedecimal = gametimedecimalraw - (24M*j);
                // Math.Round on a decimal rounds halves to even by default, so 6.25 becomes 6.2
                // and 6.35 becomes 6.4.
                gametimedecimal = System.Math.Round(gametimedecimal, 1);
                if (gametimedecimal == 25.0M)
                {

                    j++;

                }
            }
            
            if (gametimedecimalraw <= (24M))
            {
                gametimedecimal = gametimedecimalraw;
                gametimedecimal = System.Math.Round(gametimedecimal, 1);
            }
            // With a value already rounded to one decimal, this keeps even tenths and moves odd
            // tenths up to the next even one. For example, 11.4 stays 11.4 and 11.5 becomes 11.6.
            if(gametimedecimal % 0.2M == 0)
            {
            gametimedecimalpairs = gametimedecimal;
            }
            if (gametimedecimal % 0.2M != 0)
            {
                gametimedecimalpairs = gametimedecimal + 0.1M;
            }

        }

        #endregion
    }
}

/// <summary>
/// Switches background tracks by game state and grid power. k moves 1→2→3 so the begin track and
/// the play track each start once. i is shared by the win and loss branches, so only the first of
/// those two tracks plays. j follows GridPower.powerState to pause the play track during outages.
/// </summary>
public class BackgroundMusic : MonoBehaviour
{
    public AudioSource music1;
    private int k;
   
    public AudioSource music2;
    private int j;

    public AudioSource music3;
    private int i;
    public AudioSource music4;

    
    void Start()
    {
        k = 1;
        j = 1;
        i = 1;
    }
  
    // Update is called once per frame
    void Update()
    {
        // The begin track starts on the first frame that sees BeginState, and is stopped once
        // PlayState is reached.
        if (StateManager.activeState is BeginState && k == 1)
        {
            
                music1.Play();
                k = 2;
           

        }
        if (StateManager.activeState is PlayState && k == 2)
        {
            music1.Stop();
            music2.Play();
            k = 3;

        }

        if(StateManager.activeState is WonLevel1 && i == 1)
        {
            music1.Stop();
            music2.Stop();
            music3.Play();
            i = 2;
        }

        if (StateManager.activeState is LostState && i == 1)
        {
            music1.Stop();
            music2.Stop();
            music4.Play();
            i = 2;
        }

        // j follows GridPower.powerState: the play track stops when power goes off and resumes 1.5 s
        // after it comes back.
        if (GridPower.powerState == 2 && j == 1)
        {
               
               music2.Stop();
                j = 2;
            

        }

        if(GridPower.powerState == 1 && j == 2)
        {
            // Invoke runs on scaled time, so at timeScale 8 the 1.5 s delay takes about 0.19 s of
            // real time.
            Invoke("playmusic2", 1.5f);
            j = 1;
        }
        

    }

    void playmusic2()
    {
        music2.Play();
    }
    }

/// <summary>
/// Turns GridState.outage changes into sounds and mirrors them in the static powerState. Going into
/// an outage plays the power-off sound after 0.1 s. Leaving it stops that sound and plays the
/// power-on sound. powerState keeps each sound from being retriggered every frame.
/// </summary>
public class GridPower : MonoBehaviour
{

    public AudioSource poweroff;

   

    public AudioSource poweron;
    private int i;
    /// <summary>
    /// powerState is 1 while power is on and 2 while it is off; BackgroundMusic reads it.
    /// </summary>
    public static int powerState;
    public static int j;
    void Start()
    {
        // Start resets the static to 1 so the level begins with power on, even if the previous
        // scene ended during an outage.
        powerState = 1;


    }

    // Update is called once per frame
    void Update()
    {
        if (GridState.outage == 1 && powerState == 1)
        {
            Invoke("playpoweroff", 0.1f);
            powerState = 2;
        }

        if (GridState.outage == 0 && powerState == 2)
        {
            poweroff.Stop();
            poweron.Play();

            powerState = 1;

        }

        // Checked every frame, so the power-off sound is stopped again whenever it plays while the
        // level is won or lost.
        if(StateManager.activeState is WonLevel1)
        {
            poweroff.Stop();
            
        }

        if(StateManager.activeState is LostState)
        {
            poweroff.Stop();
        }
    }

    void playpoweroff()
    {
        poweroff.Play();
    }



}

/// <summary>
/// Button handlers that flip the static on/off flags of three hydro, three thermo and three biomass
/// units. Each plays on_sfx[0] when a unit turns on and on_sfx[1] when it turns off, so on_sfx
/// needs at least two clips. PlayClipAtPoint plays the clip through a temporary AudioSource at this
/// object's position.
/// </summary>
public class PowerOnOff : MonoBehaviour
{

    public AudioClip[] on_sfx;


    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }


    public void OnClickHydro1()
    {
        // The flag is static, so every plant instance and handler sees the same switch state.
        HydroElectric.t1Bool = !HydroElectric.t1Bool;
        if (HydroElectric.t1Bool)
        {
            AudioSource.PlayClipAtPoint(on_sfx[0], transform.position);
        }
        else
        {
            AudioSource.PlayClipAtPoint(on_sfx[1], transform.position);
        }
    }

    public void OnClickHydro2()
    {


        HydroElectric.t2Bool = !HydroElectric.t2Bool;
        if (HydroElectric.t2Bool)
        {
            AudioSource.PlayClipAtPoint(on_sfx[0], transform.position);
        }
        else
        {
            AudioSource.PlayClipAtPoint(on_sfx[1], transform.position);
        }
    }

    public void OnClickHydro3()
    {


        HydroElectric.t3Bool = !HydroElectric.t3Bool;
        if (HydroElectric.t3Bool)
        {
            AudioSource.PlayClipAtPoint(on_sfx[0], transform.position);
        }
        else
        {
            AudioSource.PlayClipAtPoint(on_sfx[1], transform.position);
        }
    }


    public void OnClickThermo1()
    {


        ThermoElectric.t1Bool = !ThermoElectric.t1Bool;
        if (ThermoElectric.t1Bool)
        {
            AudioSource.PlayClipAtPoint(on_sfx[0], transform.position);
        }
        else
        {
            AudioSource.PlayClipAtPoint(on_sfx[1], transform.position);
        }
    }

    public void OnClickThermo2()
    {


        ThermoElectric.t2Bool = !ThermoElectric.t2Bool;
        if (ThermoElectric.t2Bool)
        {
            AudioSource.PlayClipAtPoint(on_sfx[0], transform.position);
        }
        else
        {
            AudioSource.PlayClipAtPoint(on_sfx[1], transform.position);
        }
    }

    public void OnClickThermo3()
    {


        ThermoElectric.t3Bool = !ThermoElectric.t3Bool;
        if (ThermoElectric.t3Bool)
        {
            AudioSource.PlayClipAtPoint(on_sfx[0], transform.position);
        }
        else
        {
            AudioSource.PlayClipAtPoint(on_sfx[1], transform.position);
        }
    }

    public void OnClickBio1()
    {


        BiomassThermoelectric.t1Bool = !BiomassThermoelectric.t1Bool;
        if (BiomassThermoelectric.t1Bool)
        {
            AudioSource.PlayClipAtPoint(on_sfx[0], transform.position);
        }
        else
        {
            AudioSource.PlayClipAtPoint(on_sfx[1], transform.position);
        }
    }

    public void OnClickBio2()
    {


        BiomassThermoelectric.t2Bool = !BiomassThermoelectric.t2Bool;
        if (BiomassThermoelectric.t2Bool)
        {
            AudioSource.PlayClipAtPoint(on_sfx[0], transform.position);
        }
        else
        {
            AudioSource.PlayClipAtPoint(on_sfx[1], transform.position);
        }
    }

    public void OnClickBio3()
    {


        BiomassThermoelectric.t3Bool = !BiomassThermoelectric.t3Bool;
        if (BiomassThermoelectric.t3Bool)
        {
            AudioSource.PlayClipAtPoint(on_sfx[0], transform.position);
        }
        else
        {
            AudioSource.PlayClipAtPoint(on_sfx[1], transform.position);
        }
    }
}
#region Assets.Code.States

namespace Assets.Code.States
{
    /// <summary>
    /// Loss screen state. Its constructor freezes time, and ShowIt draws a restart button that
    /// reloads the current scene.
    /// </summary>
    public class LostState : IStateBase
    {
        // Variable for manipulating the current state of the game.
        private StateManager manager;

        // Constructor.
        public LostState(StateManager managerRef)
        {
            manager = managerRef;
            Debug.Log("Constructing LostState");
            Time.timeScale = 0;

        }

        // Called each frame to perform state-specific activities.
        public void StateUpdate()
        {
        }

        // Called to show overlay graphics for the state.
        public void ShowIt()
        {
            //creates a rectangle at coordinates x= 350,y = 100,w =350,h=50
            if (GUI.Button(new Rect(350, 100, 350, 50), "Not good enough, you're fired! Click here to restart."))
            {   
                // pop is static and survives the reload. Without this reset, the restarted level
                // would still have pop under 0.2, and PlayState would switch straight back to
                // LostState.
                Popularity.pop = 1;

                // Only the four named scenes are reloaded. In any other scene the button only
                // resets popularity.
                if (SceneManager.GetActiveScene().name == "scene1")
                {
                    SceneManager.LoadScene("scene1");
                }
                if (SceneManager.GetActiveScene().name == "scene2")
                {
                    SceneManager.LoadScene("scene2");
                }
                if (SceneManager.GetActiveScene().name == "scene3")
                {
                    SceneManager.LoadScene("scene3");
                }
                if (SceneManager.GetActiveScene().name == "scene4")
                {
                    SceneManager.LoadScene("scene4");
                }
            }
        }
    }
}


#endregion
#region Assets.Code.States

namespace Assets.Code.States
{
    /// <summary>
    /// Main gameplay state. Each frame it checks for a win (progress at 1, or the Space key) and a
    /// loss (popularity under 0.2). Each outcome switches state, freezes time, and resets
    /// PlayLevel1.total1 and the three plant quotas to 35. All three checks run in the same frame,
    /// so if a win and a loss hold together, the loss switch runs last and LostState becomes the
    /// active state.
    /// </summary>
    public class PlayState : IStateBase
    {
        // Variable for manipulating the current state of the game.
        private StateManager manager;

        // Constructor.
        public PlayState(StateManager managerRef)
        {
            manager = managerRef;
            Debug.Log("Constructing PlayState");
        }

        // Called each frame to perform state-specific activities.
        public void StateUpdate()
        {
            // Check to see if the level time has elapsed to entitle win.
            if (Progress.progress >= 1)
            {
                manager.SwitchState(new WonLevel1(manager));
                Time.timeScale = 0;
                PlayLevel1.total1 = 0;
                // The quotas are static and persist into the next scene, so they are set back to
                // 35 here before any scene change.
                HydroElectric.quota = 35.0M;
                ThermoElectric.quota = 35.0M;
                BiomassThermoelectric.quota = 35.0M;

            }

            if (Input.GetKeyUp(KeyCode.Space))
            {
                manager.SwitchState(new WonLevel1(manager));
                Time.timeScale = 0;
                PlayLevel1.total1 = 0;
                HydroElectric.quota = 35.0M;
                ThermoElectric.quota = 35.0M;
                BiomassThermoelectric.quota = 35.0M;

            }

            if (Popularity.pop < 0.2f)
            {
                manager.SwitchState(new LostState(manager));
                Time.timeScale = 0;
                PlayLevel1.total1 = 0;
                HydroElectric.quota = 35.0M;
                ThermoElectric.quota = 35.0M;
                BiomassThermoelectric.quota = 35.0M;
                // Clearing GridState.outage ends the outage, so Popularity cancels its drops and
                // GridPower leaves its power-off state.
                GridState.outage = 0;
            }

        }

        // Shows overlay graphics for the state.
        public void ShowIt() { }
        public void OnGUI() { }
    }
}

#endregion
#region Assets.Code.States

namespace Assets.Code.States
{
    /// <summary>
    /// Win screen state. Outside scene4 its button resets progress, restores time, switches to
    /// PlayState and loads the next scene in order. In scene4 the button reloads scene4 instead.
    /// </summary>
    public class WonLevel1 : IStateBase
    {
        // Variable for manipulating the current state of the game.
        private StateManager manager;

        // Constructor.
        public WonLevel1(StateManager managerRef)
        {
            manager = managerRef;
            Debug.Log("Constructing WonLevel1");
        }

        // Called each frame to perform state-specific activities.
        public void StateUpdate()
        {
        }

        public void ShowIt()
        {
            //creates a rectangle at coordinates x= 350,y = 100,w =300,h=25
            if (SceneManager.GetActiveScene().name != "scene4")
            {
                if (GUI.Button(new Rect(350, 100, 300, 25), "Congratulations! Click Here to Start Next Level"))
                {
                    Progress.progress = 0;
                    Time.timeScale = 1;
                    manager.SwitchState(new PlayState(manager));

                    // SceneManager.LoadScene does not change the active scene until the next
                    // frame, so the checks below still see the old scene. Only one of them
                    // matches, and a scene1 win loads scene2, not scene3.
                    if (SceneManager.GetActiveScene().name == "scene1")
                        {
                            SceneManager.LoadScene("scene2");
                        }
                    if (SceneManager.GetActiveScene().name == "scene2")
                        {
                            SceneManager.LoadScene("scene3");

                        }
                    if (SceneManager.GetActiveScene().name == "scene3")
                        {
                            SceneManager.LoadScene("scene4");

                        }
                }
            }

            if (SceneManager.GetActiveScene().name == "scene4")
            {
                // Unlike the branch above, this one does not call SwitchState before reloading
                // scene4.
                if (GUI.Button(new Rect(350, 100, 300, 25), " Click Here to RepeatThis Level"))
                {
                    Progress.progress = 0;
                    Time.timeScale = 1;

                    SceneManager.LoadScene("scene4");
                }
            }
        }
    }
}
#endregion
#region Assets.Code.Interfaces
namespace Assets.Code.Interfaces
{
    /// <summary>
    /// Contract that StateManager drives: StateUpdate is called from its Update and ShowIt from its
    /// OnGUI, both only while activeState is not null.
    /// </summary>
    public interface IStateBase
    {
        // Called each frame to update the state behavior.
        void StateUpdate();

        // Called to show the overlay graphics for each state.
        void ShowIt();
    }
}

#endregion
