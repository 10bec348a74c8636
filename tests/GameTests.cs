using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

// The engine's scene is one for the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test loads the game through the host's Load, with a PlayerPrefs file of its own, and plays it by the game's
// public methods and the engine's frames, looking at what a player would see and hear.
public class GameTests : IDisposable
{
    /// <summary>
    /// Holds everything written while the console is redirected; AudioSource.PlayOneShot and
    /// InterstitialAd.Show write their lines here.
    /// </summary>
    readonly StringWriter console = new StringWriter();
    /// <summary>
    /// Field initializers run before the constructor body, so this keeps the real console output
    /// before SetOut replaces it, and Dispose puts it back.
    /// </summary>
    readonly TextWriter standardOutput = Console.Out;
    /// <summary>
    /// GetTempFileName creates an empty file, which PlayerPrefs reads as no keys. A new path each
    /// test makes PlayerPrefs reload instead of reusing the last test's cached values.
    /// </summary>
    readonly string prefs = Path.GetTempFileName();
    /// <summary>
    /// Null until Start runs.
    /// </summary>
    MGO mgo;

    public GameTests()
    {
        // This must come before any PlayerPrefs call, including the SetInt calls that some tests
        // make before Start.
        Environment.SetEnvironmentVariable("PLAYERPREFS_PATH", prefs);
        Console.SetOut(console);
    }

    public void Dispose()
    {
        Console.SetOut(standardOutput);
        File.Delete(prefs);
    }

    void Start()
    {
        Game.Load();
        // One frame sends Awake and Start to the loaded behaviours, so the objects are set up
        // before the test looks at them.
        Run(1);
        // GameObject.Find returns only an active object with this exact name; if none exists,
        // GetComponent is called on null and throws.
        mgo = GameObject.Find("Master Game Object").GetComponent<MGO>();
    }

    static void Run(int frames)
    {
        // Each frame is Engine.FrameTime, 0.02 s, so Run(50) is one second and Run(150) is three.
        for (int i = 0; i < frames; i++)
        {
            Engine.Frame();
        }
    }

    static string[] OnScreen() => Game.Panels.Where(Game.OnScreen).ToArray();
    static string Words(string name) => GameObject.Find(name).GetComponent<Text>().text;
    static bool Shown(string name) => GameObject.Find(name).GetComponent<Image>().enabled;
    static Vector3 Player => GameObject.Find("Player").transform.position;

    // What was written to the console since the last call.
    string Heard()
    {
        string heard = console.ToString();
        console.GetStringBuilder().Clear();
        return heard;
    }

    /// <summary>
    /// Counts frames until the first entry of whatToSpawnClone becomes a different object. There is
    /// no frame limit, so it returns only once that happens. For example, 300 frames times 0.02
    /// gives 6 seconds.
    /// </summary>
    int FramesToNextWall()
    {
        GameObject last = mgo.whatToSpawnClone[0];
        int frames = 0;
        for (; mgo.whatToSpawnClone[0] == last; frames++)
        {
            Run(1);
        }
        return frames;
    }

    [Fact]
    public void StartShowsTheMainMenuAndTheCasualRecordAndRequestsAnAd()
    {
        // Written before Start so that loading reads it.
        PlayerPrefs.SetInt("rec0", 3);
        Start();
        Assert.Equal(new[] { "Main Menu" }, OnScreen());
        Assert.Equal("3", Words("rec0"));
        Assert.True(Shown("c00"));
        Assert.True(mgo.interstitial.IsLoaded());
    }

    [Fact]
    public void MenuButtonsMoveBetweenTheScreensAndExitQuits()
    {
        Start();
        mgo.StartBtn();
        Run(150);
        Assert.Equal(new[] { "Select Screen" }, OnScreen());
        mgo.GoBackBtn();
        Run(150);
        Assert.Equal(new[] { "Main Menu" }, OnScreen());
        mgo.OptionsBtn();
        Run(150);
        Assert.Equal(new[] { "Options Screen" }, OnScreen());
        mgo.GoBackBtn();
        Run(150);
        Assert.Equal(new[] { "Main Menu" }, OnScreen());
        mgo.ExitBtn();
        Assert.True(Engine.Quitting);
    }

