/*
 * Runs per-frame housekeeping (timed garbage collection and frame-rate throttling), applies coin
 * changes, and drives a staged startup in which StartLoop is called again and again and runs at
 * most one setup step per call. StartLoop advances startLoopInteration by one on each call and
 * switches on it. A doneStartLoop flag guards each step so it runs once, and most steps from 13 on
 * also wait for HasTutorialBeenCompleted. Most setup helpers create a GameObject under
 * "MainCamera" and attach one component to it. The Twitter helpers fill parallel lists with unique
 * random category/theme pairs and then pick one pair by tweetAmount.
 */
using UnityEngine;
using System;
using Prime31;

public partial class QuizScript : MonoBehaviour
{
    /// <summary>
    /// Pulls the next collection forward, but only when more than 20 seconds have already built up.
    /// A timer at 25 jumps to 60, so CheckGarbageCollect collects as soon as the quiz state
    /// settles. A timer at 10 is left alone and still has to pass 30 on its own.
    /// </summary>
    public static void SetWantedGarbageCollect()
    {   //change wanted garbage counter and force it
        if (garbageCollectTimer > 20.0f)
        {
            garbageCollectTimer = 60.0f;
        }
    }
    /// <summary>
    /// Collects at most once per 30 seconds of accumulated frame time. A collection happens only on
    /// a frame where the current quiz state equals the wanted one, so it does not land during a
    /// state change.
    /// </summary>
    static void CheckGarbageCollect()
    {
        garbageCollectTimer += Time.deltaTime;
        if (garbageCollectTimer > 30.0f)
        {
            if (QuizScript.currentQuizState == QuizScript.wantedQuizState)
            {
                // The timer resets only when a collection actually runs. While the states differ
                // it keeps growing, and the collection fires on the first frame they match.
                garbageCollectTimer = 0;
                System.GC.Collect();
            }
        }
    }
    static void CheckAndAdjustFrameRate()
    {   //this is run every frame to perform and adjustment of the frame rate 
        //as the game gets slower/faster its time to make sure its not running badly
        frameRateTime = frameRateTime + ((Time.deltaTime - frameRateTime) * 0.1f);
        // Counts down the minimum hold in 30 fps mode. The clamp below keeps it from going
        // negative, so the "> 0" test later means the hold is still active.
        stayIn30fpsTimer -= Time.deltaTime;
        forceAFrameRateChange += Time.deltaTime;
        if (stayIn30fpsTimer < 0)
        {
            stayIn30fpsTimer = 0;
        }

        // Worked from the smoothed average, not the last frame. This keeps the target from
        // flipping between 30 and 60 on every spike.
        float FrameRate = 1.0f / frameRateTime;
        // startupTimer is not advanced in this method. While it is under 20 the target stays at
        // 60, even if the smoothed rate is below 10.
        if (startupTimer < 20.0f)
        {  //force 60fps upon start
            Application.targetFrameRate = 60;
        }
        else if (FrameRate < 10)
        {   //less than 10, go straight to 30fps mode and stay there for 300 seconds atleast
            // The hold is re-armed to 300 on every frame that still averages under 10 fps. So 30
            // fps mode lasts at least 300 seconds after the last such frame, not after the first.
            stayIn30fpsTimer = 300;
            Application.targetFrameRate = 30;
        }
        else if (FrameRate < 30 || stayIn30fpsTimer > 0f)
        {   //less than 30 or timer is still running
            //stay in the 30 FPS mode
            Application.targetFrameRate = 30;
        }
        else
        {   //running in default 60 fps
            // Reached only when the smoothed rate is at least 30 and the 30 fps hold has run out.
            Application.targetFrameRate = 60;
        }
    }

