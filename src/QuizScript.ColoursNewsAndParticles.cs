/*
 * Adds theme colours, immediate-mode GUI helpers, a news feed, delayed particle effects, sign-in
 * start-up and title unlocking to the quiz script, all through static fields shared with its other
 * parts. SetColours copies one palette row into the colour fields that the drawing code and the
 * particle tinting read. AddActionSystem records an item in othernewsarray and passes it on to
 * AddActionToNews for mainnewsarray, and both arrays are kept newest first. IsNewsAvailable and
 * SetNewsTimestamps compare those arrays against the saved seen-timestamps. AddParticles queues
 * effects with a delay, and ProcessParticles counts the delays down and spawns the effects once
 * they run out.
 */
using UnityEngine;
using System.Collections.Generic;
using Prime31;

public partial class QuizScript : MonoBehaviour
{
    public static void SetColours()
    {
        // Columns 0 to 6 of row currentColour are copied, so colourArray needs at least seven
        // columns. Call this again after currentColour changes, or the drawing keeps the old
        // palette.
        colourLevel1 = colourArray[currentColour, 0];
        colourLevel2 = colourArray[currentColour, 1];
        colourLevel3 = colourArray[currentColour, 2];
        colourLevel4 = colourArray[currentColour, 3];
        colourLevel5 = colourArray[currentColour, 4];
        colourLevelHighlight = colourArray[currentColour, 5];
        colourNewsHighlight = colourArray[currentColour, 6];
    }

    void DrawButtonScale(float posX, float posY, float buttonWidth, float buttonHeight, int button)
    {
        DrawButtonScaleStyle(posX, posY, buttonWidth, buttonHeight, button, menuQuestionbar11Style);
    }

    void DrawButtonScaleStyle(float posX, float posY, float buttonWidth, float buttonHeight, int button, GUIStyle style)
    {
        // The rect is centred on (Screen.width * posX + offsetsPosX[button], Screen.height *
        // posY), and both sides are multiplied by buttonScaleTimer[button]. For example, with
        // width 1000, posX 0.5, buttonWidth 200 and a scale of 1.1, the rect is 220 wide and its
        // left edge sits at 390 plus the offset.
        GUI.Label(new Rect(Screen.width * posX - buttonWidth * buttonScaleTimer[button] / 2 + offsetsPosX[button], Screen.height * posY - buttonHeight * buttonScaleTimer[button] / 2, buttonWidth * buttonScaleTimer[button], buttonHeight * buttonScaleTimer[button]), string.Empty, style);
    }

    void DrawButtonText(float posX, float posY, float buttonWidth, float buttonHeight, int button, string text)
    {
        // Same centring as DrawButtonScaleStyle but without the scale factor, so the text stays
        // full size while the background behind it grows or shrinks.
        GUI.Label(new Rect(Screen.width * posX - buttonWidth / 2 + offsetsPosX[button], Screen.height * posY - buttonHeight / 2, buttonWidth, buttonHeight), text, questionButtonInvisStyle);
    }

    bool ButtonPressedAndInstantScale(float posX, float posY, float buttonWidth, float buttonHeight, int button)//if use default argument then uint complains
    {
        // Passing true makes DoButtonScaleSetup start the press animation in its instant mode;
        // button is the index into the scale and offset arrays.
        return ButtonPressedMain (posX, posY, buttonWidth, buttonHeight, button, true);
    }

    bool ButtonPressed(float posX, float posY, float buttonWidth, float buttonHeight)
    {
        // A scale index of 0 means no scale animation is set up on click, so buttons that use
        // index 0 never animate through this path.
        return ButtonPressedMain (posX, posY, buttonWidth, buttonHeight, 0, false);
    }



    bool ButtonPressedMain(float posX, float posY, float buttonWidth, float buttonHeight, int scale, bool instant)
    {
        // The clickable rect is centred on the unscaled size and ignores offsetsPosX, so it can
        // differ from where DrawButtonScale drew the button while that button is animating or
        // offset.
        if (GUI.Button(new Rect(Screen.width * posX - buttonWidth / 2, Screen.height * posY - buttonHeight / 2, buttonWidth, buttonHeight), string.Empty, questionButtonInvisStyle))
        {
            // Zero is the "no animation" value, which is why the index-0 button can't be animated
            // through here.
            if (scale != 0)
            {
                DoButtonScaleSetup(scale, instant);
            }

            return true;
        }

        return false;
    }