    [Fact]
    public void WallsSlidePastThePlayerAndScoreAPointEach()
    {
        Start();
        mgo.EasyBtnPress();
        // 900 frames is 18 seconds of game time.
        Run(900);
        Assert.Equal("Easy", Words("modeDescTxt"));
        Assert.Equal("Score: 2", Words("ScoreTxt"));
        Assert.Equal("Record: 2", Words("recordTxt"));
        Assert.Equal(2, PlayerPrefs.GetInt("rec1"));
        Assert.Equal(2, Regex.Matches(Heard(), "sound: pointGain").Count);
        // At least one wall must still be at a larger x than the player.
        Assert.Contains(UnityEngine.Object.FindObjectsOfType<Walls>(), wall => wall.transform.position.x > Player.x);
    }

    [Fact]
    public void FirstCasualRunStepsThroughTheTutorialAndASkipIsRemembered()
    {
        Start();
        mgo.StartBtn();
        Run(150);
        mgo.CasualBtnPress();
        Run(100);
        Assert.Equal(new[] { "tt0" }, OnScreen());
        mgo.ttYes();
        Run(150);
        Assert.Equal(new[] { "tt1" }, OnScreen());
        Run(200);
        // Each of tt2 to tt7 stays up for 300 frames, six seconds, before the next one shows.
        for (int step = 2; step <= 7; step++)
        {
            Assert.Equal(new[] { "tt" + step }, OnScreen());
            Run(300);
        }
        Assert.Empty(OnScreen());
        Run(460);
        Assert.Equal("Casual", Words("modeDescTxt"));
        Assert.NotEmpty(UnityEngine.Object.FindObjectsOfType<Walls>());

        // The second and third loads use the same PlayerPrefs file, so the skip stored in tt0 at
        // the second load is read at the third.
        Start();
        mgo.StartBtn();
        Run(150);
        mgo.CasualBtnPress();
        Run(100);
        mgo.ttSkip();
        Run(100);
        Assert.Empty(OnScreen());
        Assert.Equal(1, PlayerPrefs.GetInt("tt0"));
        Start();
        mgo.StartBtn();
        Run(150);
        mgo.CasualBtnPress();
        Run(100);
        Assert.Empty(OnScreen());
        Assert.Equal("Casual", Words("modeDescTxt"));
    }

    [Fact]
    public void DpadMovesAndJumpsThePlayerWhoCanLeaveThePlatform()
    {
        Start();
        mgo.EasyBtnPress();
        Run(10);
        Assert.True(Shown("D-Pad"));
        Vector3 start = Player;
        // Drains earlier output so that only the jump's sound is checked.
        Heard();
        mgo.jumpBtn();
        Run(10);
        Assert.True(Player.y > start.y + 1f);
        Assert.Contains("sound: jumpSnd", Heard());
        Run(200);
        // Exact equality holds because Step sets a resting body's y to the box top itself, not to
        // a nearby value.
        Assert.Equal(start.y, Player.y);
        mgo.uBtn();
        Run(20);
        // Stops the movement before the position is checked.
        mgo.clearInput();
        Assert.True(Player.x > start.x);
        mgo.rBtn();
        Run(20);
        mgo.clearInput();
        Assert.True(Player.z < start.z);
        mgo.dBtn();
        Run(200);
        // Once past the box in x or z, Step no longer holds the body up, and gravity pulls y below
        // zero.
        Assert.True(Player.y < 0f);
    }