    /// <summary>
    /// Negates the amount and passes it on, so the spend sound plays and no achievement is counted.
    /// A negative argument would add coins instead.
    /// </summary>
    public static void RemovePlayerCoins(int amount , string rewardString)
    {
        GivePlayerCoins(-amount, rewardString);
    }
    /// <summary>
    /// Passes an empty reward string, so GivePlayerCoins plays the sound but shows no award popup.
    /// </summary>
    public static void GivePlayerCoins(int amount)
    {
        GivePlayerCoins(amount, string.Empty);
    }
    /// <summary>
    /// The amount is signed: positive adds coins and negative removes them. The balance changes and
    /// is saved on every call. Sound, debug print, popup and achievement tracking happen only while
    /// the DailyCoinBonus tutorial flag is set.
    /// </summary>
    public static void GivePlayerCoins(int amount, string rewardString)
    {   //LETS DO SOME MATHS !!!
        // Applied before the flag check, so the balance still updates when the feedback block
        // below is skipped.
        playerdata.coins += amount;
        if (GetTutorialFlag(TickBoxFunctionality.DailyCoinBonus))
        {
            // An amount of 0 takes the else branch and plays the spend sound.
            if (amount > 0) { PlayCoinGainSound(); } else { PlayCoinSpendSound(); }
            DebugPrint("Give player coins " + amount + "  for " + rewardString, debugprintType.TEMP);
            // Only an exact empty string suppresses the popup. A null rewardString is not equal to
            // string.Empty, so it still reaches ShowCoinsAward.
            if (rewardString != string.Empty)
            {
                ShowCoinsAward(amount, rewardString);
            }
            if (amount > 0)//- as we dont want to log spending coins
            {
                // Gains made while the DailyCoinBonus flag is off are never counted toward the
                // Coins_Earned achievement, because this call sits inside the flag block.
                QuizAchivements.IncrementAchivements(QuizAchivements.achivementType.Coins_Earned, amount);
            }
            

        }

        // Saves just the "coins" entry, right after the change, whether or not the feedback block
        // ran.
        QuizLoadSave.SaveIndividualUnityPlayerPrefs("coins");
    }

