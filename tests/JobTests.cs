/*
 * Runs whole scenes through Program and Engine and checks the game's statics and component fields
 * after set numbers of 0.02 s frames. Load resets the statics that a scene load keeps, Begin
 * clicks past the intro screen, and Switch and Sounds press unit buttons through Program.Call.
 */
using System.IO;
using System.Linq;
using Assets.Code.PowerPlants;
using Assets.Code.Scripts;
using Assets.Code.States;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The game's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test runs a scene on the example's layout, in frames of 0.02 s, through the game's own code.
/// </summary>
public class JobTests
{
    /// <summary>
    /// Button suffixes in the order that EachUnitsButtonSwitchesItOnAndOffWithItsSound pairs with
    /// its power table of 7, 7, 7, 7, 7, 6, 8, 8, 8.
    /// </summary>
    static readonly string[] allUnits = { "Hydro1", "Hydro2", "Hydro3", "Thermo1", "Thermo2", "Thermo3", "Bio1", "Bio2", "Bio3" };

    /// <summary>
    /// Sets the static game state that a run depends on, then loads the scene as the host does.
    /// </summary>
    static void Load(string scene)
    {
        // These statics outlive a scene load, since Layout only renews component objects, so each
        // test must reset them or inherit the previous test's values.
        HydroElectric.t1Bool = HydroElectric.t2Bool = HydroElectric.t3Bool = false;
        ThermoElectric.t1Bool = ThermoElectric.t2Bool = ThermoElectric.t3Bool = false;
        BiomassThermoelectric.t1Bool = BiomassThermoelectric.t2Bool = BiomassThermoelectric.t3Bool = false;
        ThermoElectric.quota = 35.0M;
        thermoPowerControlPanel.temperature1 = thermoPowerControlPanel.temperature2 = thermoPowerControlPanel.temperature3 = 0;
        Popularity.pop = 1;
        Progress.progress = 0;
        GridState.outage = 0;
        // An earlier test can end paused with timeScale 0, which would keep scheduled calls from
        // advancing.
        Time.timeScale = 1;
        Program.Load(scene);
    }

    /// <summary>
    /// Clicks the intro screen's button, then switches the units named.
    /// </summary>
    static void Begin(params string[] units)
    {
        Engine.Click();
        // One frame lets the intro screen's GUI.Button take the click; units are switched after
        // it, and their output shows from the next frame.
        Engine.Frame(0.02f);
        Switch(units);
    }

    static void Switch(params string[] units)
    {
        foreach (string unit in units)
        {
            Program.Call("PowerOnOff.OnClick" + unit);
        }
    }

    /// <summary>
    /// Clicks the button on screen, then sees the scene that it loads open on its intro screen.
    /// </summary>
    static void ClickLoads(string scene)
    {
        Engine.Click();
        // Two frames: in the first the drawn button takes the click, and the pending scene is
        // built only at the start of the second.
        Program.Wait(0.04f);
        Assert.Equal(scene, SceneManager.GetActiveScene().name);
        Assert.IsType<BeginState>(StateManager.activeState);
    }

    static T Get<T>()
    {
        // Single fails unless exactly one component of the type exists, as in every Layout.
        return Engine.components.OfType<T>().Single();
    }

    static string Sounds(string call)
    {
        // Console output is captured around the call so that the line printed by
        // AudioSource.PlayClipAtPoint can be returned.
        TextWriter console = System.Console.Out;
        StringWriter output = new StringWriter();
        System.Console.SetOut(output);
        Program.Call(call);
        System.Console.SetOut(console);
        return output.ToString().Trim();
    }

    [Fact]
    public void LevelOpensOnItsIntroScreenAndItsButtonStartsPlay()
    {
        Load("scene1");
        BackgroundMusic music = Get<BackgroundMusic>();
        Assert.IsType<BeginState>(StateManager.activeState);
        Assert.Equal(0, Time.timeScale);
        Assert.NotNull(Engine.button);
        Assert.True(music.music1.isPlaying);

        Begin();
        Engine.Frame(0.02f);
        Assert.IsType<PlayState>(StateManager.activeState);
        Assert.Equal(1, Time.timeScale);
        Assert.False(music.music1.isPlaying);
        Assert.True(music.music2.isPlaying);
    }