    [Fact]
    public void JoystickMovesThePlayerInEveryModeSurvivalIncluded()
    {
        Start();
        mgo.controlIndex1Btn();
        // Each pass calls ModeSelectBtn first, so the second mode starts from the select screen.
        foreach (Action mode in new Action[] { mgo.EasyBtnPress, mgo.AbsolutionBtn })
        {
            mgo.ModeSelectBtn();
            Run(100);
            mode();
            Run(5);
            VirtualJoystick stick = GameObject.Find("BG Joystick").GetComponent<VirtualJoystick>();
            RectTransform knob = GameObject.Find("testImg00").GetComponent<Image>().rectTransform;
            float z = Player.z;
            stick.OnPointerDown(new PointerEventData { position = new Vector2(200f, 100f) });
            Run(20);
            Assert.True(Player.z < z - 0.1f);
            Assert.True(knob.anchoredPosition.x > 0f);
            stick.OnPointerUp(new PointerEventData());
            // No frame is run here, so OnPointerUp itself returns the knob to x 0.
            Assert.Equal(0f, knob.anchoredPosition.x);
        }
    }

    [Fact]
    public void FallingOffShowsTheGameOverScreenThenRetryOrModeSelect()
    {
        PlayerPrefs.SetInt("rec1", 4);
        Start();
        mgo.StartBtn();
        Run(150);
        mgo.EasyBtnPress();
        // Pressed with no frame in between, so the player leaves the platform at once.
        mgo.dBtn();
        Run(300);
        Assert.Equal(new[] { "Game Over Screen" }, OnScreen());
        Assert.Equal(("Easy", "Score: 0", "Record: 4"), (Words("goDesc"), Words("goScore"), Words("goRec")));
        mgo.RetryBtn();
        Run(100);
        Assert.Empty(OnScreen());
        // Exact float comparison, so the retry must put the player back at precisely these values.
        Assert.Equal((3.27f, 1.185f), (Player.x, Player.y));
        mgo.dBtn();
        Run(300);
        Assert.Equal(new[] { "Game Over Screen" }, OnScreen());
        mgo.ModeSelectBtn();
        Run(150);
        Assert.Equal(new[] { "Select Screen" }, OnScreen());
        Assert.Equal((3.27f, 1.185f, 6.8f), (Player.x, Player.y, Player.z));
    }

    [Fact]
    public void TheInterstitialIsShownAtTheThirdDeathAndRequestedAgainAtTheFourth()
    {
        Start();
        mgo.EasyBtnPress();
        for (int death = 1; death <= 4; death++)
        {
            mgo.dBtn();
            Run(300);
            // Heard drains the buffer each pass, so only that death's output is counted. The ad
            // line appears at the third death and no other.
            Assert.Equal(death == 3, Heard().Contains("interstitial"));
            // Show clears the loaded flag, and only LoadAd sets it again. So the ad is loaded
            // again at the fourth death but not right after the third.
            Assert.Equal(death != 3, mgo.interstitial.IsLoaded());
            mgo.RetryBtn();
        }
    }

    [Fact]
    public void RecordsUnlockModesAndCheatDebugUnlocksThemAll()
    {
        PlayerPrefs.SetInt("rec0", 2);
        Start();
        mgo.StartBtn();
        // With rec0 at 2, only the first two of the eight mode buttons are active.
        Assert.Equal(new[] { true, true, false, false, false, false, false, false }, mgo.gameModeBtns.Select(b => b.activeSelf));
        mgo.CheatDebug();
        // StartBtn is pressed again after CheatDebug so the buttons are checked once more.
        mgo.StartBtn();
        Assert.All(mgo.gameModeBtns, b => Assert.True(b.activeSelf));
        Assert.Equal("10", Words("rec7"));
    }