    /*
     * Initialises flurry analytics and logs the boot events
     */
    private void CreateAndInitializeFlurry()
    {
        // Logged before the ENABLE_FLURRY check, so it appears even when analytics is turned off.
        DebugPrint("11 - ENABLE FLURRY", debugprintType.LOGIN);

        // Everything below, including the boot-count increment and save, is skipped when this is
        // false. numBoots then stays unchanged across launches.
        if (ENABLE_FLURRY)
        {
            SetTimedItem("Awake\nCreate objects FlurryEvents");
            FlurryEventsObject = new GameObject();
            // GameObject.Find returns null when no object has that name, so ".transform" would
            // throw. A "MainCamera" object must exist before any of these create helpers run.
            FlurryEventsObject.transform.parent = GameObject.Find("MainCamera").transform;
            FlurryEventsObject.name = "FlurryEventsObject";
            FlurryEventsObject.AddComponent<FlurryEvents>();
            FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.INIT_Flurry.ToString());

            if (Application.platform == RuntimePlatform.Android)
            {   //is android
                // This is an exact float comparison against 1.48f. The Android and non-Android
                // branches test the same value and log the same event.
                if (playerdata.newuserVersion == 1.48f)
                {
                    FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.NEWUSER_Version.ToString());
                }
            }
            else
            {   //not android
                if (playerdata.newuserVersion == 1.48f)
                {
                    FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.NEWUSER_Version.ToString());
                }
            }

            // The bucket uses the count stored before this boot is added. A stored 0 logs first
            // boot, 5 logs BOOT_2_10, 25 logs BOOT_11_30, and 31 logs BOOT_30_PLUS.
            if (playerdata.numBoots == 0)
            {   //first boot
                FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.BOOT_First_Boot.ToString());
            }
            else if (playerdata.numBoots <= 10)
            {
                FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.BOOT_2_10.ToString());
            }
            else if (playerdata.numBoots <= 30)
            {
                FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.BOOT_11_30.ToString());
            }
            else
            {
                FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.BOOT_30_PLUS.ToString());
            }

            // Incremented only after the bucket event is logged, then saved at once, so the next
            // launch sees the new count.
            playerdata.numBoots += 1;
            QuizLoadSave.SaveIndividualUnityPlayerPrefs("numBoots");
            // Reports the awake-init event only if doneAwakeInit is already true by the time
            // StartLoop reaches step 2.
            if (doneAwakeInit == true)
            {
                FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.TUTORIAL_PRE_01_DONE_AWAKE_INIT.ToString());
            }
        }
    }
    private void CreateAndInitialiseAds()
    {

        // Same pattern as the other create helpers. It names a holder under MainCamera and
        // attaches one component, and the field keeps the reference for later use. StartLoop runs
        // it at step 14, after the tutorial.
        SetTimedItem("Awake\nCreate objects QuizAds");
        quizAdsObject = new GameObject();
        quizAdsObject.transform.parent = GameObject.Find("MainCamera").transform;
        quizAdsObject.name = "quizAdsObject";
        quizAdsObject.AddComponent<QuizAds>();
    }

    /*
     * Initialises the quiz achievements class
     */
    private void CreateAndInitialiseAchievements()
    {

        // Run at step 12, the first step after the counter is rewound. It is not tutorial-gated,
        // so it runs on the first pass.
        SetTimedItem("Awake\nCreate objects QuizAchivements");
        quizAchievementsObject = new GameObject();
        quizAchievementsObject.transform.parent = GameObject.Find("MainCamera").transform;
        quizAchievementsObject.name = "quizAchievementsObject";
        quizAchievementsObject.AddComponent<QuizAchivements>();

    }

    private void CreateAdcolonyEventListener()
    {
    }

    private void CreateGoogleIABCustomEventListener()
    {
        // Creates and keeps a holder under MainCamera with the listener component attached.
        SetTimedItem("Awake\nCreate objects GoogleIABCustomEventListener");
        GoogleIABCustomEventListenerObject = new GameObject();
        GoogleIABCustomEventListenerObject.transform.parent = GameObject.Find("MainCamera").transform;
        GoogleIABCustomEventListenerObject.name = "GoogleIABCustomEventListenerObject";
        GoogleIABCustomEventListenerObject.AddComponent<GoogleIABCustomEventListener>();
    }

    private void CreateMultiplayerEventListeners()
    {
        // Run at step 17 once the tutorial is completed. The holder sits under MainCamera like the
        // others.
        SetTimedItem("Awake\nCreate objects GPGSMultiplayerCustomEventListener");
        GPGSMultiplayerCustomEventListenerObject = new GameObject();
        GPGSMultiplayerCustomEventListenerObject.transform.parent = GameObject.Find("MainCamera").transform;
        GPGSMultiplayerCustomEventListenerObject.name = "GPGSMultiplayerCustomEventListenerObject";
        GPGSMultiplayerCustomEventListenerObject.AddComponent<GPGSMultiplayerCustomEventListener>();
    }

    private void InitialiseButtonScaleTimers()
    {
        // Sets every entry of buttonScaleTimer to 1.0. The array must already be allocated, or
        // Length throws.
        for (int i = 0; i < buttonScaleTimer.Length; i++)
        {
            buttonScaleTimer[i] = 1.0f;
        }
    }

    private void CreateSupersonicObject()
    {
        // Creates the holder under MainCamera and attaches SupersonicEvents. StartLoop calls it at
        // step 26, right after the custom event object.
        SetTimedItem("Awake\nCreate objects Supersonicobject");
        SupersonicObject = new GameObject();
        SupersonicObject.transform.parent = GameObject.Find("MainCamera").transform;
        SupersonicObject.name = "SupersonicObject";
        SupersonicObject.AddComponent<SupersonicEvents>();
    }
    private void CreateSupersonicCustomEventObject()
    {
        // Step 26 runs this before CreateSupersonicObject, so the custom listener is in place
        // before the main component and before ads initialisation.
        SetTimedItem("Awake\nCreate objects Supersonicobject");
        SupersonicCustomEventListenerObject = new GameObject();
        SupersonicCustomEventListenerObject.transform.parent = GameObject.Find("MainCamera").transform;
        SupersonicCustomEventListenerObject.name = "SupersonicCustomEventObject";
        SupersonicCustomEventListenerObject.AddComponent<SupersonicCustomEventListener>();
    }
    
    void InitializeTwitter()
    {        
        DebugPrint("--------------------------------------------------------------------------", debugprintType.TWITTER);
        DebugPrint("Twitter init", debugprintType.TWITTER);
        SetTimedItem("Quizscript Start\nTwitterinit");

        String twitter_key = "YOUR_TWITTER_CONSUMER_KEY";
        string twitter_secret = "YOUR_TWITTER_CONSUMER_SECRET";
        // Runs at step 22. StartLoop executes counts in numeric order, not source order, so the
        // QuizTwitter object (20) and the Twitter listener (21) already exist by now.
        TwitterCombo.init(twitter_key, twitter_secret);
    }

    private void CreateTwitterCustomEventListenerObject()
    {
        SetTimedItem("Awake\nCreate objects TwitterCustomEventListener");
        TwitterCustomEventListenerObject = new GameObject();
        TwitterCustomEventListenerObject.transform.parent = GameObject.Find("MainCamera").transform;
        TwitterCustomEventListenerObject.name = "TwitterCustomEventListenerObject";
        TwitterCustomEventListenerObject.AddComponent<TwitterCustomEventListener>();
    }
    
    void CreateTapjoyCustomEventListenerObject()
    {
        // Creates the listener holder first. The plugin holder below is then added in the same
        // call, under the same parent.
        SetTimedItem("Awake\nCreate objects TapjoyCustomEventListenerObject");
        TapjoyCustomEventListenerObject = new GameObject();
        TapjoyCustomEventListenerObject.transform.parent = GameObject.Find("MainCamera").transform;
        TapjoyCustomEventListenerObject.name = "TapjoyCustomEventListenerObject";
        TapjoyCustomEventListenerObject.AddComponent<TapjoyCustomEventListener>();

        // the SDK's own object, which connects by itself once the listener above is in place
        TapjoyPluginObject = new GameObject();
        TapjoyPluginObject.transform.parent = GameObject.Find("MainCamera").transform;
        TapjoyPluginObject.name = "TapjoyPluginObject";
        TapjoyPluginObject.AddComponent<Tapjoy.TapjoyComponent>();
    }

    void CreateEtceteraEventListenerObject()
    {

        // Keeps the root of this script's GameObject alive across scene loads. It runs at step 1,
        // before most other holders are created.
        DontDestroyOnLoad(transform.root.gameObject);
        
        SetTimedItem("Awake\nCreate objects EtceteraCustomAndroidEventListener");
        EtceteraCustomAndroidEventListenerObject = new GameObject();
        EtceteraCustomAndroidEventListenerObject.transform.parent = GameObject.Find("MainCamera").transform;
        EtceteraCustomAndroidEventListenerObject.name = "EtceteraCustomAndroidEventListenerObject";
        EtceteraCustomAndroidEventListenerObject.AddComponent<EtceteraCustomAndroidEventListener>();

        // Run after the listener object exists, as the last part of startup step 1.
        ClearAllNotifications();

    }
    /*
     * This is called repeatedly until everything is initialised - 
     * some of the inits are dependent on other inits, so you cant
     * cram everything into awake and have it work perfect
     */
    private void StartLoop()
    {
        // Once the sequence is complete, each later call skips the switch and only goes to the
        // else branch.
        if (doneStartLoopComplete == false)
        {
            // the tutorial-gated steps that a new player's tutorial held back get their turn
            // again once the tutorial is done
            if (startLoopInteration >= 28 && HasTutorialBeenCompleted() == true)
            {
                // The ++ below turns 12 into 13, so the next switch runs step 13 again. During the
                // tutorial the counter keeps climbing past 28, and since no case above 28 exists,
                // nothing runs. For example, a counter at 40 with the tutorial done becomes 12,
                // then 13.
                startLoopInteration = 12;
            }
            // Increments before the switch, so a counter starting at 0 runs case 1 on the first
            // call. Each call advances exactly one count.
            startLoopInteration++;

            // Sits outside the switch, so it is not tied to one exact count. It starts on the same
            // call as case 6 and is guarded by two flags so the coroutine starts once. The log
            // prints a literal 6.
            if (startLoopInteration >= 6 && replacedUITextures == false && doneStartReplaceUiTextures == false)
            {
                DebugPrint((Time.realtimeSinceStartup - bootupTime) + "---> Start loop iterate = " + 6 + "  ReplaceUITextureByResolution()", debugprintType.LOGIN);
                bootupTime = Time.realtimeSinceStartup;
                StartCoroutine(ReplaceUITextureByResolution());
                doneStartReplaceUiTextures = true;
            }

            // There is no case 18, and none above 28. Calls that land on those counts do nothing
            // in the switch. Each step logs the time since bootupTime and then resets it, so every
            // logged figure is the gap since the previous step.
            switch (startLoopInteration)
            {
                case 1:
                    if (doneStartLoop1 == false)
                    {
                        doneStartLoop1 = true;
                        DebugPrint((Time.realtimeSinceStartup - bootupTime) + "---> Start loop iterate = " + startLoopInteration + " - GetGameResolution()", debugprintType.LOGIN);
                        bootupTime = Time.realtimeSinceStartup;
                        GetGameResolution();

                        // Reset again between the two calls in this step. The time spent in
                        // CreateEtceteraEventListenerObject is reported in the next step's log,
                        // not this one.
                        bootupTime = Time.realtimeSinceStartup;
                        CreateEtceteraEventListenerObject();
                    }
                    break;
                case 2:
                    // The flags are not numbered by count. Step 2 uses doneStartLoop13, and the
                    // steps after it are shifted by one.
                    if (doneStartLoop13 == false)
                    {
                        doneStartLoop13 = true;
                        DebugPrint((Time.realtimeSinceStartup - bootupTime) + "---> Start loop iterate = " + startLoopInteration + " CreateAndInitializeFlurry()", debugprintType.LOGIN);
                        bootupTime = Time.realtimeSinceStartup;
                        CreateAndInitializeFlurry();
                    }
                break;
                case 3:
                    if (doneStartLoop2 == false)
                    {
                        doneStartLoop2 = true;
                        DebugPrint((Time.realtimeSinceStartup - bootupTime) + "---> Start loop iterate = " + startLoopInteration + " LoadInTextures()", debugprintType.LOGIN);
                        bootupTime = Time.realtimeSinceStartup;
                        // The coroutine continues over later frames while the counter moves on.
                        // Steps after this one do not wait for it to finish.
                        StartCoroutine(LoadInTextures());
                    }
                    break;

                case 4:
                    if (doneStartLoop3 == false)
                    {
                        doneStartLoop3 = true;
                        DebugPrint((Time.realtimeSinceStartup - bootupTime) + "---> Start loop iterate = " + startLoopInteration + " SetFontSizeBasedOffScreenWidth()", debugprintType.LOGIN);
                        bootupTime = Time.realtimeSinceStartup;
                        // Order matters here: base sizes are set up first, then resized, then
                        // adjusted for screen width.
                        SetupFontSizes();
                        ResizeFonts();
                        SetFontSizeBasedOffScreenWidth();
                    }
                    break;
                case 5:
                    if (doneStartLoop4 == false)
                    {
                        doneStartLoop4 = true;
                        DebugPrint((Time.realtimeSinceStartup - bootupTime) + "---> Start loop iterate = " + startLoopInteration + " InitQuizLanguage()", debugprintType.LOGIN);
                        bootupTime = Time.realtimeSinceStartup;
                        // Language setup runs at step 5, before the step-6 quiz editor and the
                        // texture coroutine start.
                        QuizLanguage.InitQuizLanguage();
                    }
                    break;
                case 6:
                    if (doneStartLoop5 == false)
                    {
                        doneStartLoop5 = true;
                        DebugPrint((Time.realtimeSinceStartup - bootupTime) + "---> Start loop iterate = " + startLoopInteration + " CreateQuizEditorObject()", debugprintType.LOGIN);
                        bootupTime = Time.realtimeSinceStartup;
                        CreateQuizEditorObject();
                    }
                    break;
                case 7:
                    if (doneStartLoop6 == false)
                    {
                        doneStartLoop6 = true;
                        DebugPrint((Time.realtimeSinceStartup - bootupTime) + "---> Start loop iterate = " + startLoopInteration + " SetupFriendPuzzleCompletionsArray()", debugprintType.LOGIN);
                        bootupTime = Time.realtimeSinceStartup;
                        SetupFriendPuzzleCompletionsArray();
                    }
                    break;
                case 8:
                    if (doneStartLoop7 == false)
                    {
                        doneStartLoop7 = true;
                        DebugPrint((Time.realtimeSinceStartup - bootupTime) + "---> Start loop iterate = " + startLoopInteration + " CreateQuizLeaderboardsObject()", debugprintType.LOGIN);
                        bootupTime = Time.realtimeSinceStartup;
                        CreateQuizLeaderboardsObject();
                    }

                    break;
                case 9:
                    if (doneStartLoop8 == false)
                    {
                        doneStartLoop8 = true;
                        DebugPrint((Time.realtimeSinceStartup - bootupTime) + "---> Start loop iterate = " + startLoopInteration + " InitialiseNewsArray()", debugprintType.LOGIN);
                        bootupTime = Time.realtimeSinceStartup;
                        InitialiseNewsArray();
                    }
                    break;
                case 10:
                    if (doneStartLoop9 == false)
                    {
                        doneStartLoop9 = true;
                        DebugPrint((Time.realtimeSinceStartup - bootupTime) + "---> Start loop iterate = " + startLoopInteration + " ResetPuzzlesCompletedByFriends()", debugprintType.LOGIN);
                        bootupTime = Time.realtimeSinceStartup;
                        ResetPuzzlesCompletedByFriends();
                    }
                    break;
                case 11:
                    if (doneStartLoop10 == false)
                    {
                        doneStartLoop10 = true;
                        DebugPrint((Time.realtimeSinceStartup - bootupTime) + "---> Start loop iterate = " + startLoopInteration + " ready to get todays date" , debugprintType.LOGIN);
                        // Step 11 sets loadedTextures by count alone; nothing in this method waits
                        // for the LoadInTextures coroutine. bootupTime is not reset here, so step
                        // 12's log includes the time of this step.
                        loadedTextures = true;
                        ReadyToGetTodaysDate = true;
                    }
                    break;
                case 12:
                    if (doneStartLoop11 == false)
                    {
                        doneStartLoop11 = true;
                        DebugPrint((Time.realtimeSinceStartup - bootupTime) + "---> Start loop iterate = " + startLoopInteration + " CreateAndInitialiseAchievements()", debugprintType.LOGIN);
                        bootupTime = Time.realtimeSinceStartup;
                        CreateAndInitialiseAchievements();
                    }

                    break;
                case 13:
                    // Tutorial-gated steps are tried only on the call whose count matches. A step
                    // whose tutorial check fails is tried again once the tutorial is done (above).
                    if (doneStartLoop12 == false && HasTutorialBeenCompleted() == true)
                    {
                        doneStartLoop12 = true;
                        DebugPrint((Time.realtimeSinceStartup - bootupTime) + "---> Start loop iterate = " + startLoopInteration + " TimeLoadPuzzleAndPlayerData()", debugprintType.LOGIN);
                        bootupTime = Time.realtimeSinceStartup;
                        // Puzzle and player data are loaded only once the tutorial is completed.
                        // During the tutorial this step is retried via the rewind, and its flag
                        // stops a second load.
                        TimeLoadPuzzleAndPlayerData();
                    }
                    break;
                case 14:
                    if (doneStartLoop14 == false && HasTutorialBeenCompleted() == true)
                    {
                        doneStartLoop14 = true;
                        DebugPrint((Time.realtimeSinceStartup - bootupTime) + "---> Start loop iterate = " + startLoopInteration + " CreateAndInitialiseAds()", debugprintType.LOGIN);
                        bootupTime = Time.realtimeSinceStartup;
                        CreateAndInitialiseAds();
                    }

                    break;
                case 15:
                    if (doneStartLoop15 == false && HasTutorialBeenCompleted() == true)
                    {
                        doneStartLoop15 = true;
                        DebugPrint((Time.realtimeSinceStartup - bootupTime) + "---> Start loop iterate = " + startLoopInteration + " CreateAdcolonyEventListener()", debugprintType.LOGIN);
                        bootupTime = Time.realtimeSinceStartup;
                        CreateAdcolonyEventListener();
                    }
                    break;
                case 16:
                    if (doneStartLoop16 == false && HasTutorialBeenCompleted() == true)
                    {
                        doneStartLoop16 = true;
                        DebugPrint((Time.realtimeSinceStartup - bootupTime) + "---> Start loop iterate = " + startLoopInteration + " CreateGoogleIABCustomEventListener()", debugprintType.LOGIN);
                        // Only the log and the timestamp reset happen in this step.
                        bootupTime = Time.realtimeSinceStartup;                       
                    }

                    break;
                case 17:
                    if (doneStartLoop17 == false && HasTutorialBeenCompleted() == true)
                    {
                        doneStartLoop17 = true;
                        DebugPrint((Time.realtimeSinceStartup - bootupTime) + "---> Start loop iterate = " + startLoopInteration + " CreateMultiplayerEventListeners()", debugprintType.LOGIN);
                        bootupTime = Time.realtimeSinceStartup;
                        CreateMultiplayerEventListeners();
                    }

                    break;              
                case 19:
                    // Not tutorial-gated, so it runs on the first pass even during the tutorial.
                    // After a rewind its flag makes it a no-op.
                    if (doneStartLoop19 == false)
                    {
                        doneStartLoop19 = true;
                        DebugPrint((Time.realtimeSinceStartup - bootupTime) + "---> Start loop iterate = " + startLoopInteration + " InitialiseButtonScaleTimers()", debugprintType.LOGIN);
                        bootupTime = Time.realtimeSinceStartup;
                        InitialiseButtonScaleTimers();
                    }

                    break;
                // Cases 22, 21 and 20 appear out of order in source, but they run by count: 20,
                // then 21, then 22.
                case 22:
                    if (doneStartLoop22 == false && HasTutorialBeenCompleted() == true)
                    {
                        doneStartLoop22 = true;
                        //IT CAN BE SLOW - slows the startup (not as slow as tapjoy but still needs this)
                        DebugPrint((Time.realtimeSinceStartup - bootupTime) + "---> Start loop iterate = " + startLoopInteration + " InitializeTwitter()", debugprintType.LOGIN);
                        bootupTime = Time.realtimeSinceStartup;
                        InitializeTwitter();
                    }
                    break;
                case 21:
                    if (doneStartLoop21 == false && HasTutorialBeenCompleted() == true)
                    {
                        doneStartLoop21 = true;
                        DebugPrint((Time.realtimeSinceStartup - bootupTime) + "---> Start loop iterate = " + startLoopInteration + " CreateTwitterCustomEventListenerObject()", debugprintType.LOGIN);
                        bootupTime = Time.realtimeSinceStartup;
                        CreateTwitterCustomEventListenerObject();
                    }

                    break;
                case 20:
                    if (doneStartLoop20 == false && HasTutorialBeenCompleted() == true)
                    {
                        doneStartLoop20 = true;
                        DebugPrint((Time.realtimeSinceStartup - bootupTime) + "---> Start loop iterate = " + startLoopInteration + " Create objects QuizTwitter()", debugprintType.LOGIN);
                        bootupTime = Time.realtimeSinceStartup;
                        // Created inline rather than through a helper. It is parented under
                        // MainCamera like the others and kept in quizTwitterObject.
                        quizTwitterObject = new GameObject();
                        quizTwitterObject.transform.parent = GameObject.Find("MainCamera").transform;
                        quizTwitterObject.name = "quizTwitterObject";
                        quizTwitterObject.AddComponent<QuizTwitter>();
                    }
                    break;
                case 23:
                    if (doneStartLoop23 == false && HasTutorialBeenCompleted() == true)
                    {
                        doneStartLoop23 = true;
                        DebugPrint((Time.realtimeSinceStartup - bootupTime) + "---> Start loop iterate = " + startLoopInteration + " InitBadgeHashtags()", debugprintType.LOGIN);
                        bootupTime = Time.realtimeSinceStartup;

                        // The three hashtag setups run on consecutive counts 23–25, one per call,
                        // all after the tutorial is completed.
                        InitBadgeHashtags();
                    }
                    break;
                case 24:
                    if (doneStartLoop24 == false && HasTutorialBeenCompleted() == true)
                    {
                        doneStartLoop24 = true;
                        DebugPrint((Time.realtimeSinceStartup - bootupTime) + "---> Start loop iterate = " + startLoopInteration + " InitDailyPuzzleHashtags()", debugprintType.LOGIN);
                        bootupTime = Time.realtimeSinceStartup;
                        InitDailyPuzzleHashtags();
                    }
                    break;
                case 25:
                    if (doneStartLoop25 == false && HasTutorialBeenCompleted() == true)
                    {
                        doneStartLoop25 = true;
                        DebugPrint((Time.realtimeSinceStartup - bootupTime) + "---> Start loop iterate = " + startLoopInteration + " InitPuzzleHashtags()", debugprintType.LOGIN);
                        bootupTime = Time.realtimeSinceStartup;
                        InitPuzzleHashtags();
                    }
                    break;
                case 26:
                    if (doneStartLoop26 == false && HasTutorialBeenCompleted() == true)
                    {
                        doneStartLoop26 = true;
                        DebugPrint((Time.realtimeSinceStartup - bootupTime) + "---> Start loop iterate = " + startLoopInteration + " InitQuizAdsSupersonic()", debugprintType.LOGIN);
                        bootupTime = Time.realtimeSinceStartup;
                        // The custom event object is created before the main object. Then ads
                        // initialisation runs only if Supersonic ads were not already initialised
                        // elsewhere.
                        CreateSupersonicCustomEventObject();
                        CreateSupersonicObject();
                        if (QuizAds.HaveSupersonicAdsBeenInitialized() == false)
                        {
                            QuizAds.InitQuizAdsSupersonic();
                        }
                    }
                    break;
                case 27:
                    if (doneStartLoop27 == false && HasTutorialBeenCompleted() == true)
                    {
                        doneStartLoop27 = true;
                        DebugPrint((Time.realtimeSinceStartup - bootupTime) + "---> Start loop iterate = " + startLoopInteration + " InitQuizAdsUnity()", debugprintType.LOGIN);
                        bootupTime = Time.realtimeSinceStartup;
                        if (QuizAds.HaveUnityAdsBeenInitialized() == false)
                        {
                            // On Windows player or editor the Unity ads init is not called. The
                            // step is still marked done, so it is not retried.
                            if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor)
                            {

                            }
                            else
                            {   //standard platforms can do it.
                                QuizAds.InitQuizAdsUnity();
                            }
                        }
                    }
                    break;
                case 28:
                    if (doneStartLoop28 == false && HasTutorialBeenCompleted() == true)
                    {
                        doneStartLoop28 = true;
                        DebugPrint((Time.realtimeSinceStartup - bootupTime) + "---> Start loop iterate = " + startLoopInteration + " InitQuizAdsVungle()", debugprintType.LOGIN);
                        bootupTime = Time.realtimeSinceStartup;
                        if (QuizAds.HaveVungleAdsBeenInitialized() == false)
                        {
                            // Vungle init is skipped if it was already done, but the flag below is
                            // still set. Reaching this line marks the sequence complete.
                            QuizAds.InitQuizAdsVungle();
                        }
                        // doneStartLoopComplete is set only here, once the tutorial is
                        // completed; a run that starts in the tutorial comes back over the gated
                        // steps when it ends.
                        doneStartLoopComplete = true;
                    }
                    break;
            }
        }
        else
        {
            // Runs on every call after completion, so SetTimedItem and the doneStartLoopInit
            // assignment repeat for as long as StartLoop keeps being called.
            SetTimedItem("Awake\nEnd");
            doneStartLoopInit = true;
        }

    }

    private void TwitterBotSetupManualTweet()
    {
        // Prepares a manual tweet from the category and theme selected at the time of the call,
        // not from the random lists. tweetTimer starts again at 0.
        tweetUpdateTimer = 10000;
        tweetCategory = currentCategory;
        tweetTheme = currentTheme;
        tweetTimer = 0;
        TweetDoManualTweet = true;
    }
    private void TwitterSetRandomCategory()
    {
        QuizData.Category randomCategory = QuizData.Category.GEOGRAPHY_1;
        QuizData.Theme randomTheme = QuizData.Theme.TIER_1;
        
        // Both lists are reset to MAX before filling. This stops earlier picks from counting as
        // duplicates in the check below.
        for (int i = 0; i < TweetRandomCategoryList.Length; i++)//reset the array
        {
            TweetRandomCategoryList[i] = QuizData.Category.MAX;
        }
        for (int i = 0; i < TweetRandomThemeList.Length; i++)//reset the array
        {
            TweetRandomThemeList[i] = QuizData.Theme.MAX;
        }

        // TweetRandomCounter is not reset here, so filling resumes from its current value, and if
        // it is already at the lists' length no pair is chosen and both lists stay all MAX.
        // Random.Range(0, 10) gives 0 to 9 for both, so there are only 10 x 10 = 100 distinct
        // pairs, and the loop cannot finish if more than 100 unique slots are asked for.
        while(TweetRandomCounter < TweetRandomThemeList.Length)
        {
            // UnityEngine.Random.Range with int arguments excludes the upper bound, so 0 to 9
            // comes back.
            randomCategory = (QuizData.Category)UnityEngine.Random.Range(0, 10);
            if ((int)randomCategory > 9) { randomCategory = QuizData.Category.TV_10; }//bug fix

            randomTheme = (QuizData.Theme)UnityEngine.Random.Range(0, 10);
            if ((int)randomTheme > 10) { randomTheme = QuizData.Theme.TIER_11; }//bug fix

            bool alreadyInTheArray = false;
            // The loop bound comes from TweetRandomThemeList but indexes both lists, so the two
            // lists must be the same length, and both must hold at least that many
            // entries.
            for (int j = 0; j < TweetRandomThemeList.Length; j++)//check were not tweeting this category already
            {
                // A pair is a duplicate only if both category and theme match in the same slot.
                // For example, category 3 with theme 2 and category 3 with theme 4 can both be
                // kept.
                if (TweetRandomCategoryList[j] == randomCategory && TweetRandomThemeList[j] == randomTheme)
                {
                    alreadyInTheArray = true;
                }
            }

            if (alreadyInTheArray == false)
            {
                // Writes at the shared counter index, so slot i of each list forms one pair, and
                // the counter moves only on a new pair.
                TweetRandomCategoryList[TweetRandomCounter] = randomCategory;
                TweetRandomThemeList[TweetRandomCounter] = randomTheme;
                TweetRandomCounter++;
            }
        }
        // Called after filling finishes, so the chosen pair comes from the freshly built lists.
        TwitterBotSetupCatTheme();
    }
    private void TwitterBotSetupCatTheme()
    {
        // tweetAmount indexes both lists directly. It must be from 0 to Length - 1, or the read
        // throws IndexOutOfRangeException.
        tweetCategory = TweetRandomCategoryList[tweetAmount];
        tweetTheme = TweetRandomThemeList[tweetAmount];
    }
}