    /// <summary>
    /// Outside the intro it sits a further 10% of the screen lower to clear the menu graphics.
    /// </summary>
    void DisplayMultiplayerChallengeStatus(bool intro)
    {
        // Sizes are fractions of the screen so the layout scales with resolution: the challenge
        // panel is 67% of the width, the reward panel 27%, and both are 15% of the height.
        float panelHeight = Screen.height * 0.15f;
        float challengePanelWidth = Screen.width * 0.67f;
        float rewardPanelWidth = Screen.width * 0.27f;
        float labelHeight = Screen.height * 0.15f; 
        float challengeExtraYOffsetForMenuGraphics = 0;
        
        // With no challenge, nothing is drawn and the shared style is left untouched.
        if (!HasAChallange())
            return;

        if(!intro)
           challengeExtraYOffsetForMenuGraphics = Screen.height * 0.1f;
        
        if (!HasChallengeBeenFinished())
        {
            // The panel backgrounds are tinted with colourLevel4. GUI.color is set back to
            // colourNormal before the text so the labels aren't tinted too.
            GUI.color = colourLevel4;
            // These writes change the shared questionButtonInvisStyle, so the font size and
            // centring carry over to any later draw that uses that style.
            questionButtonInvisStyle.fontSize = fontSize3;
            GUI.Label(new Rect(Screen.width * 0.36f + offsetsPosX[3] - challengePanelWidth / 2, Screen.height * 0.56f - panelHeight / 2 + offsetsPosY[1] + challengeExtraYOffsetForMenuGraphics, challengePanelWidth, panelHeight), string.Empty, menuQuestionbar11Style);
            GUI.Label(new Rect(Screen.width * 0.84f + offsetsPosX[3] - rewardPanelWidth / 2, Screen.height * 0.56f - (panelHeight / 2) + offsetsPosY[1] + challengeExtraYOffsetForMenuGraphics, rewardPanelWidth, panelHeight), string.Empty, menuQuestionbar11Style);
            GUI.color = colourNormal;
            questionButtonInvisStyle.alignment = TextAnchor.MiddleCenter;
            GUI.Label(new Rect(Screen.width * 0.36f + offsetsPosX[3] - challengePanelWidth / 2, Screen.height * 0.56f - (labelHeight / 2) + offsetsPosY[1] + challengeExtraYOffsetForMenuGraphics, challengePanelWidth, labelHeight), QuizLanguage.localisedTextArray[1110, (int)QuizLanguage.languageUsed] + "\n" + ShowChallengeDescription(), questionButtonInvisStyle); //informatiionyou.
            // The reward panel shows progress as the current score over CurrentChallenge.limit,
            // for example "3 / 10".
            GUI.Label(new Rect(Screen.width * 0.84f + offsetsPosX[3] - rewardPanelWidth / 2, Screen.height * 0.56f - (labelHeight / 2) + offsetsPosY[1] + challengeExtraYOffsetForMenuGraphics, rewardPanelWidth, labelHeight), QuizLanguage.localisedTextArray[915, (int)QuizLanguage.languageUsed] + "\n\n" + GetCurrentChallengeScore() + " / " + CurrentChallenge.limit, questionButtonInvisStyle);
        }
        else
        {
            GUI.color = colourGreenButton;
            questionButtonInvisStyle.fontSize = fontSize3;

            // Once the challenge is finished, the green panels pulse with newsButtonTimer2, while
            // the intro screen holds them at full size (factor 1).
            float temptimer = newsButtonTimer2;

            if (intro)
                temptimer = 1;

            // Only the backgrounds are scaled by temptimer; the text labels below keep the fixed
            // size.
            GUI.Label(new Rect(Screen.width * 0.36f + offsetsPosX[3] - challengePanelWidth * temptimer / 2, Screen.height * 0.56f - panelHeight * temptimer / 2 + offsetsPosY[1] + challengeExtraYOffsetForMenuGraphics, challengePanelWidth * temptimer, panelHeight * temptimer), string.Empty, menuQuestionbar11Style);
            GUI.Label(new Rect(Screen.width * 0.84f + offsetsPosX[3] - rewardPanelWidth * temptimer / 2, Screen.height* 0.56f - panelHeight * temptimer / 2 + offsetsPosY[1] + challengeExtraYOffsetForMenuGraphics, rewardPanelWidth * temptimer, panelHeight * temptimer), string.Empty, menuQuestionbar11Style);
            GUI.color = colourNormal;
            questionButtonInvisStyle.alignment = TextAnchor.MiddleCenter;
            // The intro and the later screen differ only in the second text line of the challenge
            // panel; the reward text is the same in both.
            if (intro)
            {
                GUI.Label(new Rect(Screen.width * 0.36f + offsetsPosX[3] - challengePanelWidth / 2, Screen.height * 0.56f - labelHeight / 2 + offsetsPosY[1] + challengeExtraYOffsetForMenuGraphics, challengePanelWidth, labelHeight), QuizLanguage.localisedTextArray[1110, (int)QuizLanguage.languageUsed] + "\n" + QuizLanguage.localisedTextArray[684, (int)QuizLanguage.languageUsed], questionButtonInvisStyle); //sucessfulchallenors
                GUI.Label(new Rect(Screen.width * 0.84f + offsetsPosX[3] - rewardPanelWidth / 2, Screen.height* 0.56f - (labelHeight / 2) + offsetsPosY[1] + challengeExtraYOffsetForMenuGraphics, rewardPanelWidth, labelHeight), QuizLanguage.localisedTextArray[767, (int)QuizLanguage.languageUsed] + "\n" + CurrentChallenge.reward, questionButtonInvisStyle); //reward
            }
            else
            {
                GUI.Label(new Rect(Screen.width * 0.36f + offsetsPosX[3] - challengePanelWidth / 2, Screen.height * 0.56f - labelHeight / 2 + offsetsPosY[1] + challengeExtraYOffsetForMenuGraphics, challengePanelWidth, labelHeight), QuizLanguage.localisedTextArray[1110, (int)QuizLanguage.languageUsed] + "\n" + QuizLanguage.localisedTextArray[1111, (int)QuizLanguage.languageUsed] , questionButtonInvisStyle); //sucessfulchallenors
                GUI.Label(new Rect(Screen.width * 0.84f + offsetsPosX[3] - rewardPanelWidth / 2, Screen.height* 0.56f - (labelHeight / 2) + offsetsPosY[1] + challengeExtraYOffsetForMenuGraphics, rewardPanelWidth, labelHeight), QuizLanguage.localisedTextArray[767, (int)QuizLanguage.languageUsed] + "\n" + CurrentChallenge.reward, questionButtonInvisStyle); //reward
            }
        }

      
    }