    [Fact]
    public void OptionsChooseControlsVolumeAndHideModeAndDeleteAllRecords()
    {
        PlayerPrefs.SetInt("rec3", 7);
        PlayerPrefs.SetInt("tt0", 1);
        Start();
        mgo.OptionsBtn();
        mgo.controlIndex1Btn();
        Assert.Equal((false, true), (Shown("c00"), Shown("c01")));
        Assert.Equal((true, false), (mgo.joystickObj.activeSelf, mgo.dpad.activeSelf));
        mgo.controlIndex0Btn();
        Assert.Equal((true, false), (Shown("c00"), Shown("c01")));
        Assert.Equal((false, true), (mgo.joystickObj.activeSelf, mgo.dpad.activeSelf));
        mgo.changeVolume(40);
        Assert.Equal("40", Words("sT0"));
        Heard();
        mgo.HideModeBtn();
        // The volume of 40 is printed as 0.4 through the "0.##" format in PlayOneShot.
        Assert.Contains("sound: btSound at volume 0.4", Heard());
        Assert.Equal("Hide Mode: On", Words("hidePlayBtn"));
        mgo.EasyBtnPress();
        Run(5);
        Assert.False(Shown("D-Pad"));
        mgo.HideModeBtn();
        Assert.Equal("Hide Mode: Off", Words("hidePlayBtn"));
        mgo.deleteAllRecordsBtn();
        // GetInt also returns 0 for a missing key, so both removing the keys and zeroing them
        // pass.
        Assert.Equal((0, 0), (PlayerPrefs.GetInt("rec3"), PlayerPrefs.GetInt("tt0")));
    }

    [Fact]
    public void TheChosenColourIsKeptAndRestoredAtTheNextStart()
    {
        Start();
        // col2 selects the third marker, sel02.
        GameObject.Find("Master Game Object").GetComponent<customize>().col2();
        for (int start = 0; start < 2; start++)
        {
            Assert.Equal(new[] { false, false, true, false }, new[] { "sel00", "sel01", "sel02", "sel03" }.Select(Shown));
            Assert.Equal(new Color(0.18f, 0.65f, 0.07f, 1f), GameObject.Find("Player").GetComponent<Renderer>().material.color);
            // Reloads at the end of each pass, so the second pass checks what was restored from
            // PlayerPrefs.
            Start();
        }
    }

    [Fact]
    public void MenuButtonsDarkenWhileHovered()
    {
        Start();
        foreach ((string button, Action hover, Action leave) in new (string, Action, Action)[]
        {
            ("Start Btn", mgo.ChangeColorStart, mgo.StopChangeColorStart),
            ("Options Btn", mgo.OptChangeColorStart, mgo.StopChangeColorOpt),
            ("Exit Btn", mgo.ExitChangeColorStart, mgo.StopChangeColorExit),
            ("Go Back Btn", mgo.GBChangeColorStart, mgo.GBStopChangeColorExit),
            ("Go Back Btn2", mgo.GB2ChangeColorStart, mgo.GB2StopChangeColorExit),
            ("Delete All Btn", mgo.ClearChangeColorStart, mgo.ClrearChangeColorExit),
            ("hidePlayBtn", mgo.HideModeChangeColorStart, mgo.HideModerChangeColorExit),
        })
        {
            Text label = GameObject.Find(button).GetComponent<Text>();
            hover();
            // Color has no equality of its own, so ValueType.Equals compares the four floats
            // exactly.
            Assert.Equal(new Color(0.13f, 0.13f, 0.13f), label.color);
            leave();
            Assert.Equal(new Color(1f, 1f, 1f), label.color);
        }
    }

    [Fact]
    public void EachModeKeepsItsOwnRecordAndNamesItselfAtGameOver()
    {
        // Records 20 to 27 give each mode a distinct number, so a mode showing another mode's
        // record fails.
        for (int key = 0; key < 8; key++)
        {
            PlayerPrefs.SetInt("rec" + key, 20 + key);
        }
        // With tt0 set, Casual skips the tutorial screens, as the third load in the tutorial test
        // shows.
        PlayerPrefs.SetInt("tt0", 1);
        Start();
        foreach ((Action press, string mode, int key) in new (Action, string, int)[]
        {
            (mgo.CasualBtnPress, "Casual", 0), (mgo.EasyBtnPress, "Easy", 1), (mgo.medBtnTest, "Med", 2), (mgo.hardBtnPress, "Hard", 3),
            (mgo.VeryHardBtn, "Very Hard", 4), (mgo.CruelBtn, "Cruel", 5), (mgo.InsaneBtn, "Insane", 6), (mgo.AbsolutionBtn, "Survival", 7),
        })
        {
            press();
            Run(5);
            Assert.Equal((mode, "Record: " + (20 + key)), (Words("modeDescTxt"), Words("recordTxt")));
            mgo.dBtn();
            Run(150);
            Assert.Equal((mode, "Record: " + (20 + key)), (Words("goDesc"), Words("goRec")));
            mgo.ModeSelectBtn();
        }
    }

