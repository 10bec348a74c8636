// The start: the part that Unity plays for these scripts. Load builds the objects that the scripts look up, as blank
// placeholders, and fills MGO's inspector fields; Main runs the frame loop and takes taps as typed commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Game
{
    /// <summary>
    /// Only Main Menu starts at the UI's origin; Load puts every other panel at -1250,-1250, about
    /// 1768 from the UI, so OnScreen reads it as off until something moves it within 50 of the UI.
    /// </summary>
    public static readonly string[] Panels = { "Main Menu", "Select Screen", "Options Screen", "Game Over Screen", "tt0", "tt1", "tt2", "tt3", "tt4", "tt5", "tt6", "tt7" };

    // The texts that stand on each panel, shown with it when it comes on screen.
    static readonly Dictionary<string, string[]> panelTexts = new Dictionary<string, string[]>
    {
        ["Main Menu"] = new[] { "Start Btn", "Options Btn", "Exit Btn" },
        ["Select Screen"] = new[] { "rec0", "rec1", "rec2", "rec3", "rec4", "rec5", "rec6", "rec7", "Go Back Btn" },
        ["Options Screen"] = new[] { "sT0", "hidePlayBtn", "Delete All Btn", "Go Back Btn2" },
        ["Game Over Screen"] = new[] { "goDesc", "goScore", "goRec" },
    };

    /// <summary>
    /// Report prints these as shown or hidden; the other pictures that Load makes (r_bt, sel
    /// buttons' pads, Actual Jump Btn) are never reported.
    /// </summary>
    static readonly string[] images = { "c00", "c01", "sel00", "sel01", "sel02", "sel03", "D-Pad", "Jump Btn", "BG Joystick", "testImg00", "X Img", "Jump Btn IMG" };

    // The methods of the mode buttons, in the order of gameModeBtns.
    static readonly string[] modeButtons = { "CasualBtnPress", "EasyBtnPress", "medBtnTest", "hardBtnPress", "VeryHardBtn", "CruelBtn", "InsaneBtn", "AbsolutionBtn" };
    /// <summary>
    /// Index-matched with modeButtons and mgo.gameModeBtns; each name plus " Btn" names a button
    /// object whose active state decides whether Tap lets that mode's method run.
    /// </summary>
    static readonly string[] modes = { "Casual", "Easy", "Med", "Hard", "Very Hard", "Cruel", "Insane", "Survival" };

    // MGO's public methods that no button calls.
    static readonly string[] adMethods = { "requestNew", "CloseAd", "ShowAd" };

    /// <summary>
    /// Every Label, in the order Load makes them, which is the order Report prints them in.
    /// </summary>
    static readonly List<Text> texts = new List<Text>();
    /// <summary>
    /// Report's snapshot from the previous call, keyed like its output lines.
    /// </summary>
    static Dictionary<string, string> seen = new Dictionary<string, string>();
    /// <summary>
    /// Panels that were on screen at the previous report, used to tell which panels have just
    /// arrived.
    /// </summary>
    static List<string> panelsSeen = new List<string>();
    /// <summary>
    /// The joystick currently pressed by drag; null while no finger is down.
    /// </summary>
    static VirtualJoystick held;

    public static void Load()
    {
        // The scene must be emptied first, since every new GameObject adds itself to it; the
        // host's own state is reset with it so a second Load starts from nothing.
        Engine.Clear();
        texts.Clear();
        seen = new Dictionary<string, string>();
        panelsSeen = new List<string>();
        held = null;

        GameObject master = new GameObject("Master Game Object");
        MGO mgo = master.AddComponent<MGO>();
        master.AddComponent<AudioSource>();
        master.AddComponent<customize>();

        GameObject player = new GameObject("Player");
        player.transform.position = new Vector3(3.27f, 1.176f, 6.8f);
        player.AddComponent<Rigidbody>();
        player.AddComponent<Renderer>();
        new GameObject("Main Camera").AddComponent<Camera>();

        // MGO keeps the player within x 0.8 to 5.23 and z 3.44 to 10.08; the platform runs on to where the walls come from.
        GameObject platform = new GameObject("Platform");
        platform.transform.position = new Vector3(13.9f, 0.685f, 6.76f);
        // The box spans x 0.8 to 27.0 and z 3.44 to 10.08, with its top at y 1.185; the player
        // starts at y 1.176, inside the box, so the first physics step lifts it to 1.185.
        platform.AddComponent<BoxCollider>().size = new Vector3(26.2f, 1f, 6.64f);

        Panel("UI", Vector3.zero);
        foreach (string name in Panels)
        {
            Panel(name, name == "Main Menu" ? Vector3.zero : new Vector3(-1250f, -1250f, 0f));
        }
        foreach (string name in new[] { "rec0", "rec1", "rec2", "rec3", "rec4", "rec5", "rec6", "rec7", "ScoreTxt", "recordTxt", "modeDescTxt", "sT0" })
        {
            // Empty labels print nothing in the first report, as a new key with an empty value
            // counts as unchanged.
            Label(name, string.Empty);
        }
        Label("hidePlayBtn", "Hide Mode: Off");
        Label("Start Btn", "Start");
        Label("Options Btn", "Options");
        Label("Exit Btn", "Exit");
        Label("Go Back Btn", "Go Back");
        Label("Go Back Btn2", "Go Back");
        Label("Delete All Btn", "Delete All Records");
        foreach (string name in new[] { "c00", "sel00", "sel01", "sel02", "sel03", "r_bt", "n_bt", "l_bt", "d_bt", "Actual Jump Btn" })
        {
            Picture(name);
        }
        foreach (string name in new[] { "c01", "Jump Btn IMG", "testImg00", "X Img" })
        {
            // These start disabled, so Report stays silent about them until one is shown.
            Picture(name).enabled = false;
        }

        // The joystick's pad: the square from screen point 0,0 to 200,200; a finger reaches it only while it is a raycast target.
        GameObject joystick = Panel("BG Joystick", Vector3.zero);
        ((RectTransform)joystick.transform).sizeDelta = new Vector2(200f, 200f);
        // Until raycastTarget is turned on, drag answers that the joystick is off; while the
        // object is inactive, Find misses it and Frame skips its behaviours.
        joystick.AddComponent<Image>().raycastTarget = false;
        joystick.AddComponent<VirtualJoystick>();
        joystick.SetActive(false);

        mgo.gameModeBtns = new GameObject[modes.Length];
        for (int i = 0; i < modes.Length; i++)
        {
            mgo.gameModeBtns[i] = new GameObject(modes[i] + " Btn");
            // Only the first mode's button starts active, so Tap refuses every other mode until it
            // is activated.
            mgo.gameModeBtns[i].SetActive(i == 0);
        }
        mgo.joystickObj = joystick;
        mgo.jumpBtnObj = Picture("Jump Btn").gameObject;
        mgo.dpad = Picture("D-Pad").gameObject;
        mgo.goDesc = Label("goDesc", string.Empty);
        mgo.goScore = Label("goScore", string.Empty);
        mgo.goRec = Label("goRec", string.Empty);
        // The clip names are what the sound lines print.
        mgo.btSound = new AudioClip { name = "btSound" };
        mgo.jumpSnd = new AudioClip { name = "jumpSnd" };
        mgo.pointGain = new AudioClip { name = "pointGain" };
        mgo.whatToSpawnClone = new GameObject[1];
        mgo.whatToSpawnPrefab = new GameObject[29];
        for (int i = 0; i < mgo.whatToSpawnPrefab.Length; i++)
        {
            // at MGO's spawnLocation, beyond the far end of the player's part of the platform
            GameObject wall = mgo.whatToSpawnPrefab[i] = Engine.Prefab("Wall " + i);
            // This point lies over the platform, whose far end is x 27.0.
            wall.transform.position = new Vector3(26.07f, 0.65f, 6.78f);
            // Prefab keeps each wall out of the scene, so the walls never get Awake or Update;
            // only copies made by Instantiate run.
            wall.AddComponent<Walls>();
            wall.AddComponent<Rigidbody>();
        }
    }

    static GameObject Panel(string name, Vector3 position)
    {
        GameObject panel = new GameObject(name);
        // Adding the RectTransform replaces the default Transform, so each panel, label and
        // picture has a rect.
        panel.AddComponent<RectTransform>().position = position;
        return panel;
    }

    static Text Label(string name, string words)
    {
        Text text = Panel(name, Vector3.zero).AddComponent<Text>();
        text.text = words;
        // Registering the label is what makes Report print it.
        texts.Add(text);
        return text;
    }

    static Image Picture(string name) => Panel(name, Vector3.zero).AddComponent<Image>();

    /// <summary>
    /// The panel must exist and be active, since Find skips inactive objects and returns null.
    /// </summary>
    public static bool OnScreen(string panel) => (GameObject.Find(panel).transform.position - GameObject.Find("UI").transform.position).magnitude < 50f;

    public static void Main()
    {
        Load();
        // One frame before the first report, so Awake and Start have run; with nothing seen yet,
        // that report prints every non-empty value that is not hidden.
        Engine.Frame();
        Report();
        string line;
        while (!Engine.Quitting && (line = Console.ReadLine()) != null)
        {
            if (Console.IsInputRedirected)
            {
                // Echoing piped input keeps each command next to its output in a transcript.
                Console.WriteLine("> " + line);
            }
            try
            {
                // Blank lines split to no words, which Command ignores.
                Command(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
            {
                // A missing argument raises IndexOutOfRangeException and a bad number
                // FormatException; any other exception ends the loop.
                Console.WriteLine("commands: wait N, drag X Y, release, or a button's method (changeVolume N)");
            }
            Report();
        }
    }

    static void Command(string[] words)
    {
        if (words.Length == 0)
        {
            return;
        }
        switch (words[0])
        {
            case "wait":
                // Each frame is 0.02 s of game time, so "wait 50" is one second; zero or a
                // negative count runs none.
                for (int frames = int.Parse(words[1]); frames > 0; frames--)
                {
                    Engine.Frame();
                }
                break;
            case "drag":
                GameObject pad = GameObject.Find("BG Joystick");
                if (pad == null || !pad.GetComponent<Image>().raycastTarget)
                {
                    Console.WriteLine("the joystick is off");
                    break;
                }
                // Invariant culture makes "100.5" parse the same in any locale.
                PointerEventData finger = new PointerEventData { position = new Vector2(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture)) };
                // The first drag presses the pad and later ones only move the finger, as one
                // finger held down; the press stays until release.
                if (held == null)
                {
                    held = pad.GetComponent<VirtualJoystick>();
                    held.OnPointerDown(finger);
                }
                held.OnDrag(finger);
                break;
            case "release":
                // Release with no finger down does nothing.
                held?.OnPointerUp(new PointerEventData());
                held = null;
                break;
            default:
                Tap(words);
                break;
        }
    }

    // A tap on a button, the volume slider or a pad calls a public method of MGO or customize.
    static void Tap(string[] words)
    {
        GameObject master = GameObject.Find("Master Game Object");
        MGO mgo = master.GetComponent<MGO>();
        // MGO is searched before customize; DeclaredOnly keeps inherited members such as
        // GetComponent from being commands, and the ad methods are filtered out so they answer as
        // unknown.
        MethodInfo method = new[] { typeof(MGO), typeof(customize) }
            .Select(type => type.GetMethod(words[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            .FirstOrDefault(m => m != null && !adMethods.Contains(m.Name));
        // -1 for any method that is not a mode button, which skips the lock check.
        int mode = Array.IndexOf(modeButtons, words[0]);
        if (method == null)
        {
            Console.WriteLine("unknown command: " + words[0]);
        }
        else if (mode >= 0 && !mgo.gameModeBtns[mode].activeSelf)
        {
            Console.WriteLine(modes[mode] + " is locked");
        }
        else
        {
            // A one-parameter method takes its float from the second word, as "changeVolume 0.5";
            // a method with no parameters gets null.
            object[] number = method.GetParameters().Length == 1 ? new object[] { float.Parse(words[1], CultureInfo.InvariantCulture) } : null;
            // The target is whichever component declares the method found.
            method.Invoke(method.DeclaringType == typeof(MGO) ? mgo : master.GetComponent<customize>(), number);
        }
    }

    // Prints what a player would see change since the last report.
    static void Report()
    {
        List<string> panels = Panels.Where(OnScreen).ToList();
        // Texts on panels that just came on screen, printed even when unchanged; a panel with no
        // entry adds none.
        List<string> arrived = panels.Except(panelsSeen).SelectMany(p => panelTexts.GetValueOrDefault(p, new string[0])).ToList();
        Dictionary<string, string> now = new Dictionary<string, string> { ["on screen"] = panels.Count > 0 ? string.Join(", ", panels) : "nothing" };
        // Colours are compared by their text, which rounds each channel to three decimals.
        string white = new Color(1f, 1f, 1f).ToString();
        foreach (Text text in texts)
        {
            string words = text.text.Length > 0 ? "\"" + text.text + "\"" : string.Empty;
            // Trim drops the leading space when the text is empty, giving for example "colour
            // RGBA(1.000, 0.000, 0.000, 1.000)".
            now[text.gameObject.name] = text.color.ToString() == white ? words : (words + " colour " + text.color).Trim();
        }
        foreach (string name in images)
        {
            GameObject image = GameObject.Find(name);
            // Hidden covers both an inactive object, which Find misses, and a disabled Image.
            now[name] = image != null && image.GetComponent<Image>().enabled ? "shown" : "hidden";
        }
        Walls[] walls = UnityEngine.Object.FindObjectsOfType<Walls>();
        // FindObjectsOfType searches only active scene objects, so only copies of the walls are
        // listed, each x to one decimal.
        now["walls at x"] = walls.Length > 0 ? string.Join(", ", walls.Select(w => w.transform.position.x.ToString("F1", CultureInfo.InvariantCulture))) : "none";
        Transform player = GameObject.Find("Player").transform;
        now["player"] = player.position.ToString();
        now["player colour"] = player.GetComponent<Renderer>().material.color.ToString();
        foreach (KeyValuePair<string, string> line in now)
        {
            // A key never seen before prints only when non-empty and not hidden; a known key
            // prints whenever its value differs, so text emptied out prints as "goScore: ".
            bool changed = seen.TryGetValue(line.Key, out string before) ? before != line.Value : line.Value != string.Empty && line.Value != "hidden";
            // Texts of a panel that returns are printed again so the player sees them with it.
            if (changed || (arrived.Contains(line.Key) && line.Value != string.Empty))
            {
                Console.WriteLine(line.Key + ": " + line.Value);
            }
        }
        // The whole snapshot is replaced, so the next report compares against exactly this one.
        seen = now;
        panelsSeen = panels;
    }
}