    public static void AddActionSystem(LastActionType lastaction, int data, double timestamp, string name, string desc, int iconToUse)
    {
        // An item whose desc already appears anywhere in othernewsarray counts as a duplicate, and
        // then neither news array is changed.
        bool wefoundone = false;
        
        for (int j = 0; j < othernewsarray.Length; j++) //go through pulled my-news array
        {
            if (desc == othernewsarray[j].desc)
            {
                wefoundone = true;
            }
        }

        if (wefoundone == false)
        {
            // Moving each entry down one place drops the last entry, so the array stays at its
            // fixed length. Only five fields are moved here, while the sort below swaps seven.
            for (int k = othernewsarray.Length - 1; k > 0; k--) // shift list
            {
                othernewsarray[k].lastAction = othernewsarray[k - 1].lastAction;
                othernewsarray[k].lastActionData = othernewsarray[k - 1].lastActionData;
                othernewsarray[k].name = othernewsarray[k - 1].name;
                othernewsarray[k].desc = othernewsarray[k - 1].desc;
                othernewsarray[k].timestamp = othernewsarray[k - 1].timestamp;
        
            }
            // The new item goes in at index 0 and the sort then moves it to its place by
            // timestamp.
            othernewsarray[0].lastAction = lastaction;
            othernewsarray[0].lastActionData = data;

            othernewsarray[0].name = name;
            othernewsarray[0].desc = desc;
            othernewsarray[0].timestamp = timestamp;
        
            // A full bubble sort: Length passes of adjacent swaps put the largest timestamp first.
            // For example, [50, 90, 70] becomes [90, 70, 50]. The fields are swapped one at a time
            // through the shared tempnewsStruct.
            for (int k = 0; k < othernewsarray.Length; k++) // sort new news list again in date order decending
            {
                for (int j = 0; j < othernewsarray.Length - 1; j++)
                {
                    if (othernewsarray[j + 1].timestamp > othernewsarray[j].timestamp)
                    {
                        tempnewsStruct.badge = othernewsarray[j].badge;
                        tempnewsStruct.desc = othernewsarray[j].desc;
                        tempnewsStruct.lastAction = othernewsarray[j].lastAction;
                        tempnewsStruct.lastActionData = othernewsarray[j].lastActionData;
                        tempnewsStruct.lastactionType = othernewsarray[j].lastactionType;
                        tempnewsStruct.name = othernewsarray[j].name;
                        tempnewsStruct.timestamp = othernewsarray[j].timestamp;

                        othernewsarray[j].badge = othernewsarray[j + 1].badge;
                        othernewsarray[j].desc = othernewsarray[j + 1].desc;
                        othernewsarray[j].lastAction = othernewsarray[j + 1].lastAction;
                        othernewsarray[j].lastActionData = othernewsarray[j + 1].lastActionData;
                        othernewsarray[j].lastactionType = othernewsarray[j + 1].lastactionType;
                        othernewsarray[j].name = othernewsarray[j + 1].name;
                        othernewsarray[j].timestamp = othernewsarray[j + 1].timestamp;

                        othernewsarray[j + 1].badge = tempnewsStruct.badge;
                        othernewsarray[j + 1].desc = tempnewsStruct.desc;
                        othernewsarray[j + 1].lastAction = tempnewsStruct.lastAction;
                        othernewsarray[j + 1].lastActionData = tempnewsStruct.lastActionData;
                        othernewsarray[j + 1].lastactionType = tempnewsStruct.lastactionType;
                        othernewsarray[j + 1].name = tempnewsStruct.name;
                        othernewsarray[j + 1].timestamp = tempnewsStruct.timestamp;
                    }
                }
            }
            // Badges.MAX is passed as the badge for system items, and the item reaches
            // mainnewsarray only when it was new here.
            AddActionToNews(name, lastaction, data, timestamp, desc, Badges.MAX, iconToUse);
        }

    }

