/*
 * Runs a one-scene hop game from a single component. It slides UI panels between menu, options,
 * mode select, tutorial, play and game-over states, pushes the player's Rigidbody from touch
 * input, spawns obstacle prefabs on a timer, keeps a best score per mode in PlayerPrefs and shows
 * an interstitial ad every few deaths. The integer diff is the state code that every part reads
 * and that the button handlers assign: 1 to 8 are play modes, 40 is the tutorial, and 0 and 96 to
 * 99 are menu and game-over states. Update handles bounds, death, records, unlocks and spawning
 * each frame, while FixedUpdate eases panels and the camera toward the current state's targets and
 * applies input forces.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class MGO : MonoBehaviour
{
    /// <summary>
    /// Rigidbody of the scene object named Player; FixedUpdate pushes it, Update clamps and tests
    /// its position every frame, and Update and ModeSelectBtn teleport it, so it must be found
    /// before the first Update.
    /// </summary>
    private Rigidbody player;
    private Transform playerStart;
    private Vector3 spawnLocation = new Vector3(26.07f, 0.65f, 6.78f);

    /// <summary>
    /// Seconds left until the next spawn or tutorial step. spawnWall subtracts frame time from it
    /// and resets it when it reaches zero, so the first obstacle of the first run appears about 6
    /// seconds after spawning starts.
    /// </summary>
    private float spawnTimer = 6;
    private float x, y, z;
    /// <summary>
    /// Survival spawn interval picked from score bands; because it persists between spawns, a score
    /// of 100 or more matches no band and keeps the last interval set, which is 1.5 s after passing
    /// through 75–99.
    /// </summary>
    private float newSpawnTimer = 5f;
    public GameObject tt0;
    /// <summary>
    /// Set by every mode button and by RetryBtn; once true, Update calls spawnWall every frame, and
    /// nothing in this class sets it back to false.
    /// </summary>
    public bool startGame = false;
    /// <summary>
    /// Blocks obstacle spawning in spawnWall; the game-over state 99 in FixedUpdate sets it each
    /// step, and the mode buttons and RetryBtn clear it.
    /// </summary>
    public bool gameOver = false;
    /// <summary>
    /// Gates all movement and jump handling in FixedUpdate. Update clears it when the player drops
    /// below y 1 or leaves the allowed x/z area, states 97 to 99 clear it every fixed step, and the
    /// mode buttons set it.
    /// </summary>
    public bool control = false;
    /// <summary>
    /// Pending jump request: jumpBtn sets it, and FixedUpdate clears it only when it actually
    /// applies the jump, so a press made while out of range waits until the player is back in
    /// range.
    /// </summary>
    public bool airborn;
    public bool jumpBtnPress;

    /** mobile controls **/
    public bool up;
    /// <summary>
    /// Direction flags are set by rBtn, lBtn, uBtn and dBtn and read every fixed step; in this
    /// class only clearInput sets them back to false, so each keeps pushing until RetryBtn or
    /// ModeSelectBtn calls it.
    /// </summary>
    public bool left;
    public bool right;
    public bool down;
    /// <summary>
    /// Force applied per held direction. playerSetup sets it to 3 during Start, so a value set on
    /// the public field beforehand is replaced.
    /// </summary>
    public float moveSpeed;
    /// <summary>
    /// State code for the whole component. Per the labels FixedUpdate writes, 1 is Easy, 2 Med, 3
    /// Hard, 4 Casual, 5 Very Hard, 6 Cruel, 7 Insane and 8 Survival; 40 is the tutorial, and 0 and
    /// 96 to 99 are menu and game-over states.
    /// </summary>
    public int diff = 0;
    /* end movement */

    //score
    private Text modeDescTxt, txt;
    private bool camFx1 = false;
    private Color reg1, hov1;

    //UI and ScreenInfo
    public int controlIndex = 0;
    /// <summary>
    /// In-memory best for the session, raised whenever newScore exceeds it; unlike the per-mode
    /// records it is never written to PlayerPrefs.
    /// </summary>
    public int highScore = 0;
    /// <summary>
    /// Score of the current run, read for the score label, the record checks and Survival's spawn
    /// pacing; RetryBtn and ModeSelectBtn reset it to zero.
    /// </summary>
    public int newScore = 0;
    /// <summary>
    /// Toggled between 0 and 1 by HideModeBtn. At 1 the dpad and jump images are not enabled, but
    /// most play modes still enable their raycast targets, so those controls keep taking touches
    /// while invisible.
    /// </summary>
    public int hideMode = 0;
    /// <summary>
    /// Last play mode entered, rewritten every fixed step while a mode runs; the game-over state
    /// reads it to choose the label and record, and RetryBtn restores diff from it.
    /// </summary>
    public int prevDiff = 0;
    /// <summary>
    /// Unlock level from 0 to 7 that ModeChecker turns into visible mode buttons; Update reassigns
    /// it from the saved records each frame, and no branch lowers it.
    /// </summary>
    public int unlockIndex = 0;
    private int[] records;
    /// <summary>
    /// Mode buttons indexed like the rec0 to rec7 keys and labels; ModeChecker activates entries 1
    /// to 7 and never touches entry 0, so the array needs at least eight elements.
    /// </summary>
    public GameObject[] gameModeBtns;
    private Text rec0, rec1, rec2,rec3,rec4,rec5,rec6,rec7;
    private Text scoreTxt, recordTxt;

    //menu locations
    private Vector3 menuHome, optionsHome, menuOff;

    //panel locations
    private RectTransform mainMenuStart, menuOnMain;
    /// <summary>
    /// Off-screen target shared by every hidden panel; passed to Vector3.Lerp it becomes a Vector3
    /// with z 0, and it is also assigned straight to the Options Screen's anchoredPosition.
    /// </summary>
    private Vector2 menuOffHide;

    //Joystick
    public GameObject joystickObj, jumpBtnObj,dpad;

    //Music
    private bool runOnce = false;
    /// <summary>
    /// Volume scale from 0 to 1 passed to every PlayOneShot call; changeVolume maps a 0–100 input
    /// into it.
    /// </summary>
    public float soundVol = 1;


    //game over screen
    public Text goDesc, goScore, goRec;

    //Ads
    private bool adIsOn = false;
    /// <summary>
    /// Built in Start and reloaded by requestNew; ShowAd displays it only when IsLoaded reports
    /// true.
    /// </summary>
    public InterstitialAd interstitial;
    /// <summary>
    /// Deaths counted within the current ad cycle; DeathCheck shows an ad when it reaches 3 and
    /// resets it to 0 at 4.
    /// </summary>
    public int deathCount = 0;
    /// <summary>
    /// Latch so each fall runs DeathCheck once: Update clears it on the first frame below y 0, and
    /// RetryBtn and ModeSelectBtn set it again.
    /// </summary>
    public bool deathRun = true;

    //Obstacles
    public GameObject[] whatToSpawnPrefab;
    /// <summary>
    /// Only element 0 is written, and each spawn replaces it with the newest instance, so earlier
    /// clones are no longer referenced here.
    /// </summary>
    public GameObject[] whatToSpawnClone;

    void Awake()
    {
        // Places the camera at its menu position; the play states later ease it toward (-10, 15,
        // -10) and the game-over state toward (-16, -12.5, 6.8).
        GameObject.Find("Main Camera").transform.position = new Vector3(-31.08f, 15f, -10f);
        menuOff = GameObject.Find("Game Over Screen").transform.position;
        optionsHome = GameObject.Find("Options Screen").transform.position;
        mainMenuStart = GameObject.Find("Main Menu").GetComponent<RectTransform>();

        diff = 0;
        soundVol = 1f;
         mainMenuStart = GameObject.Find("Main Menu").GetComponent<RectTransform>();

          menuOffHide = new Vector2(-1250f, -1250f);

    }

    void Start()
    {
        // The interstitial has to exist before requestNew loads into it, so this construction
        // comes first in Start.
        interstitial = new InterstitialAd("YOUR_INTERSTITIAL_AD_UNIT_ID");
		
		requestNew();
        // Starts a fresh ad cycle and arms the death latch for the first run.
        deathCount = 0;
        deathRun = true;

        // runOnce arms the one-time ModeChecker refresh that Update performs on the first game
        // over; this call shows the unlocked buttons and record labels at launch.
        runOnce = true;
        ModeChecker();
     
        // playerSetup must run before the first Update, which reads player and scoreTxt every
        // frame; uiSetup then fetches audio2 and modeDescTxt, which the button handlers and
        // FixedUpdate use.
        playerSetup();
        gameOver = false; uiSetup();
        control = true;
        hideMode = 0;

		
		
        // Writes 0 to the saved control preference and reads it back, so every launch starts with
        // the dpad scheme (index 0) whatever was stored before.
        PlayerPrefs.SetInt("controlIndexVal", 0);
        controlIndex = PlayerPrefs.GetInt("controlIndexVal");

        // Enables the c00 image, the same one controlIndex0Btn enables when controlIndex becomes
        // 0.
        GameObject.Find("c00").GetComponent<Image>().enabled = true;
        jumpBtnPress = false;
        // menuHome is the Main Menu's starting position; FixedUpdate and the tutorial use it as
        // the on-screen target for every panel they bring in.
        menuHome = GameObject.Find("Main Menu").transform.position;
        Debug.Log("menuHome = " + menuHome);
    }

    /// <summary>
    /// Builds a default AdRequest and starts loading the interstitial; it is called once in Start
    /// and again from CloseAd after each ad cycle.
    /// </summary>
    public void requestNew()
    {
        AdRequest request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);
    }

    /// <summary>
    /// Ends an ad cycle: it queues the next load and clears adIsOn so ShowAd can display again.
    /// DeathCheck calls it on the fourth death.
    /// </summary>
    public void CloseAd()
    {
        requestNew();
        adIsOn = false;
    }

    /// <summary>
    /// Shows the interstitial at most once per cycle, because adIsOn is set just before Show and
    /// only CloseAd clears it. If the ad has not loaded, nothing happens and adIsOn stays false, so
    /// a later call can still show it.
    /// </summary>
    public void ShowAd()
    {
        if (!adIsOn)
        {
            if (interstitial.IsLoaded())
            {
                 adIsOn = true;
                interstitial.Show();
            }
        }
    }

    /// <summary>
    /// Per-frame rules in a fixed order: control visibility, play-area bounds, death, records,
    /// unlocks, spawning and recovery after falling far below the floor. A later check in the same
    /// frame overrides an earlier one, as with the control flag.
    /// </summary>
    void Update()
    {
        // Dpad handling applies only to control scheme 0; under scheme 1, controlIndex1Btn has
        // already deactivated the dpad object.
        if (controlIndex == 0)
        {
            switch(diff)
            {
                // In menu, options, mode-select and game-over states the dpad image is hidden and
                // its four direction buttons stop taking touches.
                case 0: case 97: case 98: case 99:
                    dpad.GetComponent<Image>().enabled = false;
                    dpad.GetComponent<Image>().raycastTarget = false;

                    GameObject.Find("r_bt").GetComponent<Image>().raycastTarget = false;
                    GameObject.Find("n_bt").GetComponent<Image>().raycastTarget = false;
                    GameObject.Find("l_bt").GetComponent<Image>().raycastTarget = false;
                    GameObject.Find("d_bt").GetComponent<Image>().raycastTarget = false;

                    break;
                // In play modes the four direction buttons take touches, and the dpad image
                // appears only while hide mode is off.
                case 1: case 2: case 3: case 4: case 5: case 6: case 7: case 8:
                    if (hideMode == 0)
                    {
                        dpad.GetComponent<Image>().enabled = true;
                    }

                   

                    dpad.GetComponent<Image>().raycastTarget = true;
                    GameObject.Find("r_bt").GetComponent<Image>().raycastTarget = true;
                    GameObject.Find("n_bt").GetComponent<Image>().raycastTarget = true;
                    GameObject.Find("l_bt").GetComponent<Image>().raycastTarget = true;
                    GameObject.Find("d_bt").GetComponent<Image>().raycastTarget = true;

                    break;

                // In the tutorial the dpad is switched on only at step 5; later steps leave it as
                // it was, since this case changes nothing for them.
                case 40:


                    if(ttIndex == 5)
                    {
                        dpad.GetComponent<Image>().enabled = true;
                        dpad.GetComponent<Image>().raycastTarget = true;
                        GameObject.Find("r_bt").GetComponent<Image>().raycastTarget = true;
                        GameObject.Find("n_bt").GetComponent<Image>().raycastTarget = true;
                        GameObject.Find("l_bt").GetComponent<Image>().raycastTarget = true;
                        GameObject.Find("d_bt").GetComponent<Image>().raycastTarget = true;
                    }
                    break;
            }
        }



        // Clamps x at 5.23 every frame, the same limit that stops forward force in FixedUpdate.
        if (player.transform.position.x > 5.23f)
        {
            player.transform.position = new Vector3(5.23f, player.transform.position.y, player.transform.position.z);
        }
        // Below y 1 input is turned off, and Update turns it back on only on a frame where y
        // equals 1.185 exactly; the mode and retry buttons also set it directly.
        if(player.transform.position.y < 1f)
        {
            control = false;
        }
        if(player.transform.position.y == 1.185f)
        {
            control = true;
        }
        // Outside z 3.44–10.08, or with x below 0.8, input is off for this frame; together with
        // the x clamp this bounds the area where the player can steer.
        if ((player.transform.position.z < 3.44f) || (player.transform.position.z > 10.08f) || (player.transform.position.x < .8f))
        {
            control = false;
            
        }
        // Falling below y 0 counts as death: diff becomes 99 so FixedUpdate shows game over, and
        // deathRun makes DeathCheck run once per fall. While the body is still below 0, this also
        // puts diff back to 99 on every frame, even right after a retry.
        if (player.transform.position.y < 0f)
        {
            diff = 99;   
           if (diff == 99)
            {
                if(deathRun)
                {
                    deathRun = false;
                    DeathCheck();
                }
            }
        }

        if (newScore > highScore)
        {
            highScore = newScore;
        }

        scoreTxt.text = "Score: " + newScore;

        // Unlock thresholds on saved records: Casual (rec0) ≥ 2 gives 1, Easy (rec1) ≥ 5 gives 2,
        // rec2 to rec5 ≥ 10 give 3 to 6, and rec6 or rec7 ≥ 10 give 7. Later checks win, so rec0 =
        // 3 with rec2 = 12 gives 3.
        if(PlayerPrefs.GetInt("rec0") >=2)
        {
            unlockIndex = 1;
        }
        if (PlayerPrefs.GetInt("rec1") >= 5)
        {
            unlockIndex = 2;
        }
        if (PlayerPrefs.GetInt("rec2") >= 10)
        {
            unlockIndex = 3;
        }
        if (PlayerPrefs.GetInt("rec3") >= 10)
        {
            unlockIndex = 4;
        }
        if (PlayerPrefs.GetInt("rec4") >= 10)
        {
            unlockIndex = 5;
        }
        if (PlayerPrefs.GetInt("rec5") >= 10)
        {
            unlockIndex = 6;
        }
        if (PlayerPrefs.GetInt("rec6") >= 10)
        {
            unlockIndex = 7;
        }
        if (PlayerPrefs.GetInt("rec7") >= 10)
        {
            unlockIndex = 7;
        }

        // After a death, ModeChecker refreshes the unlocked buttons and record labels once;
        // RetryBtn and ModeSelectBtn re-arm runOnce for the next game over.
        if(runOnce && diff == 99)
        {
            ModeChecker();
            runOnce = false;
        }

        // Keeps the running mode's best in PlayerPrefs: Casual (4) uses rec0, modes 1–3 use
        // rec1–rec3 and modes 5–8 use rec4–rec7. For example, in Easy with rec1 = 7 and newScore =
        // 8, it stores 8 and shows "Record: 8"; both branches show the stored record.
        switch(diff)
        {
            case 4:

                if (newScore > PlayerPrefs.GetInt("rec0"))
                {
                    PlayerPrefs.SetInt("rec0", newScore);
                    recordTxt.text = "Record: " + PlayerPrefs.GetInt("rec0");
                
                }
                else
                {
                    recordTxt.text = "Record: " + PlayerPrefs.GetInt("rec0");
                }

                break;
            case 1:

                if (newScore > PlayerPrefs.GetInt("rec1"))
                {
                    PlayerPrefs.SetInt("rec1", newScore);
                    recordTxt.text = "Record: " + PlayerPrefs.GetInt("rec1");

                }
                else
                {
                    recordTxt.text = "Record: " + PlayerPrefs.GetInt("rec1");
                }

                break;
            case 2:

                if (newScore > PlayerPrefs.GetInt("rec2"))
                {
                    PlayerPrefs.SetInt("rec2", newScore);
                    recordTxt.text = "Record: " + PlayerPrefs.GetInt("rec2");

                }
                else
                {
                    recordTxt.text = "Record: " + PlayerPrefs.GetInt("rec2");
                }

                break;
            case 3:

                if (newScore > PlayerPrefs.GetInt("rec3"))
                {
                    PlayerPrefs.SetInt("rec3", newScore);
                    recordTxt.text = "Record: " + PlayerPrefs.GetInt("rec3");

                }
                else
                {
                    recordTxt.text = "Record: " + PlayerPrefs.GetInt("rec3");
                }

                break;
            case 5:

                if (newScore > PlayerPrefs.GetInt("rec4"))
                {
                    PlayerPrefs.SetInt("rec4", newScore);
                    recordTxt.text = "Record: " + PlayerPrefs.GetInt("rec4");

                }
                else
                {
                    recordTxt.text = "Record: " + PlayerPrefs.GetInt("rec4");
                }

                break;
            case 6:

                if (newScore > PlayerPrefs.GetInt("rec5"))
                {
                    PlayerPrefs.SetInt("rec5", newScore);
                    recordTxt.text = "Record: " + PlayerPrefs.GetInt("rec5");

                }
                else
                {
                    recordTxt.text = "Record: " + PlayerPrefs.GetInt("rec5");
                }

                break;
            case 7:

                if (newScore > PlayerPrefs.GetInt("rec6"))
                {
                    PlayerPrefs.SetInt("rec6", newScore);
                    recordTxt.text = "Record: " + PlayerPrefs.GetInt("rec6");

                }
                else
                {
                    recordTxt.text = "Record: " + PlayerPrefs.GetInt("rec6");
                }

                break;
            case 8:

                if (newScore > PlayerPrefs.GetInt("rec7"))
                {
                    PlayerPrefs.SetInt("rec7", newScore);
                    recordTxt.text = "Record: " + PlayerPrefs.GetInt("rec7");

                }
                else
                {
                    recordTxt.text = "Record: " + PlayerPrefs.GetInt("rec7");
                }

                break;


        }

        // Once any mode or retry has set startGame, spawnWall runs every frame, also in menu and
        // game-over states, where its timer keeps counting but no spawn case matches.
        if (startGame)
        {
            spawnWall();
           
        }

        //fall through floor glitch fix
        if(player.transform.position.y < -40)
        {
            // Below y -40 the body is put back at (3.27, 1.176, 6.8), the same point ModeSelectBtn
            // uses; it is made kinematic for the move and then returned to physics.
            player.isKinematic = true;
            player.transform.position = new Vector3(3.27f, 1.176f, 6.8f);
            player.isKinematic = false;
        }

    }


    /// <summary>
    /// Counts deaths for ads: the third death calls ShowAd and the fourth resets the count and
    /// reloads through CloseAd. The cycle then repeats, so ads come on deaths 3, 7, 11 and so on.
    /// </summary>
    void DeathCheck()
    {
        deathCount += 1;
        if (deathCount == 3)
        {
            ShowAd();
            Debug.Log("ad shown");
        }
        if (deathCount == 4)
        {
            deathCount = 0;
            CloseAd();
        }
    }

    /// <summary>
    /// Writes 10 to every saved record, which meets every threshold Update checks (2, 5 and 10),
    /// and sets unlockIndex straight to 7.
    /// </summary>
    public void CheatDebug()
    {
        unlockIndex = 7;
        PlayerPrefs.SetInt("rec0", 10);
        PlayerPrefs.SetInt("rec1", 10);
        PlayerPrefs.SetInt("rec2", 10);
        PlayerPrefs.SetInt("rec3", 10);
        PlayerPrefs.SetInt("rec4", 10);
        PlayerPrefs.SetInt("rec5", 10);
        PlayerPrefs.SetInt("rec6", 10);
        PlayerPrefs.SetInt("rec7", 10);
    }

    /// <summary>
    /// Activates the mode buttons for the current unlockIndex and writes each saved record into its
    /// label. Every case repeats the lower ones, so unlocks add up, and from level 3 button 7 with
    /// rec7 also appears. Each SetActive comes before the matching Find, which matters if a label
    /// sits under its button, because GameObject.Find skips inactive objects.
    /// </summary>
    void ModeChecker()
    {
        switch (unlockIndex)
        {
            case 0:
                rec0 = GameObject.Find("rec0").GetComponent<Text>();
                rec0.text = string.Empty + PlayerPrefs.GetInt("rec0");
                break;
            case 1:
                rec0 = GameObject.Find("rec0").GetComponent<Text>();
                rec0.text = string.Empty + PlayerPrefs.GetInt("rec0");

                gameModeBtns[1].SetActive(true);
                rec1 = GameObject.Find("rec1").GetComponent<Text>();
                rec1.text = string.Empty + PlayerPrefs.GetInt("rec1");
                break;
            case 2:
                rec0 = GameObject.Find("rec0").GetComponent<Text>();
                rec0.text = string.Empty + PlayerPrefs.GetInt("rec0");

                gameModeBtns[1].SetActive(true);
                rec1 = GameObject.Find("rec1").GetComponent<Text>();
                rec1.text = string.Empty + PlayerPrefs.GetInt("rec1");

                gameModeBtns[2].SetActive(true);
                rec2 = GameObject.Find("rec2").GetComponent<Text>();
                rec2.text = string.Empty + PlayerPrefs.GetInt("rec2");
                break;
            case 3:
                rec0 = GameObject.Find("rec0").GetComponent<Text>();
                rec0.text = string.Empty + PlayerPrefs.GetInt("rec0");

                gameModeBtns[1].SetActive(true);
                rec1 = GameObject.Find("rec1").GetComponent<Text>();
                rec1.text = string.Empty + PlayerPrefs.GetInt("rec1");

                gameModeBtns[2].SetActive(true);
                rec2 = GameObject.Find("rec2").GetComponent<Text>();
                rec2.text = string.Empty + PlayerPrefs.GetInt("rec2");

                gameModeBtns[3].SetActive(true);
                rec3 = GameObject.Find("rec3").GetComponent<Text>();
                rec3.text = string.Empty + PlayerPrefs.GetInt("rec3");

                gameModeBtns[7].SetActive(true);
                rec7 = GameObject.Find("rec7").GetComponent<Text>();
                rec7.text = string.Empty + PlayerPrefs.GetInt("rec7");
                break;
            case 4:
                rec0 = GameObject.Find("rec0").GetComponent<Text>();
                rec0.text = string.Empty + PlayerPrefs.GetInt("rec0");

                gameModeBtns[1].SetActive(true);
                rec1 = GameObject.Find("rec1").GetComponent<Text>();
                rec1.text = string.Empty + PlayerPrefs.GetInt("rec1");

                gameModeBtns[2].SetActive(true);
                rec2 = GameObject.Find("rec2").GetComponent<Text>();
                rec2.text = string.Empty + PlayerPrefs.GetInt("rec2");

                gameModeBtns[3].SetActive(true);
                rec3 = GameObject.Find("rec3").GetComponent<Text>();
                rec3.text = string.Empty + PlayerPrefs.GetInt("rec3");

                gameModeBtns[4].SetActive(true);
                rec4 = GameObject.Find("rec4").GetComponent<Text>();
                rec4.text = string.Empty + PlayerPrefs.GetInt("rec4");

                gameModeBtns[7].SetActive(true);
                rec7 = GameObject.Find("rec7").GetComponent<Text>();
                rec7.text = string.Empty + PlayerPrefs.GetInt("rec7");
                break;
            case 5:
                rec0 = GameObject.Find("rec0").GetComponent<Text>();
                rec0.text = string.Empty + PlayerPrefs.GetInt("rec0");

                gameModeBtns[1].SetActive(true);
                rec1 = GameObject.Find("rec1").GetComponent<Text>();
                rec1.text = string.Empty + PlayerPrefs.GetInt("rec1");

                gameModeBtns[2].SetActive(true);
                rec2 = GameObject.Find("rec2").GetComponent<Text>();
                rec2.text = string.Empty + PlayerPrefs.GetInt("rec2");

                gameModeBtns[3].SetActive(true);
                rec3 = GameObject.Find("rec3").GetComponent<Text>();
                rec3.text = string.Empty + PlayerPrefs.GetInt("rec3");

                gameModeBtns[4].SetActive(true);
                rec4 = GameObject.Find("rec4").GetComponent<Text>();
                rec4.text = string.Empty + PlayerPrefs.GetInt("rec4");

                gameModeBtns[5].SetActive(true);
                rec5 = GameObject.Find("rec5").GetComponent<Text>();
                rec5.text = string.Empty + PlayerPrefs.GetInt("rec5");

                gameModeBtns[7].SetActive(true);
                rec7 = GameObject.Find("rec7").GetComponent<Text>();
                rec7.text = string.Empty + PlayerPrefs.GetInt("rec7");
                break;
            case 6:
                rec0 = GameObject.Find("rec0").GetComponent<Text>();
                rec0.text = string.Empty + PlayerPrefs.GetInt("rec0");

                gameModeBtns[1].SetActive(true);
                rec1 = GameObject.Find("rec1").GetComponent<Text>();
                rec1.text = string.Empty + PlayerPrefs.GetInt("rec1");

                gameModeBtns[2].SetActive(true);
                rec2 = GameObject.Find("rec2").GetComponent<Text>();
                rec2.text = string.Empty + PlayerPrefs.GetInt("rec2");

                gameModeBtns[3].SetActive(true);
                rec3 = GameObject.Find("rec3").GetComponent<Text>();
                rec3.text = string.Empty + PlayerPrefs.GetInt("rec3");

                gameModeBtns[4].SetActive(true);
                rec4 = GameObject.Find("rec4").GetComponent<Text>();
                rec4.text = string.Empty + PlayerPrefs.GetInt("rec4");

                gameModeBtns[5].SetActive(true);
                rec5 = GameObject.Find("rec5").GetComponent<Text>();
                rec5.text = string.Empty + PlayerPrefs.GetInt("rec5");

                gameModeBtns[6].SetActive(true);
                rec6 = GameObject.Find("rec6").GetComponent<Text>();
                rec6.text = string.Empty + PlayerPrefs.GetInt("rec6");

                gameModeBtns[7].SetActive(true);
                rec7 = GameObject.Find("rec7").GetComponent<Text>();
                rec7.text = string.Empty + PlayerPrefs.GetInt("rec7");
                break;
            case 7:
                rec0 = GameObject.Find("rec0").GetComponent<Text>();
                rec0.text = string.Empty + PlayerPrefs.GetInt("rec0");

                gameModeBtns[1].SetActive(true);
                rec1 = GameObject.Find("rec1").GetComponent<Text>();
                rec1.text = string.Empty + PlayerPrefs.GetInt("rec1");

                gameModeBtns[2].SetActive(true);
                rec2 = GameObject.Find("rec2").GetComponent<Text>();
                rec2.text = string.Empty + PlayerPrefs.GetInt("rec2");

                gameModeBtns[3].SetActive(true);
                rec3 = GameObject.Find("rec3").GetComponent<Text>();
                rec3.text = string.Empty + PlayerPrefs.GetInt("rec3");

                gameModeBtns[4].SetActive(true);
                rec4 = GameObject.Find("rec4").GetComponent<Text>();
                rec4.text = string.Empty + PlayerPrefs.GetInt("rec4");

                gameModeBtns[5].SetActive(true);
                rec5 = GameObject.Find("rec5").GetComponent<Text>();
                rec5.text = string.Empty + PlayerPrefs.GetInt("rec5");

                gameModeBtns[6].SetActive(true);
                rec6 = GameObject.Find("rec6").GetComponent<Text>();
                rec6.text = string.Empty + PlayerPrefs.GetInt("rec6");

                gameModeBtns[7].SetActive(true);
                rec7 = GameObject.Find("rec7").GetComponent<Text>();
                rec7.text = string.Empty + PlayerPrefs.GetInt("rec7");
                break;
        }
    }

   // controller index = 0 = dpad, 1 = joystick
    void FixedUpdate()
    {
        // Eases panels and the camera toward the current state's targets each physics step. Each
        // Lerp covers Time.deltaTime × k of the remaining distance, so with a 0.02 s step and k =
        // 2 a panel moves 4% of the gap per step and about 87% of it within one second.
        switch (diff)
        {
           
            case 0:
                // State 0 keeps the Options Screen parked off-screen and, under the dpad scheme,
                // stops the jump buttons from taking touches.
                GameObject.Find("Options Screen").GetComponent<RectTransform>().anchoredPosition = menuOffHide;

                if(controlIndex == 0)
                {
                    if(hideMode == 0)
                    {
                        jumpBtnObj.GetComponent<Image>().enabled = false;
                    }
                    jumpBtnObj.GetComponent<Image>().raycastTarget = false;
                    GameObject.Find("Actual Jump Btn").GetComponent<Image>().raycastTarget = false;
                }
                break;
            case 1:

                // Play modes 1–8 share this pattern: the camera eases toward (-10, 15, -10), the
                // Select and Game Over screens slide off, prevDiff and the mode label are set, and
                // the jump button is enabled, with its image shown only while hide mode is off.
                GameObject.Find("Main Camera").transform.position = Vector3.Lerp(GameObject.Find("Main Camera").transform.position, new Vector3(-10f, 15f, -10f), Time.deltaTime * 1.5f);
                GameObject.Find("Select Screen").transform.position = Vector3.Lerp(GameObject.Find("Select Screen").transform.position, menuOffHide, Time.deltaTime * 2f);
                GameObject.Find("Game Over Screen").transform.position = Vector3.Lerp(GameObject.Find("Game Over Screen").transform.position, menuOffHide, Time.deltaTime * 2f);
                GameObject.Find("Options Screen").GetComponent<RectTransform>().anchoredPosition = menuOffHide;

              

                if (controlIndex == 0)
                {
                    if(hideMode == 0)
                    {
                        jumpBtnObj.GetComponent<Image>().enabled = true;
                    }
                    
                    GameObject.Find("Actual Jump Btn").GetComponent<Image>().raycastTarget = true;
                }
                prevDiff = 1;
                modeDescTxt.text = "Easy";

                break;
            case 2:
                GameObject.Find("Main Camera").transform.position = Vector3.Lerp(GameObject.Find("Main Camera").transform.position, new Vector3(-10f, 15f, -10f), Time.deltaTime * 1.5f);
                GameObject.Find("Select Screen").transform.position = Vector3.Lerp(GameObject.Find("Select Screen").transform.position, menuOffHide, Time.deltaTime * 2f);
                GameObject.Find("Game Over Screen").transform.position = Vector3.Lerp(GameObject.Find("Game Over Screen").transform.position, menuOffHide, Time.deltaTime * 2f);
                GameObject.Find("Options Screen").GetComponent<RectTransform>().anchoredPosition = menuOffHide;
                prevDiff = 2;

                if (controlIndex == 0)
                {
                    if(hideMode == 0)
                    {
                        jumpBtnObj.GetComponent<Image>().enabled = true;
                    }
                   
                    GameObject.Find("Actual Jump Btn").GetComponent<Image>().raycastTarget = true;
                }
                modeDescTxt.text = "Med";
                break;
            case 3:
                GameObject.Find("Main Camera").transform.position = Vector3.Lerp(GameObject.Find("Main Camera").transform.position, new Vector3(-10f, 15f, -10f), Time.deltaTime * 1.5f);
                GameObject.Find("Select Screen").transform.position = Vector3.Lerp(GameObject.Find("Select Screen").transform.position, menuOffHide, Time.deltaTime * 2f);
                GameObject.Find("Game Over Screen").transform.position = Vector3.Lerp(GameObject.Find("Game Over Screen").transform.position, menuOffHide, Time.deltaTime * 2f);
                GameObject.Find("Options Screen").GetComponent<RectTransform>().anchoredPosition = menuOffHide;

                prevDiff = 3;
                modeDescTxt.text = "Hard";
                if (controlIndex == 0)
                {
                    if(hideMode == 0)
                    {
                        jumpBtnObj.GetComponent<Image>().enabled = true;
                    }
                    
                    GameObject.Find("Actual Jump Btn").GetComponent<Image>().raycastTarget = true;
                }
                break;
            case 4:
                GameObject.Find("Main Camera").transform.position = Vector3.Lerp(GameObject.Find("Main Camera").transform.position, new Vector3(-10f, 15f, -10f), Time.deltaTime * 1.5f);
                GameObject.Find("Select Screen").transform.position = Vector3.Lerp(GameObject.Find("Select Screen").transform.position, menuOffHide, Time.deltaTime * 2f);
                GameObject.Find("Game Over Screen").transform.position = Vector3.Lerp(GameObject.Find("Game Over Screen").transform.position, menuOffHide, Time.deltaTime * 2f);
                GameObject.Find("Options Screen").GetComponent<RectTransform>().anchoredPosition = menuOffHide;
                // Casual also slides the tt0 panel off-screen, the panel the tutorial keeps in
                // view at step 0.
                GameObject.Find("tt0").transform.position = Vector3.Lerp(GameObject.Find("tt0").transform.position, menuOffHide, Time.deltaTime * 2f);

                
                
                prevDiff = 4;
                modeDescTxt.text = "Casual";

                
                // Unlike the other modes, Casual enables the jump button's touches only while hide
                // mode is off.
                if (controlIndex == 0 && hideMode == 0)
                {
                    if(hideMode == 0)
                    {
                        jumpBtnObj.GetComponent<Image>().enabled = true;
                    }
                   
                    GameObject.Find("Actual Jump Btn").GetComponent<Image>().raycastTarget = true;
                }
              
                break;
            // Tutorial: the Select, Game Over, Options and Main Menu panels all leave the screen,
            // and the camera is moved by spawnWall at step 4; the jump button is enabled only at
            // step 6.
            case 40:


                GameObject.Find("Select Screen").transform.position = Vector3.Lerp(GameObject.Find("Select Screen").transform.position, menuOffHide, Time.deltaTime * 2f);
                GameObject.Find("Game Over Screen").transform.position = Vector3.Lerp(GameObject.Find("Game Over Screen").transform.position, menuOffHide, Time.deltaTime * 2f);
                GameObject.Find("Options Screen").GetComponent<RectTransform>().anchoredPosition = menuOffHide;
                GameObject.Find("Main Menu").transform.position = Vector3.Lerp(GameObject.Find("Main Menu").transform.position, menuOffHide, Time.deltaTime * 2f);

                if (controlIndex == 0 && ttIndex == 6)
                {
                        jumpBtnObj.GetComponent<Image>().enabled = true;

                    GameObject.Find("Actual Jump Btn").GetComponent<Image>().raycastTarget = true;
                }
              
                break;
            case 5:
     
                GameObject.Find("Main Camera").transform.position = Vector3.Lerp(GameObject.Find("Main Camera").transform.position, new Vector3(-10f, 15f, -10f), Time.deltaTime * 1.5f);
                GameObject.Find("Select Screen").transform.position = Vector3.Lerp(GameObject.Find("Select Screen").transform.position, menuOffHide, Time.deltaTime * 2f);
                GameObject.Find("Game Over Screen").transform.position = Vector3.Lerp(GameObject.Find("Game Over Screen").transform.position, menuOffHide, Time.deltaTime * 2f);
                GameObject.Find("Options Screen").GetComponent<RectTransform>().anchoredPosition = menuOffHide;
                prevDiff = 5;
                modeDescTxt.text = "Very Hard";
                if (controlIndex == 0)
                {
                    if(hideMode == 0)
                    {
                        jumpBtnObj.GetComponent<Image>().enabled = true;
                    }
                    
                    GameObject.Find("Actual Jump Btn").GetComponent<Image>().raycastTarget = true;
                }
                break;
            case 6:
                GameObject.Find("Main Camera").transform.position = Vector3.Lerp(GameObject.Find("Main Camera").transform.position, new Vector3(-10f, 15f, -10f), Time.deltaTime * 1.5f);
                GameObject.Find("Select Screen").transform.position = Vector3.Lerp(GameObject.Find("Select Screen").transform.position, menuOffHide, Time.deltaTime * 2f);
                GameObject.Find("Game Over Screen").transform.position = Vector3.Lerp(GameObject.Find("Game Over Screen").transform.position, menuOffHide, Time.deltaTime * 2f);
                GameObject.Find("Options Screen").GetComponent<RectTransform>().anchoredPosition = menuOffHide;
                prevDiff = 6;
                modeDescTxt.text = "Cruel";
                if (controlIndex == 0)
                {
                    if(hideMode == 0)
                    {
                        jumpBtnObj.GetComponent<Image>().enabled = true;
                    }
                    
                    GameObject.Find("Actual Jump Btn").GetComponent<Image>().raycastTarget = true;
                }
                break;
            case 7:
                GameObject.Find("Main Camera").transform.position = Vector3.Lerp(GameObject.Find("Main Camera").transform.position, new Vector3(-10f, 15f, -10f), Time.deltaTime * 1.5f);
                GameObject.Find("Select Screen").transform.position = Vector3.Lerp(GameObject.Find("Select Screen").transform.position, menuOffHide, Time.deltaTime * 2f);
                GameObject.Find("Game Over Screen").transform.position = Vector3.Lerp(GameObject.Find("Game Over Screen").transform.position, menuOffHide, Time.deltaTime * 2f);
                GameObject.Find("Options Screen").GetComponent<RectTransform>().anchoredPosition = menuOffHide;
                prevDiff = 7;
                modeDescTxt.text = "Insane";
                if (controlIndex == 0)
                {
                    if(hideMode == 0)
                    {
                        jumpBtnObj.GetComponent<Image>().enabled = true;
                    }
                    
                    GameObject.Find("Actual Jump Btn").GetComponent<Image>().raycastTarget = true;
                }
                break;
            case 8:
                GameObject.Find("Main Camera").transform.position = Vector3.Lerp(GameObject.Find("Main Camera").transform.position, new Vector3(-10f, 15f, -10f), Time.deltaTime * 1.5f);
                GameObject.Find("Select Screen").transform.position = Vector3.Lerp(GameObject.Find("Select Screen").transform.position, menuOffHide, Time.deltaTime * 2f);
                GameObject.Find("Game Over Screen").transform.position = Vector3.Lerp(GameObject.Find("Game Over Screen").transform.position, menuOffHide, Time.deltaTime * 2f);
                GameObject.Find("Options Screen").GetComponent<RectTransform>().anchoredPosition = menuOffHide;
                prevDiff = 8;
                modeDescTxt.text = "Survival";
                if (controlIndex == 0)
                {
                    if(hideMode == 0)
                    {
                        jumpBtnObj.GetComponent<Image>().enabled = true;
                    }
                   
                    GameObject.Find("Actual Jump Btn").GetComponent<Image>().raycastTarget = true;
                }
                break;



            // Return from options: the Main Menu eases back to menuHome while the Options and
            // Select screens slide off.
            case 96:
                GameObject.Find("Options Screen").transform.position = Vector3.Lerp(GameObject.Find("Options Screen").transform.position, menuOffHide, Time.deltaTime * 1.5f);
                GameObject.Find("Select Screen").transform.position = Vector3.Lerp(GameObject.Find("Select Screen").transform.position, menuOffHide, Time.deltaTime * 2f);
                GameObject.Find("Main Menu").transform.position = Vector3.Lerp(GameObject.Find("Main Menu").transform.position, menuHome, Time.deltaTime * 2f);
                break;
            // Options: the Options Screen slides in to menuHome while the other panels leave,
            // input is held off, and under the dpad scheme the jump button is hidden and stops
            // taking touches.
            case 97:


                GameObject.Find("Select Screen").transform.position = Vector3.Lerp(GameObject.Find("Select Screen").transform.position, menuOffHide, Time.deltaTime * 2f);
                GameObject.Find("Game Over Screen").transform.position = Vector3.Lerp(GameObject.Find("Game Over Screen").transform.position, menuOffHide, Time.deltaTime * 2f);
                GameObject.Find("Main Menu").transform.position = Vector3.Lerp(GameObject.Find("Main Menu").transform.position, menuOffHide, Time.deltaTime * 2f);

                GameObject.Find("Options Screen").transform.position = Vector3.Lerp(GameObject.Find("Options Screen").transform.position, menuHome, Time.deltaTime * 2f);

                control = false;
                if (controlIndex == 0)
                {
                    jumpBtnObj.GetComponent<Image>().enabled = false;

                    jumpBtnObj.GetComponent<Image>().raycastTarget = false;
                    GameObject.Find("Actual Jump Btn").GetComponent<Image>().raycastTarget = false;
                }
                break;
            // Mode select: the Select Screen comes to menuHome while the Game Over screen and Main
            // Menu leave; input stays off until a mode button sets control.
            case 98:


                GameObject.Find("Select Screen").transform.position = Vector3.Lerp(GameObject.Find("Select Screen").transform.position, menuHome, Time.deltaTime * 2f);
                GameObject.Find("Game Over Screen").transform.position = Vector3.Lerp(GameObject.Find("Game Over Screen").transform.position, menuOffHide, Time.deltaTime * 1.5f);
                GameObject.Find("Main Menu").transform.position = Vector3.Lerp(GameObject.Find("Main Menu").transform.position, menuOffHide, Time.deltaTime * 2f);

                control = false;
                if (controlIndex == 0)
                {
                    jumpBtnObj.GetComponent<Image>().enabled = false;

                    jumpBtnObj.GetComponent<Image>().raycastTarget = false;
                    GameObject.Find("Actual Jump Btn").GetComponent<Image>().raycastTarget = false;
                }
                break;
            // Game over: the camera eases toward (-16, -12.5, 6.8), the Game Over screen moves
            // onto the UI object's position, and gameOver and control are held each step.
            case 99:

                GameObject.Find("Main Camera").transform.position = Vector3.Lerp(GameObject.Find("Main Camera").transform.position, new Vector3(-16f, -12.5f, 6.8f), Time.deltaTime *1f);
                gameOver = true;
                control = false;
                   GameObject.Find("Game Over Screen").transform.position = Vector3.Lerp(GameObject.Find("Game Over Screen").transform.position, GameObject.Find("UI").transform.position, Time.deltaTime * 2.5f);

                   GameObject.Find("Select Screen").transform.position = Vector3.Lerp(GameObject.Find("Select Screen").transform.position, menuOffHide, Time.deltaTime * 2f);

                if (controlIndex == 0)
                {
                    jumpBtnObj.GetComponent<Image>().enabled = false;

                    jumpBtnObj.GetComponent<Image>().raycastTarget = false;
                    GameObject.Find("Actual Jump Btn").GetComponent<Image>().raycastTarget = false;
                }

                // The game-over labels follow prevDiff with the same record keys as Update, so
                // Casual (4) reads rec0 and modes 5–8 read rec4–rec7; any other prevDiff, such as
                // its starting 0, writes no labels.
                switch (prevDiff)
                {
                    case 1:
                        goDesc.text = "Easy";
                        goRec.text = "Record: " + PlayerPrefs.GetInt("rec1");
                        goScore.text = "Score: " + newScore;
                        break;
                    case 2:
                        goDesc.text = "Med";
                        goRec.text = "Record: " + PlayerPrefs.GetInt("rec2");
                        goScore.text = "Score: " + newScore;
                        break;
                    case 3:
                        goDesc.text = "Hard";
                        goRec.text = "Record: " + PlayerPrefs.GetInt("rec3");
                        goScore.text = "Score: " + newScore;
                        break;
                    case 4:
                        goDesc.text = "Casual";
                        goRec.text = "Record: " + PlayerPrefs.GetInt("rec0");
                        goScore.text = "Score: " + newScore;
                        break;
                    case 5:
                        goDesc.text = "Very Hard";
                        goRec.text = "Record: " + PlayerPrefs.GetInt("rec4");
                        goScore.text = "Score: " + newScore;
                        break;
                    case 6:
                        goDesc.text = "Cruel";
                        goRec.text = "Record: " + PlayerPrefs.GetInt("rec5");
                        goScore.text = "Score: " + newScore;
                        break;
                    case 7:
                        goDesc.text = "Insane";
                        goRec.text = "Record: " + PlayerPrefs.GetInt("rec6");
                        goScore.text = "Score: " + newScore;
                        break;
                    case 8:
                        goDesc.text = "Survival";
                        goRec.text = "Record: " + PlayerPrefs.GetInt("rec7");
                        goScore.text = "Score: " + newScore;
                        break;
                }
                break;



        }


        //ADDING MOVEMENT
        if (control)
        {
            // Forces act along this object's own right and forward axes, not the player's: up
            // pushes +right only while x < 5.23, down pushes −right, right pushes −forward and
            // left +forward, each scaled by moveSpeed. Flags held together add their forces.
            if (up)
            {
                if (player.transform.position.x < 5.23f)
                {
                    player.AddForce(transform.right * moveSpeed);
                }
                   
            }
            if (down)
            {
                player.AddForce(transform.right * -moveSpeed);
                

            }
            if (right)
            {
                player.AddForce(transform.forward * -moveSpeed);
                

            }
            if (left)
            {
                player.AddForce(transform.forward * moveSpeed);

            }

            // A pending jump fires only when the player is low (y < 1.2) and inside z 3.6–10. The
            // Vector2 (0, 18) becomes the Vector3 (0, 18, 0), so the whole velocity is replaced
            // and horizontal speed drops to zero at takeoff.
            if (airborn)
            {
                if (player.transform.position.y < 1.2f)
                {
                    if (player.transform.position.z < 10f)
                    {
                        if (player.transform.position.z > 3.6f)
                        {
                            player.velocity = new Vector2(0, 18);
                            airborn = false;
                        }
                    }
                }

            }


        }


    }

    //player controller
    void playerSetup()
    {

        // Finds the Player body that all movement and bounds checks use, sets the default push
        // force and clears any pending jump before play.
        player = GameObject.Find("Player").GetComponent<Rigidbody>();
        playerStart = player.transform;
        z = player.transform.position.z;
        x = player.transform.position.x;
        y = player.transform.position.y;
        moveSpeed = 3f;
        airborn = false;



        //score

        scoreTxt = GameObject.Find("ScoreTxt").GetComponent<Text>();
        // Finds the score and record labels once; Update, spawnWall's tutorial steps and the
        // record checks write to them later.
        recordTxt = GameObject.Find("recordTxt").GetComponent<Text>();



    }

    //obstacle spawner
    void spawnWall()
    {
        // The timer drops by frame time whenever this runs, also during game over and menus, so
        // after a pause it can already be at or below zero and the next run spawns on its first
        // frame.
        spawnTimer -= Time.deltaTime;


        switch(diff)
        {
            // Tutorial steps follow ttIndex. At step 0 panel tt0 stays at menuHome until ttYes
            // advances it; each later step brings in panel ttN and sends the earlier ones off, and
            // step 9 hands play to Casual.
            case 40:
                if(ttIndex == 0)
                {
                    GameObject.Find("tt0").transform.position = Vector3.Lerp(GameObject.Find("tt0").transform.position, menuHome, Time.deltaTime * 2);
                }
                if (ttIndex > 0)
                {
                    GameObject.Find("tt0").transform.position = Vector3.Lerp(GameObject.Find("tt0").transform.position, menuOffHide, Time.deltaTime * 2);
                }

                if (ttIndex == 1)
                {
                    GameObject.Find("tt1").transform.position = Vector3.Lerp(GameObject.Find("tt1").transform.position, menuHome, Time.deltaTime * 2);
                }
                if (ttIndex == 2)
                {
                    GameObject.Find("tt2").transform.position = Vector3.Lerp(GameObject.Find("tt2").transform.position, menuHome, Time.deltaTime * 2);
                    GameObject.Find("tt1").transform.position = Vector3.Lerp(GameObject.Find("tt1").transform.position, menuOffHide, Time.deltaTime * 2);

                }

                if (ttIndex == 3)
                {
                    GameObject.Find("tt2").transform.position = Vector3.Lerp(GameObject.Find("tt2").transform.position, menuOffHide, Time.deltaTime * 2);
                    GameObject.Find("tt1").transform.position = Vector3.Lerp(GameObject.Find("tt1").transform.position, menuOffHide, Time.deltaTime * 2);
                    GameObject.Find("tt3").transform.position = Vector3.Lerp(GameObject.Find("tt3").transform.position, menuHome, Time.deltaTime * 2);
                }

                // Step 4 also eases the camera toward the play-mode position and hides the score,
                // mode and record labels at once with a zero-duration fade to alpha 0.
                if (ttIndex == 4)
                {
                    GameObject.Find("tt2").transform.position = Vector3.Lerp(GameObject.Find("tt2").transform.position, menuOffHide, Time.deltaTime * 2);
                    GameObject.Find("tt1").transform.position = Vector3.Lerp(GameObject.Find("tt1").transform.position, menuOffHide, Time.deltaTime * 2);
                    GameObject.Find("tt3").transform.position = Vector3.Lerp(GameObject.Find("tt3").transform.position, menuOffHide, Time.deltaTime * 2);
                    GameObject.Find("tt4").transform.position = Vector3.Lerp(GameObject.Find("tt4").transform.position, menuHome, Time.deltaTime * 2);
                    GameObject.Find("Main Camera").transform.position = Vector3.Lerp(GameObject.Find("Main Camera").transform.position, new Vector3(-10f, 15f, -10f), Time.deltaTime * 0.75f);
                    
                    GameObject.Find("ScoreTxt").GetComponent<Text>().CrossFadeAlpha(0f, 0f, true);
                    GameObject.Find("modeDescTxt").GetComponent<Text>().CrossFadeAlpha(0f, 0f, true);
                    GameObject.Find("recordTxt").GetComponent<Text>().CrossFadeAlpha(0f, 0f, true);
                }

                if (ttIndex == 5)
                {
                    GameObject.Find("tt2").transform.position = Vector3.Lerp(GameObject.Find("tt2").transform.position, menuOffHide, Time.deltaTime * 2);
                    GameObject.Find("tt1").transform.position = Vector3.Lerp(GameObject.Find("tt1").transform.position, menuOffHide, Time.deltaTime * 2);
                    GameObject.Find("tt3").transform.position = Vector3.Lerp(GameObject.Find("tt3").transform.position, menuOffHide, Time.deltaTime * 2);
                    GameObject.Find("tt4").transform.position = Vector3.Lerp(GameObject.Find("tt4").transform.position, menuOffHide, Time.deltaTime * 2);
                    GameObject.Find("tt5").transform.position = Vector3.Lerp(GameObject.Find("tt5").transform.position, menuHome, Time.deltaTime * 2);
                    
                }

                if (ttIndex == 6)
                {
                    GameObject.Find("tt2").transform.position = Vector3.Lerp(GameObject.Find("tt2").transform.position, menuOffHide, Time.deltaTime * 2);
                    GameObject.Find("tt1").transform.position = Vector3.Lerp(GameObject.Find("tt1").transform.position, menuOffHide, Time.deltaTime * 2);
                    GameObject.Find("tt3").transform.position = Vector3.Lerp(GameObject.Find("tt3").transform.position, menuOffHide, Time.deltaTime * 2);
                    GameObject.Find("tt4").transform.position = Vector3.Lerp(GameObject.Find("tt4").transform.position, menuOffHide, Time.deltaTime * 2);
                    GameObject.Find("tt5").transform.position = Vector3.Lerp(GameObject.Find("tt5").transform.position, menuOffHide, Time.deltaTime * 2);
                    GameObject.Find("tt6").transform.position = Vector3.Lerp(GameObject.Find("tt6").transform.position, menuHome, Time.deltaTime * 2);
                    
                    
                }

                if (ttIndex == 7)
                {
                    GameObject.Find("tt2").transform.position = Vector3.Lerp(GameObject.Find("tt2").transform.position, menuOffHide, Time.deltaTime * 2);
                    GameObject.Find("tt1").transform.position = Vector3.Lerp(GameObject.Find("tt1").transform.position, menuOffHide, Time.deltaTime * 2);
                    GameObject.Find("tt3").transform.position = Vector3.Lerp(GameObject.Find("tt3").transform.position, menuOffHide, Time.deltaTime * 2);
                    GameObject.Find("tt4").transform.position = Vector3.Lerp(GameObject.Find("tt4").transform.position, menuOffHide, Time.deltaTime * 2);
                    GameObject.Find("tt5").transform.position = Vector3.Lerp(GameObject.Find("tt5").transform.position, menuOffHide, Time.deltaTime * 2);
                    GameObject.Find("tt6").transform.position = Vector3.Lerp(GameObject.Find("tt6").transform.position, menuOffHide, Time.deltaTime * 2);
                    GameObject.Find("tt7").transform.position = Vector3.Lerp(GameObject.Find("tt7").transform.position, menuHome, Time.deltaTime * 2);
                }

                // Step 8 resets the labels to Casual with score 0 and record 0, whatever is
                // stored, and fades them back in over one second.
                if (ttIndex == 8)
                {
                    GameObject.Find("tt2").transform.position = Vector3.Lerp(GameObject.Find("tt2").transform.position, menuOffHide, Time.deltaTime * 2);
                    GameObject.Find("tt1").transform.position = Vector3.Lerp(GameObject.Find("tt1").transform.position, menuOffHide, Time.deltaTime * 2);
                    GameObject.Find("tt3").transform.position = Vector3.Lerp(GameObject.Find("tt3").transform.position, menuOffHide, Time.deltaTime * 2);
                    GameObject.Find("tt4").transform.position = Vector3.Lerp(GameObject.Find("tt4").transform.position, menuOffHide, Time.deltaTime * 2);
                    GameObject.Find("tt5").transform.position = Vector3.Lerp(GameObject.Find("tt5").transform.position, menuOffHide, Time.deltaTime * 2);
                    GameObject.Find("tt6").transform.position = Vector3.Lerp(GameObject.Find("tt6").transform.position, menuOffHide, Time.deltaTime * 2);
                    GameObject.Find("tt7").transform.position = Vector3.Lerp(GameObject.Find("tt7").transform.position, menuOffHide, Time.deltaTime * 2);

                    modeDescTxt.text = "Casual";
                    scoreTxt.text = "Score: 0";
                    recordTxt.text = "Record: 0";

                    GameObject.Find("ScoreTxt").GetComponent<Text>().CrossFadeAlpha(1f, 1f, true);
                    GameObject.Find("modeDescTxt").GetComponent<Text>().CrossFadeAlpha(1f, 1f, true);
                    GameObject.Find("recordTxt").GetComponent<Text>().CrossFadeAlpha(1f, 1f, true);


                }

                // Step 9 switches to Casual (diff 4) with input on; from then on this case no
                // longer runs, and ttIndex stays at 9.
                if(ttIndex == 9)
                {
                    diff = 4;
                    prevDiff = 4;
                    control = true;
                }

                // From step 1 the timer advances one step every 6 seconds, and diff 40 has no
                // spawn case, so the tutorial never spawns. At step 0 the timer is not reset, so a
                // wait longer than its remaining time makes the first frame after ttYes go
                // straight from step 1 to step 2.
                if (spawnTimer <= 0 && ttIndex >= 1)
                {
                    Debug.Log("5 seconds have elapsed");
                    spawnTimer = 6;
                    ttIndex += 1;
                }
                
                break;
        }

        // Spawns one obstacle when the timer expires in a play mode while the game is not over.
        // Integer Random.Range excludes its maximum, so (0, 6) picks 0–5, (7, 16) picks 7–15, (16,
        // 29) picks 16–28 and (0, 29) picks 0–28, which means whatToSpawnPrefab needs at least 29
        // entries. The waits are Easy 5 s, Med 4, Hard 4, Casual 7, Very Hard 2.5, Cruel 2.25 and
        // Insane 2.
        if (spawnTimer <= 0 && !gameOver)
        {

            switch (diff)
            {

                case 1:

                    int spawnEasy = Random.Range(0, 6);
                    // Each clone takes its prefab's own position and rotation, so a prefab's
                    // placement in the asset decides where that obstacle appears.
                    whatToSpawnClone[0] = Instantiate(whatToSpawnPrefab[spawnEasy], whatToSpawnPrefab[spawnEasy].transform.position, whatToSpawnPrefab[spawnEasy].transform.rotation);
                    spawnTimer = 5f;

                    break;
                case 2:

                    int spawnMed = Random.Range(0, 6);
                    whatToSpawnClone[0] = Instantiate(whatToSpawnPrefab[spawnMed], whatToSpawnPrefab[spawnMed].transform.position, whatToSpawnPrefab[spawnMed].transform.rotation);
                    spawnTimer = 4f;

                    break;
                case 3:

                    int spawnHard = Random.Range(7, 16);
                    Debug.Log("spawnindex = " + spawnHard);
                    whatToSpawnClone[0] = Instantiate(whatToSpawnPrefab[spawnHard], whatToSpawnPrefab[spawnHard].transform.position, whatToSpawnPrefab[spawnHard].transform.rotation);
                    spawnTimer = 4f;

                    break;
                case 4:

                    // With equal bounds Random.Range returns that value, so Casual always spawns
                    // prefab 1, once every 7 seconds.
                    int spawnCasual = Random.Range(1, 1);
                    whatToSpawnClone[0] = Instantiate(whatToSpawnPrefab[spawnCasual], whatToSpawnPrefab[spawnCasual].transform.position, whatToSpawnPrefab[spawnCasual].transform.rotation);
                    spawnTimer = 7f;

                    break;

                case 5:

                    int spawnVeryHard = Random.Range(7, 16);
                    Debug.Log("spawnindex = " + spawnVeryHard);
                    whatToSpawnClone[0] = Instantiate(whatToSpawnPrefab[spawnVeryHard], whatToSpawnPrefab[spawnVeryHard].transform.position, whatToSpawnPrefab[spawnVeryHard].transform.rotation);
                    spawnTimer = 2.5f;

                    break;
                case 6:

                    int spawnCruel = Random.Range(16, 29);
                    whatToSpawnClone[0] = Instantiate(whatToSpawnPrefab[spawnCruel], whatToSpawnPrefab[spawnCruel].transform.position, whatToSpawnPrefab[spawnCruel].transform.rotation);
                    spawnTimer = 2.25f;
                    break;

                case 7:

                    int spawnInsane = Random.Range(16, 29);
                    whatToSpawnClone[0] = Instantiate(whatToSpawnPrefab[spawnInsane], whatToSpawnPrefab[spawnInsane].transform.position, whatToSpawnPrefab[spawnInsane].transform.rotation);
                    spawnTimer = 2f;

                    break;
                case 8:

                    // Survival draws from all 29 prefabs and shortens the wait as the score grows:
                    // ≤5 gives 4.5 s, 6–9 gives 4, 10–14 gives 3.5, 15–19 gives 3, 20–24 gives
                    // 2.5, 25–49 gives 2, 50–74 gives 1.7 and 75–99 gives 1.5. For example,
                    // newScore 12 gives a 3.5 s wait.
                    int spawnSurvival = Random.Range(0, 29);

                    if (newScore <= 5)
                    {
                        newSpawnTimer = 4.5f;
                    }
                    if (newScore > 5 && newScore < 10)
                    {
                        newSpawnTimer = 4f;
                    }
                    if (newScore >= 10 && newScore < 15)
                    {
                        newSpawnTimer = 3.5f;
                    }
                    if (newScore >= 15 && newScore < 20)
                    {
                        newSpawnTimer = 3f;
                    }
                    if (newScore >= 20 && newScore < 25)
                    {
                        newSpawnTimer = 2.5f;
                    }
                    if (newScore >= 25 && newScore < 50)
                    {
                        newSpawnTimer = 2f;
                    }
                    if (newScore >= 50 && newScore < 75)
                    {
                        newSpawnTimer = 1.7f;
                    }
                    if (newScore >= 75 && newScore < 100)
                    {
                        newSpawnTimer = 1.5f;
                    }
                    whatToSpawnClone[0] = Instantiate(whatToSpawnPrefab[spawnSurvival], whatToSpawnPrefab[spawnSurvival].transform.position, whatToSpawnPrefab[spawnSurvival].transform.rotation);
                    // The interval is applied after the clone is made, so a new pace takes effect
                    // from the next wait.
                    spawnTimer = newSpawnTimer;

                    break;
            }
        }
    }

    //ui
    void uiSetup()
    {
        // Takes audio2 from this object's AudioSource, replacing any value set on the public
        // field, since every button sound plays through it; reg1 (white) and hov1 (dark grey) are
        // the colours the hover handlers swap between.
        audio2 = GetComponent<AudioSource>();
        reg1 = new Color(1f, 1f, 1f);
        hov1 = new Color(.13f, .13f, .13f);

       
       
        modeDescTxt = GameObject.Find("modeDescTxt").GetComponent<Text>();

        
    }

    //ui buttons

    public AudioClip btSound;
    /// <summary>
    /// Current tutorial step, 0 to 9: ttYes moves it from 0 to 1 and spawnWall advances the rest on
    /// its timer. It is only ever incremented, so a later tutorial run in the same session resumes
    /// at the step already reached.
    /// </summary>
    private int ttIndex = 0;

    /// <summary>
    /// Leaves the tutorial for Casual and saves tt0 = 1, so CasualBtnPress goes straight to play on
    /// later presses, including in later sessions, until deleteAllRecordsBtn clears it.
    /// </summary>
    public void ttSkip()
    {
        diff = 4;
        PlayerPrefs.SetInt("tt0", 1);
        audio2.PlayOneShot(btSound, soundVol);
        prevDiff = 4;
        control = true;
    }

    /// <summary>
    /// Enters the tutorial state and advances one step; pressed at step 0 it starts the timed steps
    /// in spawnWall.
    /// </summary>
    public void ttYes()
    {
        diff = 40;
        ttIndex += 1;
        audio2.PlayOneShot(btSound, soundVol);
    }

    /// <summary>
    /// Queues a jump for FixedUpdate; presses while one is pending are ignored, and the jump sound
    /// is skipped during the tutorial.
    /// </summary>
    public void jumpBtn()
    {
        if (!airborn)
        {
            airborn = true;
            if(diff != 40)
            {
                audio2.PlayOneShot(jumpSnd, soundVol);
            }
           
        }
    }

    /// <summary>
    /// Opens mode select (98) and refreshes the unlocked buttons and record labels before that
    /// screen slides in.
    /// </summary>
    public void StartBtn()
    {
        diff = 98;
        ModeChecker();
        audio2.PlayOneShot(btSound, soundVol);
    }

    public void OptionsBtn()
    {
        diff = 97;
        audio2.PlayOneShot(btSound, soundVol);
    }
    public void GoBackBtn()
    {
        diff = 96;
        audio2.PlayOneShot(btSound, soundVol);
    }
    public void ExitBtn()
    {
        Application.Quit();
        audio2.PlayOneShot(btSound, soundVol);
    }

    /// <summary>
    /// Restarts the last mode by restoring diff from prevDiff and re-arming spawning, the death
    /// latch and the one-time ModeChecker refresh; score and direction flags are cleared. It does
    /// not move the player, so Update's y &lt; 0 check still applies on the next frame.
    /// </summary>
    public void RetryBtn() 
    {
        diff = prevDiff;
        gameOver = false;
        startGame = true;
        clearInput();
        newScore = 0;
        control = true;
        runOnce = true;
        deathRun = true;
        audio2.PlayOneShot(btSound, soundVol);
    }

    /// <summary>
    /// Returns to mode select: the body is teleported to the start point while kinematic, score and
    /// input are cleared, and the death latch and refresh are re-armed. gameOver is left as it was,
    /// so spawning stays blocked until a mode button clears it.
    /// </summary>
    public void ModeSelectBtn()
    {
        player.isKinematic = true;
        player.transform.position = new Vector3(3.27f, 1.176f, 6.8f);
        player.isKinematic = false;
        newScore = 0;
        diff = 98;
        runOnce = true;
        clearInput();
        audio2.PlayOneShot(btSound, soundVol);
        deathRun = true;
    }

    /// <summary>
    /// Casual goes straight to play (diff 4) once tt0 has been saved as positive; otherwise it
    /// enters the tutorial (40) with input off, where spawnWall keeps tt0 in view until ttYes or
    /// ttSkip.
    /// </summary>
    public void CasualBtnPress()
    {
        audio2.PlayOneShot(btSound, soundVol);
        gameOver = false;
        startGame = true;

        //check if tt0 has been visited (In casual mode) if it has then proceed. If not then start tt first time player is entering casual

        if(PlayerPrefs.GetInt("tt0") >0)
        {
            diff = 4;
            control = true;
        }
        else
        {
            diff = 40;
            control = false;
        }
    }
    /// <summary>
    /// Each mode button plays the click, clears gameOver, starts spawning, sets its diff and turns
    /// input on; FixedUpdate then records prevDiff and the mode label for that diff.
    /// </summary>
    public void EasyBtnPress()
    {
        audio2.PlayOneShot(btSound, soundVol);
        gameOver = false;
        startGame = true;
        diff = 1;
        control = true;
    }
    public void medBtnTest()
    {
        audio2.PlayOneShot(btSound, soundVol);
        gameOver = false;
        startGame = true;
        diff = 2;
        control = true;
    }
    public void hardBtnPress()
    {
        audio2.PlayOneShot(btSound, soundVol);
        gameOver = false;
        startGame = true;
        diff = 3;
        control = true;
    }

    public void VeryHardBtn()
    {
        audio2.PlayOneShot(btSound, soundVol);
        gameOver = false;
        startGame = true;
        diff = 5;
        control = true;
    }

    public void CruelBtn()
    {
        audio2.PlayOneShot(btSound, soundVol);
        gameOver = false;
        startGame = true;
        diff = 6;
        control = true;
    }

    public void InsaneBtn()
    {
        audio2.PlayOneShot(btSound, soundVol);
        gameOver = false;
        startGame = true;
        diff = 7;
        control = true;
    }

    /// <summary>
    /// Sets diff 8, the mode FixedUpdate labels Survival.
    /// </summary>
    public void AbsolutionBtn()
    {
        audio2.PlayOneShot(btSound, soundVol);
        gameOver = false;
        startGame = true;
        diff = 8;
        control = true;
    }

    /// <summary>
    /// Each direction handler only sets its flag; FixedUpdate applies the force while control is
    /// true, and the flags stay set until clearInput runs.
    /// </summary>
    public void rBtn()
    {
        Debug.Log("right press");
        right = true;
    }
    public void lBtn()
    {
        Debug.Log("left press");
        left = true;
    }
    public void uBtn()
    {
        Debug.Log("up press");
        up = true;
    }
    public void dBtn()
    {
        Debug.Log("down press");
        down = true;
    }

    public void clearInput()
    {
        up = false;
        down = false;
        right = false;
        left = false;
    }
    /// <summary>
    /// Selects scheme 0: enables the c00 image and disables c01, deactivates the joystick object
    /// and activates the dpad. The choice is not written to PlayerPrefs here.
    /// </summary>
    public void controlIndex0Btn()
    {
        controlIndex = 0;
        GameObject.Find("c00").GetComponent<Image>().enabled = true;
        GameObject.Find("c01").GetComponent<Image>().enabled = false;

        joystickObj.SetActive(false);
        dpad.SetActive(true);
        audio2.PlayOneShot(btSound, soundVol);
    }
    /// <summary>
    /// Selects scheme 1: with controlIndex not 0, Update and FixedUpdate stop changing the dpad and
    /// jump button images, and the dpad object is deactivated.
    /// </summary>
    public void controlIndex1Btn()
    {
        controlIndex = 1;
        GameObject.Find("c00").GetComponent<Image>().enabled = false;
        GameObject.Find("c01").GetComponent<Image>().enabled = true;

        joystickObj.SetActive(true);
        dpad.SetActive(false);
        audio2.PlayOneShot(btSound, soundVol);
    }

    /// <summary>
    /// Scales the input by 0.01, so 75 gives soundVol 0.75 and the sT0 label shows 75 after
    /// rounding back.
    /// </summary>
    public void changeVolume(float volume)
    {

        soundVol = volume * .01f;
        GameObject.Find("sT0").GetComponent<Text>().text = string.Empty + Mathf.RoundToInt(soundVol * 100);
    }
    /// <summary>
    /// Zeroes every saved record, the saved control scheme and the tutorial flag, so Casual runs
    /// the tutorial again. unlockIndex in memory is not lowered, because Update assigns it only
    /// when a threshold is met, so buttons already unlocked stay open in ModeChecker.
    /// </summary>
    public void deleteAllRecordsBtn()
    {

        PlayerPrefs.SetInt("rec0", 0);
        PlayerPrefs.SetInt("rec1", 0);
        PlayerPrefs.SetInt("rec2", 0);
        PlayerPrefs.SetInt("rec3",0);
        PlayerPrefs.SetInt("rec4", 0);
        PlayerPrefs.SetInt("rec5", 0);
        PlayerPrefs.SetInt("rec6", 0);
        PlayerPrefs.SetInt("rec7",0);

        PlayerPrefs.SetInt("controlIndexVal", 0);
        PlayerPrefs.SetInt("tt0", 0);

        audio2.PlayOneShot(btSound, soundVol);
    }

    /// <summary>
    /// Cycles hideMode 0 → 1 → 0: from 1 it steps to 2 and wraps straight back to 0, so case 0
    /// writes the "Off" label. The click plays on every press, because hideMode is always below 2
    /// on entry.
    /// </summary>
    public void HideModeBtn()
    {
        if(hideMode < 2)
        {
            hideMode += 1;
            audio2.PlayOneShot(btSound, soundVol);
        }
        if(hideMode == 2)
        {
            hideMode = 0;
        }
        
        switch (hideMode)
        {
            case 0:
                GameObject.Find("hidePlayBtn").GetComponentInChildren<Text>().text = "Hide Mode: Off";
                break;
            case 1:
                GameObject.Find("hidePlayBtn").GetComponentInChildren<Text>().text = "Hide Mode: On";
                
                break;


        }


    }
    //button colors

    public void ChangeColorStart()
    {
        // The hover handlers share txt: each enter handler stores its button's label and darkens
        // it, and every exit handler restores white on whatever txt last held, so each exit
        // depends on an enter handler having run first.
        txt = GameObject.Find("Start Btn").GetComponentInChildren<Text>();
        txt.color = hov1;
    }

    public void StopChangeColorStart()
    {
        txt.color = reg1;
    }

    public void OptChangeColorStart()
    {
        txt = GameObject.Find("Options Btn").GetComponentInChildren<Text>();
        txt.color = hov1;
    }

    public void StopChangeColorOpt()
    {
        txt.color = reg1;
    }


    public void ExitChangeColorStart()
    {
        txt = GameObject.Find("Exit Btn").GetComponentInChildren<Text>();
        txt.color = hov1;
    }

    public void StopChangeColorExit()
    {
        txt.color = reg1;
    }

    public void GBChangeColorStart()
    {
        txt = GameObject.Find("Go Back Btn").GetComponentInChildren<Text>();
        txt.color = hov1;
    }

    public void GBStopChangeColorExit()
    {
        txt.color = reg1;
    }

    public void GB2ChangeColorStart()
    {
        txt = GameObject.Find("Go Back Btn2").GetComponentInChildren<Text>();
        txt.color = hov1;
    }

    public void GB2StopChangeColorExit()
    {
        txt.color = reg1;
    }

    public void ClearChangeColorStart()
    {
        txt = GameObject.Find("Delete All Btn").GetComponentInChildren<Text>();
        txt.color = hov1;
    }

    public void ClrearChangeColorExit()
    {
        txt.color = reg1;
    }

    public void HideModeChangeColorStart()
    {
        txt = GameObject.Find("hidePlayBtn").GetComponentInChildren<Text>();
        txt.color = hov1;
    }

    public void HideModerChangeColorExit()
    {
        txt.color = reg1;
    }

    //sound effects
    public AudioSource audio2;
    /// <summary>
    /// jumpSnd is played by jumpBtn outside the tutorial.
    /// </summary>
    public AudioClip jumpSnd, pointGain;
}