    [Fact]
    public void ClockRunsAnHourEachTenSecondsAndTheLoadFollowsTheTable()
    {
        Load("scene2");
        Assert.Equal(1, TimeManager.gametime);
        Assert.Equal(24f, LoadDiagramManager.loadDiagram);
        // The test expects the load bar to fill by load over 41: 24 / 41 ≈ 0.585.
        Assert.Equal(24f / 41, Get<LoadEnergyBar>().energyLoadBar.fillAmount, 5);

        Begin("Hydro1", "Hydro2", "Hydro3", "Thermo1");
        Program.Wait(1);
        float graph = Get<LoadGraph>().transform.localPosition.x;
        float numbers = Get<NumbersLoadGraph>().transform.localPosition.x;
        // With the 1 s already waited this is about 35 s of play, which the test expects to reach
        // the hour labelled 04H00 with a load of 15, both graphs having shifted left.
        Program.Wait(34);
        Assert.Equal("04H00", Schedule.calendario[TimeManager.gametime]);
        Assert.Equal(15f, LoadDiagramManager.loadDiagram);
        Assert.True(Get<LoadGraph>().transform.localPosition.x < graph);
        Assert.True(Get<NumbersLoadGraph>().transform.localPosition.x < numbers);
    }

    [Fact]
    public void PastMidnightTheDecimalHourStartsAgainAndTheLoadFollowsTheTableFromItsStart()
    {
        Load("scene3");
        // More coal, so the thermo units still have some after 225 s.
        ThermoElectric.quota = 50.0M;
        Begin(allUnits);
        Program.Wait(225);
        Assert.IsType<PlayState>(StateManager.activeState);
        Assert.Equal(0.5M, TimeManager.gametimeDecimal);
        Assert.Equal(27f, LoadDiagramManager.loadDiagram);
    }

    [Fact]
    public void EachUnitsButtonSwitchesItOnAndOffWithItsSound()
    {
        float[] power = { 7, 7, 7, 7, 7, 6, 8, 8, 8 };
        Load("scene3");
        Begin();
        float expected = 0;
        for (int unit = 0; unit < allUnits.Length; unit++)
        {
            Assert.Equal("plays on", Sounds("PowerOnOff.OnClick" + allUnits[unit]));
            // One frame after each call lets production pick up the change before it is checked.
            Engine.Frame(0.02f);
            expected += power[unit];
            Assert.Equal(expected, EnergyProductionManager.producedEnergy);
        }
        for (int unit = 0; unit < allUnits.Length; unit++)
        {
            Assert.Equal("plays off", Sounds("PowerOnOff.OnClick" + allUnits[unit]));
            Engine.Frame(0.02f);
            expected -= power[unit];
            Assert.Equal(expected, EnergyProductionManager.producedEnergy);
        }
    }

    [Fact]
    public void ProductionAddsUpTheLevelsUnitsAndInScene4SolarAndWind()
    {
        Load("scene3");
        Begin(allUnits);
        Engine.Frame(0.02f);
        // Nine units give 7 + 7 + 7 + 7 + 7 + 6 + 8 + 8 + 8 = 65, and the production bar's fill is
        // clamped at 1.
        Assert.Equal(65f, EnergyProductionManager.producedEnergy);
        Assert.Equal(1f, Get<ProductionEnergyBar>().energyProductionBar.fillAmount);
        Assert.True(PlayLevel1.percentageLoadProductionint > 100);

        Load("scene4");
        installedSolarPower.solarInstalledPower = 35;
        installedWindPower.windInstalledPower = 50;
        Begin(allUnits);
        Program.Wait(72);
        // Hour 9: 35 × 0.5 = 17.5 rounds to 18, and 50 × 0.58 = 29.
        Assert.Equal(9, TimeManager.gametime);
        Assert.Equal(65f + 18 + 29, EnergyProductionManager.producedEnergy);
    }

    [Fact]
    public void FactorBarsShowTheHoursSolarAndWindFactor()
    {
        Load("scene1");
        Begin();
        Program.Wait(0.2f);
        Assert.Equal(0.1f, Get<SolarPowerFactor_Bar>().PowerFactorBar.fillAmount);
        Assert.Equal(0.6f, Get<WindPowerFactor_Bar>().PowerFactorBar.fillAmount);
    }

    [Fact]
    public void RunningThermoUnitsBurnTheCoalAndGiveNothingOnceItIsGone()
    {
        Load("scene2");
        Begin("Thermo1", "Thermo2", "Thermo3");
        // Ten seconds with 20 units of thermo output running; the test expects the stock to fall
        // from 35 to 33 and the bar to show 33 / 35.
        Program.Wait(10);
        Assert.Equal(33f, CoalLevelBar.clevel, 3);
        Assert.Equal(33f / 35, Get<CoalLevelBar>().coalLevelBar.fillAmount, 3);

        // A nearly empty stock checks that ControlPanel gives 0 once quota reaches 0 or below.
        ThermoElectric.quota = 0.1M;
        Program.Wait(0.6f);
        Assert.Equal(0f, EnergyProductionManager.producedEnergy);
    }