    public static void AddActionToNews(string name, LastActionType lastaction, int data, double timestamp, string desc, Badges badgeused, int systemGraphic )
    {
        //sort by timestamp.
        //go from first unsorted to end
        //if that item is less than current one it is bumped up the tree
        //keep going
        for (int j = mainnewsarray.Length - 1; j > 0; j--) // shift list
        {

            mainnewsarray[j].badge = mainnewsarray[j - 1].badge;
            mainnewsarray[j].desc = mainnewsarray[j - 1].desc;
            mainnewsarray[j].lastAction = mainnewsarray[j - 1].lastAction;
            mainnewsarray[j].lastActionData = mainnewsarray[j - 1].lastActionData;
            mainnewsarray[j].lastactionType = mainnewsarray[j - 1].lastactionType;
            mainnewsarray[j].name = mainnewsarray[j - 1].name;
            mainnewsarray[j].timestamp = mainnewsarray[j - 1].timestamp;
        }
        mainnewsarray[0].badge = badgeused;
        mainnewsarray[0].desc = desc;
        mainnewsarray[0].lastAction = lastaction;
        mainnewsarray[0].lastActionData = data;

        mainnewsarray[0].name = name;
        mainnewsarray[0].timestamp = timestamp;
        
        // mainNewsCounter stops at Length - 1: with 20 slots it counts up to 19 and then stays
        // there.
        mainNewsCounter++;
        if (mainNewsCounter > mainnewsarray.Length - 1)
            mainNewsCounter = mainnewsarray.Length - 1;

        // The same descending bubble sort as in AddActionSystem, so an item with an older
        // timestamp sinks below newer ones and index 0 always holds the newest.
        for (int k = 0; k < mainnewsarray.Length; k++) // sort new news list again in date order decending
        {
            for (int j = 0; j < mainnewsarray.Length - 1; j++)
            {
                if (mainnewsarray[j + 1].timestamp > mainnewsarray[j].timestamp)
                {
                    tempnewsStruct.badge = mainnewsarray[j].badge;
                    tempnewsStruct.desc = mainnewsarray[j].desc;
                    tempnewsStruct.lastAction = mainnewsarray[j].lastAction;
                    tempnewsStruct.lastActionData = mainnewsarray[j].lastActionData;
                    tempnewsStruct.lastactionType = mainnewsarray[j].lastactionType;
                    tempnewsStruct.name = mainnewsarray[j].name;
                    tempnewsStruct.timestamp = mainnewsarray[j].timestamp;

                    mainnewsarray[j].badge = mainnewsarray[j + 1].badge;
                    mainnewsarray[j].desc = mainnewsarray[j + 1].desc;
                    mainnewsarray[j].lastAction = mainnewsarray[j + 1].lastAction;
                    mainnewsarray[j].lastActionData = mainnewsarray[j + 1].lastActionData;
                    mainnewsarray[j].lastactionType = mainnewsarray[j + 1].lastactionType;
                    mainnewsarray[j].name = mainnewsarray[j + 1].name;
                    mainnewsarray[j].timestamp = mainnewsarray[j + 1].timestamp;

                    mainnewsarray[j + 1].badge = tempnewsStruct.badge;
                    mainnewsarray[j + 1].desc = tempnewsStruct.desc;
                    mainnewsarray[j + 1].lastAction = tempnewsStruct.lastAction;
                    mainnewsarray[j + 1].lastActionData = tempnewsStruct.lastActionData;
                    mainnewsarray[j + 1].lastactionType = tempnewsStruct.lastactionType;
                    mainnewsarray[j + 1].name = tempnewsStruct.name;
                    mainnewsarray[j + 1].timestamp = tempnewsStruct.timestamp;
                }
            }
        }
    }