    [Fact]
    public void ModesUnlockAtTheirRecordThresholds()
    {
        // the record, the score that unlocks by it, and the modes then open (Survival opens with Hard)
        foreach ((int key, int threshold, string open) in new[] { (0, 2, "11000000"), (1, 5, "11100000"), (2, 10, "11110001"), (3, 10, "11111001"), (4, 10, "11111101"), (5, 10, "11111111") })
        {
            foreach (int record in new[] { threshold - 1, threshold })
            {
                for (int other = 0; other < 8; other++)
                {
                    // Zeroes every other record, so only the one under test can open modes.
                    PlayerPrefs.SetInt("rec" + other, other == key ? record : 0);
                }
                Start();
                mgo.StartBtn();
                // One step below the threshold, only the first mode stays open.
                Assert.Equal(record == threshold ? open : "10000000", string.Concat(mgo.gameModeBtns.Select(b => b.activeSelf ? '1' : '0')));
            }
        }
    }

    [Fact]
    public void WallSpeedAndSpawnIntervalFollowTheModeAndSurvivalSpeedsUp()
    {
        PlayerPrefs.SetInt("tt0", 1);
        foreach ((Action<MGO> press, float speed, float interval) in new (Action<MGO>, float, float)[]
        {
            (m => m.CasualBtnPress(), 2f, 7f), (m => m.EasyBtnPress(), 3.5f, 5f), (m => m.medBtnTest(), 4f, 4f), (m => m.hardBtnPress(), 4.5f, 4f),
            (m => m.VeryHardBtn(), 5f, 2.5f), (m => m.CruelBtn(), 5.5f, 2.25f), (m => m.InsaneBtn(), 6f, 2f), (m => m.AbsolutionBtn(), 4f, 4.5f),
        })
        {
            Start();
            press(mgo);
            // The first wall arrives six seconds after the press in every mode, within one frame
            // either way.
            Assert.InRange(FramesToNextWall() * Engine.FrameTime, 5.98f, 6.02f);
            Transform wall = mgo.whatToSpawnClone[0].transform;
            float x = wall.position.x;
            Run(10);
            // Speed is the distance moved over ten frames, 0.2 s, divided by that time. For
            // Casual, 0.4 units gives 2 per second, checked to three decimals.
            Assert.Equal(speed, (x - wall.position.x) / (10 * Engine.FrameTime), 3);
            // The ten frames already run are added back to measure the full interval.
            Assert.InRange((10 + FramesToNextWall()) * Engine.FrameTime, interval - 0.03f, interval + 0.03f);
        }
        // Survival: each wall speeds up by 0.3 every five seconds, and walls come faster past a score of 5
        Transform first = UnityEngine.Object.FindObjectsOfType<Walls>()[0].transform;
        // The Survival wall arrived 6 s in, then lived through 10 frames plus about 225 frames,
        // roughly 4.7 s. Forty more frames take it to about 5.5 s, past the first five-second
        // step, so the next ten frames should measure 4 + 0.3 = 4.3.
        Run(40);
        float before = first.position.x;
        Run(10);
        Assert.Equal(4.3f, (before - first.position.x) / (10 * Engine.FrameTime), 3);
        // Loops until the text reads exactly "Score: 6", the first score past 5.
        while (Words("ScoreTxt") != "Score: 6")
        {
            Run(1);
        }
        // The first call drops the interval that may have begun before the score passed 5. The
        // second call measures the new interval of 4 s instead of 4.5.
        FramesToNextWall();
        Assert.InRange(FramesToNextWall() * Engine.FrameTime, 3.97f, 4.03f);
    }
}