    [Fact]
    public void ARunningThermoUnitHeatsUpToAHundredAndAStoppedOneCools()
    {
        Load("scene2");
        Begin("Thermo1");
        // Heat runs every 0.1 s, so 5 s is 50 ticks: 0 rises to 50, shown as a fill of 0.5.
        Program.Wait(5);
        Assert.Equal(50f, thermoPowerControlPanel.temperature1);
        Assert.Equal(0.5f, Get<TemperatureBar1>().temperatureBar1.fillAmount);
        // Seven more seconds would add 70, but Heat caps the value at 100.
        Program.Wait(7);
        Assert.Equal(100f, thermoPowerControlPanel.temperature1);

        Switch("Thermo1");
        // Twenty cooling ticks take 100 down to 80; unit 2 never ran, so its bar stays at 0.
        Program.Wait(2);
        Assert.Equal(80f, thermoPowerControlPanel.temperature1);
        Assert.Equal(0f, Get<TemperatureBar2>().temperatureBar2.fillAmount);
    }

    [Fact]
    public void ProductionUnderTheLoadIsAnOutageThatCostsPopularityUntilUnitsMeetIt()
    {
        Load("scene1");
        BackgroundMusic music = Get<BackgroundMusic>();
        GridPower power = Get<GridPower>();
        Begin();
        // With no units running, scene1 is in outage; the test expects popularity 0.8 after 1.5 s
        // and 0.6 after 6.5 s.
        Program.Wait(1.5f);
        Assert.Equal(1, GridState.outage);
        Assert.True(power.poweroff.isPlaying);
        Assert.False(music.music2.isPlaying);
        Assert.Equal(0.8, Popularity.pop, 5);
        Program.Wait(5);
        Assert.Equal(0.6, Popularity.pop, 5);

        // Two turbines give 14, which the test expects to end the outage on the next frame.
        Switch("Hydro1", "Hydro2");
        Engine.Frame(0.02f);
        Assert.Equal(0, GridState.outage);
        Assert.True(power.poweron.isPlaying);
        // A third turbine, so that the rising load brings no new outage.
        Switch("Hydro3");
        Program.Wait(6);
        Assert.True(music.music2.isPlaying);
        Assert.Equal(0.6, Popularity.pop, 5);
    }

    [Fact]
    public void ALongOutageLosesTheLevelAndItsButtonRestartsIt()
    {
        Load("scene2");
        Begin();
        // Thirty seconds of outage with nothing switched on is expected to lose the level and
        // pause it.
        Program.Wait(30);
        Assert.IsType<LostState>(StateManager.activeState);
        Assert.Equal(0, Time.timeScale);
        Assert.True(Get<BackgroundMusic>().music4.isPlaying);

        ClickLoads("scene2");
        // Reloaded from the lost screen, popularity starts at 1 again.
        Assert.Equal(1f, Popularity.pop);
    }

    [Fact]
    public void AFilledProgressBarWinsAndItsButtonLoadsTheNextLevel()
    {
        Load("scene1");
        Begin("Hydro1", "Hydro2", "Hydro3");
        // Three turbines give 21; the test expects play to go on at 44 s and the level to be won
        // by 46 s.
        Program.Wait(44);
        Assert.IsType<PlayState>(StateManager.activeState);
        Program.Wait(2);
        Assert.IsType<WonLevel1>(StateManager.activeState);
        Assert.Equal(0, Time.timeScale);
        Assert.True(Get<BackgroundMusic>().music3.isPlaying);

        ClickLoads("scene2");
    }

    [Fact]
    public void SpaceWinsAtOnceAndScene4ReplaysItself()
    {
        Load("scene4");
        Begin();
        Engine.ReleaseKey(KeyCode.Space);
        Engine.Frame(0.02f);
        Assert.IsType<WonLevel1>(StateManager.activeState);

        ClickLoads("scene4");
    }

    [Fact]
    public void MoneyStartsPerLevelAndScene4EarnsEachGameHour()
    {
        Load("scene3");
        // The money text is still null after Load's first frame and is set once play starts.
        Assert.Null(Get<Money>().moneystring.text);
        Begin();
        Assert.Equal("4400", Get<Money>().moneystring.text);

        Load("scene4");
        Begin();
        Assert.Equal("0", Get<Money>().moneystring.text);
        // 10.1 s covers one game hour of ten seconds with a small margin; scene4 is expected to
        // have earned 225 by then.
        Program.Wait(10.1f);
        Assert.Equal("225", Get<Money>().moneystring.text);
    }

    [Fact]
    public void HeldSpeedButtonRunsTheGameEightTimesFaster()
    {
        Load("scene1");
        Begin();
        Image background = Get<SpeedIncrease>().Background1;
        // Called directly, as a pointer event would be; no frame runs in between, so the sprite
        // change is already visible.
        Program.Call("SpeedIncrease.OnPointerDown");
        Assert.Equal("on", background.sprite.name);
        Program.Wait(1.3f);
        Assert.Equal(9, TimeManager.gametime);

        Program.Call("SpeedIncrease.OnPointerUp");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("off", background.sprite.name);
    }
}