    /// <summary>
    /// Copies the news items in use, in their order, into tempmainnewsarray; currentNewsCounter
    /// counts them.
    /// </summary>
    public static void GetAllCurrentNewsItems()
    {
        // tempmainnewsarray is written from index 0 with no bounds check, so it must be at least
        // as long as mainnewsarray can fill.
        currentNewsCounter = 0;
        for (int i = 0; i < mainnewsarray.Length; i++)
        {
            // Entries whose lastAction is NONE are empty slots, so they are skipped and the items
            // kept stay in their sorted order.
            if (mainnewsarray[i].lastAction != LastActionType.NONE)
            {
                tempmainnewsarray[currentNewsCounter] = mainnewsarray[i];
                currentNewsCounter++;
            }
        }
    }

    public static void ReplaceLocalPlayerNames()
    {
        for (int i = mainnewsarray.Length-1; i>=0; i--)
        {
            // Only the exact "LOCALPLAYER" marker is replaced. Because the replacement text
            // differs from the marker, calling this again leaves renamed entries alone.
            if(mainnewsarray[i].name == "LOCALPLAYER")
            {
                mainnewsarray[i].name = QuizProfile.LocalPlayerInfo.name + " (You)";
            }
        }
    }

    public static double GetCurrentTimeAsTimeStamp()
    {
        System.DateTime epochStart = new System.DateTime(1970, 1, 1, 8, 0, 0, System.DateTimeKind.Utc);
        // The number of seconds from epochStart to the current UTC time.
        double timestamp = (System.DateTime.UtcNow - epochStart).TotalSeconds; //long is a 64 bit signed (negative or positive)

        // The cast to long drops the fractional seconds, so 12.7 becomes 12, and the value is then
        // returned as a double to match the news timestamps.
        timestamp = (long)timestamp;
        return timestamp;
    }

    static void SetNewsTimestamps()
    {
        //only update if we have retrieved this news type
        //as each news type is seperated by ros 0 to 30 so if not
        //retrieved and we set the timestamps it will result incorrect results or news not showing up

        if (doneNewsMe)
        {
            // This assumes lastActionArray[0] is the newest of the player's own actions.
            playerdata.myNewsTimeStamp = lastActionArray[0].timeStamp;
            QuizLoadSave.SaveIndividualUnityPlayerPrefs("mynews");
        }

        if (doneNewsFriend)
        {
            // Friends' news isn't assumed to be sorted, so the largest timestamp is found by
            // scanning every entry, starting from 0.
            double tempstamp = 0;
            for (int i = 0; i < friendsnewsarray.Length; i++)
            {
                if (friendsnewsarray[i].timestamp > tempstamp)
                    tempstamp = friendsnewsarray[i].timestamp;
            }
            playerdata.friendsNewsTimeStamp = tempstamp;
            QuizLoadSave.SaveIndividualUnityPlayerPrefs("friendnews");
        }

        if (doneNewsSystem)
        {
            // othernewsarray is kept newest first by AddActionSystem, so index 0 holds its largest
            // timestamp.
            playerdata.otherNewsTimeStamp = othernewsarray[0].timestamp;
            QuizLoadSave.SaveIndividualUnityPlayerPrefs("othernews");

            playerdata.newsLastDailyChecked = todaysDailyPuzzle;
            playerdata.newsLastTierChecked = QuizData.Theme.TIER_11;
            // Besides the timestamp, the system branch also records todaysDailyPuzzle and TIER_11
            // as the last checked values and saves them.
            QuizLoadSave.SaveNewsOtherUpdates();
        }

        // The flags are cleared even for branches that didn't run, so each news type has to be
        // retrieved again before its seen-timestamp can move on.
        doneNewsMe = false;
        doneNewsFriend = false;
        doneNewsSystem = false;
    }
    static int IsNewsAvailable(newsType news)
    {
        // Counts the entries newer than the saved seen-timestamp; ANY adds the three counts
        // together. For example, with a saved stamp of 100 and entries at 120, 110 and 90, the
        // count is 2. Only indexes 0 to 9 are read, so each array needs at least ten entries. A
        // newsType not listed returns 0.
        int counter = 0;
        switch (news)
        {
            case newsType.ANY:
                for (int i = 0; i < 10; i++)
                {
                    if (lastActionArray[i].timeStamp > playerdata.myNewsTimeStamp)
                        counter++;
                }
                for (int i = 0; i < 10; i++)
                {
                    if (friendsnewsarray[i].timestamp > playerdata.friendsNewsTimeStamp)
                        counter++;
                }
                for (int i = 0; i < 10; i++)
                {
                    if (othernewsarray[i].timestamp > playerdata.otherNewsTimeStamp)
                        counter++;
                }
                break;
            case newsType.MY_NEWS:
                for (int i = 0; i < 10; i++)
                {
                    if (lastActionArray[i].timeStamp > playerdata.myNewsTimeStamp)
                        counter++;
                }
                break;
            case newsType.FRIENDS_NEWS:
                for (int i = 0; i < 10; i++)
                {
                    if (friendsnewsarray[i].timestamp > playerdata.friendsNewsTimeStamp)
                        counter++;
                }
                break;
            case newsType.OTHER_NEWS:
                for (int i = 0; i < 10; i++)
                {
                    if (othernewsarray[i].timestamp > playerdata.otherNewsTimeStamp)
                        counter++;
                }
                break;
        }
        return counter;
    }

