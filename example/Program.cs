// The host: does Unity's part for the game on the stand-in engine. It lays out the scenes, runs
// frames, passes clicks and keys from standard input, and prints what the screen shows.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Assets.Code.PowerPlants;
using Assets.Code.Scripts;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Each call builds new component objects, so every scene load starts from fresh instances while
/// static fields keep their values.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// A scene's components with their inspector fields wired; it stands in for the .unity files.
    /// All four scenes hold the same components: the scripts branch on the scene's name.
    /// </summary>
    public static MonoBehaviour[] Layout(string name)
    {
        // One Sprite object is both the speed image's starting sprite and the off field, so Status
        // prints "off" until the sprite changes.
        Sprite off = new Sprite { name = "off" };
        // Engine.Frame sends Start, Update and OnGUI in this array order.
        return new MonoBehaviour[]
        {
            new StateManager(),
            new TimeManager2(),
            new LoadDiagramManager(),
            new EnergyProductionManager(),
            new RenewableProductionManager(),
            new PlayLevel1(),
            new GridState(),
            new Progress { progressBar = new Image { name = "progress" } },
            new Popularity { popularityBar = new Image { name = "popularity" } },
            new Money { moneystring = new Text() },
            new LoadEnergyBar { energyLoadBar = new Image { name = "load" } },
            new ProductionEnergyBar { energyProductionBar = new Image { name = "production" } },
            new LoadGraph(),
            new NumbersLoadGraph(),
            new SolarPowerFactor_Bar { PowerFactorBar = new Image { name = "solar" } },
            new WindPowerFactor_Bar { PowerFactorBar = new Image { name = "wind" } },
            new CoalLevelBar { coalLevelBar = new Image { name = "coal" } },
            new thermoPowerControlPanel(),
            new TemperatureBar1 { temperatureBar1 = new Image { name = "temperature1" } },
            new TemperatureBar2 { temperatureBar2 = new Image { name = "temperature2" } },
            new TemperatureBar3 { temperatureBar3 = new Image { name = "temperature3" } },
            new installedSolarPower(),
            new installedWindPower(),
            new SpeedIncrease { Background1 = new Image { name = "speed", sprite = off }, on = new Sprite { name = "on" }, off = off, speed = new Button() },
            new BackgroundMusic { music1 = new AudioSource { name = "intro" }, music2 = new AudioSource { name = "play" }, music3 = new AudioSource { name = "won" }, music4 = new AudioSource { name = "lost" } },
            new GridPower { poweroff = new AudioSource { name = "poweroff" }, poweron = new AudioSource { name = "poweron" } },
            new PowerOnOff { on_sfx = new[] { new AudioClip { name = "on" }, new AudioClip { name = "off" } } },
        };
    }
}

public static class Program
{
    /// <summary>
    /// Reads one command per line until end of input; of the commands that succeed, only wait and
    /// show print the status line.
    /// </summary>
    public static void Main(string[] args)
    {
        // Invariant culture makes wait accept a point as the decimal separator and makes printed
        // numbers use one, whatever the locale.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Load(args.Length > 0 ? args[0] : "scene1");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // A blank line gives the empty command, which is reported as unknown.
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            string command = words.Length > 0 ? words[0] : "";
            float seconds;
            // wait needs exactly one parseable number; "wait" alone or "wait x" falls through to
            // the unknown-command branch.
            if (command == "wait" && words.Length == 2 && float.TryParse(words[1], out seconds))
            {
                Wait(seconds);
                Console.WriteLine(Status());
            }
            else if (command == "click")
            {
                // The click lasts one frame: the first GUI.Button drawn in that frame's OnGUI
                // takes it, and Frame clears it if none did.
                Engine.Click();
                Engine.Frame(0.02f);
            }
            else if (command == "space")
            {
                // Input.GetKeyUp answers true for Space only during this one frame, after which
                // Frame clears the key.
                Engine.ReleaseKey(KeyCode.Space);
                Engine.Frame(0.02f);
            }
            else if (command == "call" && words.Length == 2)
            {
                // No frame runs here, so values derived in Update catch up only on the next frame.
                Call(words[1]);
            }
            else if (command == "show")
            {
                Console.WriteLine(Status());
            }
            else
            {
                Console.WriteLine("unknown command: " + line);
            }
        }
    }

    /// <summary>
    /// Loads the scene on the layout and runs its first frame.
    /// </summary>
    public static void Load(string scene)
    {
        // Must be set before the first Frame, which calls it to build the pending scene.
        Engine.scenes = Scenes.Layout;
        // The Frame below builds the components, sends each Start, then runs the first Update and
        // OnGUI pass.
        SceneManager.LoadScene(scene);
        Engine.Frame(0.02f);
    }

    /// <summary>
    /// Runs that many seconds in frames of 0.02 s.
    /// </summary>
    public static void Wait(float seconds)
    {
        // The frame count is rounded: 1.3 s gives 65 frames and 0.04 s gives 2; scheduled calls
        // stand still while Time.timeScale is 0.
        for (int frame = (int)Math.Round(seconds / 0.02f); frame > 0; frame--)
        {
            Engine.Frame(0.02f);
        }
    }

    /// <summary>
    /// Calls a public method of the scene's component of that type, as a Unity button does.
    /// </summary>
    public static void Call(string typeAndMethod)
    {
        // Takes Type.Method, for example PowerOnOff.OnClickHydro1, and uses the first component
        // whose short type name matches.
        string[] parts = typeAndMethod.Split('.');
        MonoBehaviour component = Engine.components.FirstOrDefault(c => c.GetType().Name == parts[0]);
        // Only public methods are found, and anything but exactly two parts gives null.
        MethodInfo method = parts.Length == 2 && component != null ? component.GetType().GetMethod(parts[1]) : null;
        if (method == null)
        {
            Console.WriteLine("no component or method: " + typeAndMethod);
            return;
        }
        // No arguments are passed, so only parameterless methods can be called this way.
        method.Invoke(component, null);
    }

    public static string Status()
    {
        string hour;
        Schedule.calendario.TryGetValue(TimeManager.gametime, out hour);
        // The ?. lets the line print before any state exists.
        string status = SceneManager.GetActiveScene().name + " " + StateManager.activeState?.GetType().Name + " " + hour
            + " load " + LoadDiagramManager.loadDiagram + " production " + EnergyProductionManager.producedEnergy
            + " (" + PlayLevel1.percentageLoadProductionint + "%) outage " + GridState.outage + " popularity " + Popularity.pop
            + " progress " + Progress.progress + " money " + Engine.components.OfType<Money>().First().moneystring.text
            + " coal " + ThermoElectric.quota + " temperatures " + thermoPowerControlPanel.temperature1 + "/"
            + thermoPowerControlPanel.temperature2 + "/" + thermoPowerControlPanel.temperature3 + " |";
        string playing = "";
        foreach (MonoBehaviour component in Engine.components)
        {
            // Public fields, static ones included, are scanned in Layout order.
            foreach (FieldInfo field in component.GetType().GetFields())
            {
                object value = field.GetValue(component);
                // Each Image prints as its name and fill, for example "progress 1" while the bar
                // keeps its default fill.
                if (value is Image)
                {
                    status += " " + ((Image)value).name + " " + ((Image)value).fillAmount;
                }
                if (value is AudioSource && ((AudioSource)value).isPlaying)
                {
                    playing += " " + ((AudioSource)value).name;
                }
            }
        }
        // The button label prints empty when no button was drawn in the last frame.
        return status + " | speed " + Engine.components.OfType<SpeedIncrease>().First().Background1.sprite.name
            + " | playing" + playing + " | button " + Engine.button;
    }
}