    public static void ResetParticleInstance()
    {
        // Only the object that ProcessParticles most recently put in particleinstance is
        // destroyed; earlier spawns are not affected.
        Destroy(particleinstance);
    }


    void ProcessParticles()
    {
        for (int i = 0; i < Particlelist.Count; i++)//countdown particle delays and process them when needed
        {
            // The element is read, its delay is reduced and it is stored back. Because the list
            // element is written back, the change holds whether it is a struct or a class.
            tempparticle = Particlelist[i];
            tempparticle.delay -= Time.deltaTime;
            Particlelist[i] = tempparticle;
            if (Particlelist[i].delay <= 0)
            {
                float iproportion = 1f;
                // On a 320-pixel-wide screen the stored x offset is stretched by a further 7.5%,
                // on top of the width scaling already applied in AddParticles.
                if (Screen.width == 320)
                    iproportion = 1.075f;
                float xoffset = Particlelist[i].xoffset * iproportion;
                float yoffset = Particlelist[i].yoffset;
                float zoffset = Particlelist[i].zoffset;


                Vector3 objectPos = new Vector3(0f + xoffset, 0f + yoffset, 0f + zoffset);

                // Cleared first so that a type with no matching case leaves it null and skips the
                // placement block below.
                particleinstance = null;
                switch (Particlelist[i].type)
                {
                    case ParticleType.GroundAura:
                        particleinstance = CFX_SpawnSystem.GetNextObject(particleGroundAura);
                        break;
                    case ParticleType.Circularlightwall:
                        particleinstance = CFX_SpawnSystem.GetNextObject(particleCiclelightwall);
                        break;
                    case ParticleType.Pickupstar:
                        particleinstance = CFX_SpawnSystem.GetNextObject(particlePickupstar);
                        break;
                    case ParticleType.Rain:
                        particleinstance = CFX_SpawnSystem.GetNextObject(particleRain);
                        break;
                    case ParticleType.Firework:
                        particleinstance = CFX_SpawnSystem.GetNextObject(particleFirework);
                        // These colours are set on the shared fields, but the block below sets the
                        // start colour again for every instance it spawns, so the red applied here
                        // is replaced.
                        cred100 = new Color(0.9764706f, 0.7411765f, 0.73333335f, 1f);
                        cblue100 = new Color(0.8156863f, 0.8509804f, 1f, 1f);
                        cgreen100 = new Color(0.6392157f, 0.9137255f, 0.6431373f, 1f);
                        particleinstance.GetComponent<ParticleSystem>().startColor = cred100;

                        break;
                    case ParticleType.Leaves:
                        particleinstance = CFX_SpawnSystem.GetNextObject(particleLeaves);
                        particleinstance.GetComponent<ParticleSystem>().startColor = colourLevel2;
                        // leavesObject and ringObject keep references to these spawned objects so
                        // other code can reach them later.
                        leavesObject = particleinstance;
                        break;
                    case ParticleType.Snow:
                        particleinstance = CFX_SpawnSystem.GetNextObject(particleSnow);
                        break;
                    case ParticleType.Fireworknew:
                        particleinstance = CFX_SpawnSystem.GetNextObject(particleFireworknew);
                        break;
                    case ParticleType.MagicRing:
                        particleinstance = CFX_SpawnSystem.GetNextObject(particleMagicRing);                        
                        ringObject = particleinstance;
                        break;
                    case ParticleType.ShieldLeaves:
                        particleinstance = CFX_SpawnSystem.GetNextObject(particleShieldleaves);
                        break;
                    case ParticleType.ShieldLeavesRaw:
                        particleinstance = CFX_SpawnSystem.GetNextObject(particleShieldleavesRaw);
                        break;
                    case ParticleType.DoubleFirewall:
                        particleinstance = CFX_SpawnSystem.GetNextObject(particleDoubleFirewall);
                        break;
                    case ParticleType.HitPow:
                        particleinstance = CFX_SpawnSystem.GetNextObject(particleHitPow);
                        break;
                    case ParticleType.HitAirLight:
                        particleinstance = CFX_SpawnSystem.GetNextObject(particleHitAirLight);
                        break;
                    case ParticleType.ShieldRaysIntense:
                        particleinstance = CFX_SpawnSystem.GetNextObject(particleShieldRaysIntense);
                        break;
                    case ParticleType.VortexAirBlue:
                        particleinstance = CFX_SpawnSystem.GetNextObject(particleVortexAirBlue);
                        break;
                    case ParticleType.FireworkBm:
                        particleinstance = CFX_SpawnSystem.GetNextObject(particleFireworkB);
                        break;
                    case ParticleType.ResurrectionLightOval:
                        particleinstance = CFX_SpawnSystem.GetNextObject(particleResurrectionLightOval);
                        break;
                    case ParticleType.ResurrectionLightCircle:
                        particleinstance = CFX_SpawnSystem.GetNextObject(particleResurrectionLightCircle);
                        // The children are tinted too because each child has its own
                        // ParticleSystem; the block below then overrides them with colourLevel4.
                        if (particleinstance != null)
                        {
                            for (int ii = 0; ii < particleinstance.transform.childCount; ii++)
                            {
                                GameObject newChildObject = particleinstance.transform.GetChild(ii).gameObject;
                                newChildObject.GetComponent<ParticleSystem>().startColor = colourLevel2;
                            }
                            particleinstance.GetComponent<ParticleSystem>().startColor = colourLevel2;
                        }

                        break;
                    case ParticleType.MagicAuraA:
                        particleinstance = CFX_SpawnSystem.GetNextObject(particleMagicAuraA);
                        break;
                    case ParticleType.PowerAura:
                        particleinstance = CFX_SpawnSystem.GetNextObject(particlePowerAura);
                        break;
                }

                if (particleinstance != null)
                {
                    // The counter makes each spawned instance's name unique.
                    particleinstance.name = "particleinstance" + particleNameCounter;
                    particleNameCounter++;
                    // Parenting to the 3DGUICamera object before setting the position places the
                    // effect in that camera's view.
                    particleinstance.transform.parent = GameObject.Find("3DGUICamera").transform;
                    particleinstance.transform.position = objectPos;


                    // Alpha is forced to 1 so a translucent palette colour doesn't fade the
                    // effect. The root and each direct child get this start colour.
                    Color curToColor = colourLevel4;
                    curToColor.a = 1f;
                    for (int ii = 0; ii < particleinstance.transform.childCount; ii++)
                    {
                        GameObject newChildObject = particleinstance.transform.GetChild(ii).gameObject;
                        newChildObject.GetComponent<ParticleSystem>().startColor = curToColor;
                    }
                    particleinstance.GetComponent<ParticleSystem>().startColor = curToColor;
                }
            }
        }
        // Fired entries are removed in a second, backwards pass so that RemoveAt doesn't shift the
        // indexes still to be visited.
        for (int i = Particlelist.Count - 1; i >= 0; i--)
        {
            if (Particlelist[i].delay <= 0)
                Particlelist.RemoveAt(i);
        }
    }



    public static void AddParticles(ParticleType type, float xOffset, float yOffset, float zOffset)
    {
        // A delay of 0 makes the effect spawn on the next ProcessParticles call.
        AddParticles(type, xOffset, yOffset, zOffset, 0);
    }

    public static void AddParticles(ParticleType type, float xOffset, float yOffset, float zOffset, float delay)
    {
        // Known resolutions get a fixed multiplier for the x offset, and any other screen scales
        // by its aspect ratio relative to 0.6.
        if (Screen.width == 320 && Screen.height == 480)
        {
            xOffset *= 1.05f;
        }
        else if (Screen.width == 480 && Screen.height == 800)
        {
            xOffset *= 1f;
        }
        else if (Screen.width == 640 && Screen.height == 960)
        {
            xOffset *= 1.12f;
        }
        else if (Screen.width == 640 && Screen.height == 1136)
        {
            xOffset *= 0.94f;
        }
        else if (Screen.width == 750 && Screen.height == 1334)
        {
            xOffset *= 0.94f;
        }
        else if (Screen.width == 1080 && Screen.height == 1920)
        {
            xOffset *= 0.94f;
        }
        else if (Screen.width == 768 && Screen.height == 1024)
        {
            xOffset *= 1.25f;
        }
        else
        {
            // For example, 720 by 1280 has an aspect of 0.5625, and 0.5625 / 0.6 = 0.9375, so an x
            // offset of 2 becomes 1.875.
            float aspectRatio = (float)Screen.width / Screen.height;
            float standardsize = 0.6f;
            float scalefactor = aspectRatio / standardsize;
            xOffset = xOffset * scalefactor;
        }

        // The shared tempparticle is filled and then added; ProcessParticles counts down the delay
        // and spawns the effect.
        tempparticle.type = type;
        tempparticle.xoffset = xOffset;
        tempparticle.yoffset = yOffset;
        tempparticle.zoffset = zOffset;
        tempparticle.delay = delay;

        Particlelist.Add(tempparticle);
    }

    public static void DestroyStarObject()
    {
    }

    static void DoAuthenticateAttempt()
    {
        // The wanted state is set to ATTEMPT_AUTHENTICATE first; without a completed tutorial,
        // AUTHENTICATE_SUCCESS is requested straight after it.
        SetWantedQuizState(NewQuizState.ATTEMPT_AUTHENTICATE); //could run back into this state if we fail

        if (!HasTutorialBeenCompleted())
        {
                SetWantedQuizState(NewQuizState.AUTHENTICATE_SUCCESS);   
        }
     
        playerdata.authenticateInit = true;//do authenticate init
        // Both sign-in flags are cleared before PlayGameServices.authenticate() is called, so any
        // result that is read afterwards comes from this attempt.
        QuizProfile.UserFailedSignedIn = false;
        QuizProfile.UserSignedIn = false;


        PlayGameServices.authenticate();
        
        // newTimer is reset when the attempt starts.
        newTimer = 0;
    }

    public static void AddTitleUnlocked(QuizData.Titles title, bool addToNews)
    {
        // The title is appended without checking for duplicates, so calling this twice for one
        // title lists it twice.
        TitlesUnlocked.Add(title);

        if(addToNews)
        {
            AddTitleToNews(title);
        }
    }

    public static void GenerateTitlesUnlocked(bool addTitleToNews)
    {
        // The list is rebuilt from nothing on each call, so titles that are no longer earned in
        // the current language drop out of it.
        TitlesUnlocked = new List<QuizData.Titles>();

        // The initial title is always added first, whatever the progress.
        AddTitleUnlocked (QuizData.Titles.TITLE_INITIAL_TITLE, addTitleToNews);
        // A title is unlocked only when all 5 levels of a category's tier are completed in the
        // current language. Its value is category * QuizData.NUM_THEMES + tier + 1, so category 2
        // and tier 1 give title 42. The +1 skips the initial title, which is 0.
        for (int category = 0; category < QuizData.NUM_CATEGORIES; ++category)
        {
            for (int tier = 0; tier < QuizData.NUM_THEMES; ++tier)
            {
                bool tierCleared = true;
                // The scan stops at the first unfinished level; one gap is enough to leave the
                // tier locked.
                for (int level = 0; level < QuizData.NUM_PUZZLES; ++level)
                {
                    if (!QuizData.PuzzleCompleted[(int)QuizLanguage.languageUsed][category][tier][level])
                    {
                        tierCleared = false;
                        break;
                    }
                }
                if (tierCleared)
                {
                    QuizData.Titles title = (QuizData.Titles)(category * QuizData.NUM_THEMES + tier + 1);
                    AddTitleUnlocked (title, addTitleToNews);
                }
            }
        }
    }
}
