using UnityEngine;
using System.Collections.Generic;

//
// main Quiz script
// the menu pages: news, store, options, badge machine and profile, and the award banners
//

public partial class QuizScript : MonoBehaviour
{
	// how long an award banner stays up
	private const float AWARD_BANNER_TIME = 2.0f;
	// how long the badge machine's reel turns before it stops on the rolled badge
	private const float BADGE_ROLL_TIME = 2.0f;
	// rows of titles and badges on one page of the title and badge pages
	private const int TITLES_PER_PAGE = 12;
	private const int BADGES_PER_PAGE = 20;
	// a share of the badge the machine gave, under way: to Twitter or through the native share
	private static bool badgeShareTwitter;
	private static bool badgeShareNative;
	// coins for a video watched on the free coins page
	private const int STORE_VIDEO_COINS = 50;

	// the puzzle pack the pack description page shows
	private static QuizData.Theme storeTierShown = QuizData.Theme.TIER_2;

	private void DrawMenuScreen(bool drawUpdate)
	{
		switch (currentQuizState)
		{
		case NewQuizState.NEWS_PAGE:
			DrawHeadingAndBackButton("NEWS", NewQuizState.FRONT_PAGE, drawUpdate);
			DrawNewsPage(drawUpdate);
			break;
		case NewQuizState.STORE_PAGE:
		case NewQuizState.STORE_COINS:
		case NewQuizState.STORE_EXTRAS:
		case NewQuizState.STORE_FREE:
		case NewQuizState.STORE_FREE_WATCH_VIDEO_FOR_COINS:
		case NewQuizState.STORE_FREE_WATCH_VIDEO_FOR_COINS_SUCCESS:
		case NewQuizState.STORE_FREE_WATCH_VIDEO_FOR_COINS_FAIL:
		case NewQuizState.STORE_FREE_TAPJOY_OFFERWALL:
		case NewQuizState.STORE_FREE_TAPJOY_OFFERWALL_SUCCESS:
		case NewQuizState.STORE_FREE_TAPJOY_OFFERWALL_FAIL:
		case NewQuizState.STORE_FREE_SUPERSONIC_OFFERWALL:
		case NewQuizState.STORE_FREE_SUPERSONIC_OFFERWALL_SUCCESS:
		case NewQuizState.STORE_FREE_SUPERSONIC_OFFERWALL_FAIL:
		case NewQuizState.STORE_TIER:
		case NewQuizState.STORE_TIER_SHOWDESC:
		case NewQuizState.GET_COINS:
			DrawStorePages(drawUpdate);
			break;
		case NewQuizState.OPTIONS_PAGE:
		case NewQuizState.OPTIONS_FRIENDS:
		case NewQuizState.OPTIONS_FEEDBACK:
		case NewQuizState.OPTIONS_ABOUT:
		case NewQuizState.OPTIONS_ABOUT_CREDITS:
			DrawOptionsPages(drawUpdate);
			break;
		case NewQuizState.BADGE_MACHINE:
			DrawHeadingAndBackButton("BADGE MACHINE", NewQuizState.FRONT_PAGE, drawUpdate);
			DrawBadgeMachine(drawUpdate);
			break;
		case NewQuizState.BADGE_MACHINE_ROLL:
			DrawHeadingAndBackButton("BADGE MACHINE", NewQuizState.BADGE_MACHINE, drawUpdate);
			break;
		case NewQuizState.PROFILE_PAGE:
		case NewQuizState.PROFILE_TITLE:
		case NewQuizState.PROFILE_ACHIEVEMENTS:
		case NewQuizState.PROFILE_LEVEL:
		case NewQuizState.PROFILE_MULTILEVEL:
		case NewQuizState.PROFILE_AVATAR:
		case NewQuizState.PROFILE_COUNTRY:
			DrawProfilePages(drawUpdate);
			break;
		}
	}

	/// <summary>
	/// The news items, newest first, each with the time it happened. The page shows the player's own
	/// and the system news, so leaving it saves their read marks (SetNewsTimestamps on back).
	/// </summary>
	private void DrawNewsPage(bool drawUpdate)
	{
		GetAllCurrentNewsItems();
		doneNewsMe = true;
		doneNewsSystem = true;

		// timestamps count seconds from the start GetCurrentTimeAsTimeStamp uses
		System.DateTime epochStart = new System.DateTime(1970, 1, 1, 8, 0, 0, System.DateTimeKind.Utc);
		for (int i = 0; i < currentNewsCounter && i < 9; i++)
		{
			MenuLabel(MenuRow(1 + i % 3, 0.17f + i * 0.085f), tempmainnewsarray[i].name + ": " + tempmainnewsarray[i].desc + "\n" +
			          epochStart.AddSeconds(tempmainnewsarray[i].timestamp).ToString("yyyy-MM-dd HH:mm"), drawUpdate);
		}
	}

	/// <summary>
	/// The store and its pages: coins, puzzle packs (bought through QuizGeneralIAP, which unlocks
	/// nothing until the billing answers paid), extras and free coins.
	/// </summary>
	private void DrawStorePages(bool drawUpdate)
	{
		switch (currentQuizState)
		{
		case NewQuizState.STORE_PAGE:
			DrawHeadingAndBackButton("STORE", NewQuizState.FRONT_PAGE, drawUpdate);
			if (MenuButton(MenuRow(1, 0.25f), QuizLanguage.localisedTextArray[635, (int)QuizLanguage.languageUsed], drawUpdate))
			{
				SetWantedQuizState(NewQuizState.STORE_COINS);
			}
			else if (MenuButton(MenuRow(2, 0.4f), QuizLanguage.localisedTextArray[636, (int)QuizLanguage.languageUsed], drawUpdate))
			{
				SetWantedQuizState(NewQuizState.STORE_TIER);
			}
			else if (MenuButton(MenuRow(3, 0.55f), QuizLanguage.localisedTextArray[637, (int)QuizLanguage.languageUsed], drawUpdate))
			{
				SetWantedQuizState(NewQuizState.STORE_EXTRAS);
			}
			else if (MenuButton(MenuRow(4, 0.7f), QuizLanguage.localisedTextArray[639, (int)QuizLanguage.languageUsed], drawUpdate))
			{
				SetWantedQuizState(NewQuizState.STORE_FREE);
			}
			break;
		case NewQuizState.STORE_COINS:
			DrawHeadingAndBackButton("COINS", NewQuizState.STORE_PAGE, drawUpdate);
			MenuLabel(MenuRow(1, 0.25f), "COINS " + playerdata.coins, drawUpdate);
			break;
		case NewQuizState.STORE_EXTRAS:
			DrawHeadingAndBackButton("EXTRAS", NewQuizState.STORE_PAGE, drawUpdate);
			// an extra already bought shows as a line, one not bought as its buy button
			if (playerdata.xpBoostUnlocked)
			{
				MenuLabel(MenuRow(1, 0.25f), QuizLanguage.localisedTextArray[637, (int)QuizLanguage.languageUsed] + " (UNLOCKED)", drawUpdate);
			}
			else if (MenuButton(MenuRow(1, 0.25f), QuizLanguage.localisedTextArray[637, (int)QuizLanguage.languageUsed], drawUpdate))
			{
				QuizGeneralIAP.Buy(QuizGeneralIAP.purchaseType.XP_BOOST);
			}
			if (playerdata.dailysAllUnlocked)
			{
				MenuLabel(MenuRow(2, 0.4f), QuizLanguage.localisedTextArray[638, (int)QuizLanguage.languageUsed] + " (UNLOCKED)", drawUpdate);
			}
			else if (MenuButton(MenuRow(2, 0.4f), QuizLanguage.localisedTextArray[638, (int)QuizLanguage.languageUsed], drawUpdate))
			{
				QuizGeneralIAP.Buy(QuizGeneralIAP.purchaseType.DAILY_UNLOCK);
			}
			break;
		case NewQuizState.STORE_FREE:
			DrawHeadingAndBackButton("FREE COINS", NewQuizState.STORE_PAGE, drawUpdate);
			// a video for coins, and the two offer walls, each opened through its SDK
			if (MenuButton(MenuRow(1, 0.25f), "WATCH A VIDEO FOR COINS", drawUpdate))
			{
				QuizAds.SetupNewVCAd();
				SetWantedQuizState(NewQuizState.STORE_FREE_WATCH_VIDEO_FOR_COINS);
			}
			else if (MenuButton(MenuRow(2, 0.4f), "TAPJOY OFFERS", drawUpdate))
			{
				SetWantedQuizState(NewQuizState.STORE_FREE_TAPJOY_OFFERWALL);
			}
			else if (MenuButton(MenuRow(3, 0.55f), "SUPERSONIC OFFERS", drawUpdate))
			{
				SetWantedQuizState(NewQuizState.STORE_FREE_SUPERSONIC_OFFERWALL);
			}
			break;
		case NewQuizState.STORE_FREE_WATCH_VIDEO_FOR_COINS:
			DrawHeadingAndBackButton("FREE COINS", NewQuizState.STORE_FREE, drawUpdate);
			// the video's answer, once the page is in
			if (drawUpdate && wantedQuizState == currentQuizState)
			{
				if (QuizAds.DidVCAdSucceed())
				{
					QuizAds.ResetViewAdSuccess();
					GivePlayerCoins(STORE_VIDEO_COINS, "FOR THE VIDEO");
					SetWantedQuizState(NewQuizState.STORE_FREE_WATCH_VIDEO_FOR_COINS_SUCCESS);
				}
				else if (QuizAds.DidVCAdFail())
				{
					QuizAds.ResetViewAdFailed();
					SetWantedQuizState(NewQuizState.STORE_FREE_WATCH_VIDEO_FOR_COINS_FAIL);
				}
			}
			break;
		case NewQuizState.STORE_FREE_TAPJOY_OFFERWALL:
			DrawHeadingAndBackButton("FREE COINS", NewQuizState.STORE_FREE, drawUpdate);
			// the wall opens once the SDK has connected, unless it is switched off
			if (drawUpdate && wantedQuizState == currentQuizState)
			{
				if (ConnectedToTapjoy && !DISABLE_TAPJOY_OFFERWALL)
				{
					Tapjoy.TapjoyConnection.ShowOfferwall();
					SetWantedQuizState(NewQuizState.STORE_FREE_TAPJOY_OFFERWALL_SUCCESS);
				}
				else
				{
					SetWantedQuizState(NewQuizState.STORE_FREE_TAPJOY_OFFERWALL_FAIL);
				}
			}
			break;
		case NewQuizState.STORE_FREE_SUPERSONIC_OFFERWALL:
			DrawHeadingAndBackButton("FREE COINS", NewQuizState.STORE_FREE, drawUpdate);
			// the wall opens once the SDK has been initialised (StartLoop, after the tutorial)
			if (drawUpdate && wantedQuizState == currentQuizState)
			{
				if (QuizAds.HaveSupersonicAdsBeenInitialized())
				{
					SupersonicEvents.ShowOfferwall();
					SetWantedQuizState(NewQuizState.STORE_FREE_SUPERSONIC_OFFERWALL_SUCCESS);
				}
				else
				{
					SetWantedQuizState(NewQuizState.STORE_FREE_SUPERSONIC_OFFERWALL_FAIL);
				}
			}
			break;
		case NewQuizState.STORE_FREE_WATCH_VIDEO_FOR_COINS_SUCCESS:
			DrawHeadingAndBackButton("FREE COINS", NewQuizState.STORE_FREE, drawUpdate);
			MenuLabel(MenuRow(1, 0.25f), STORE_VIDEO_COINS + " COINS FOR THE VIDEO", drawUpdate);
			break;
		case NewQuizState.STORE_FREE_TAPJOY_OFFERWALL_SUCCESS:
		case NewQuizState.STORE_FREE_SUPERSONIC_OFFERWALL_SUCCESS:
			// the wall's offers pay through its listener when they are completed
			DrawHeadingAndBackButton("FREE COINS", NewQuizState.STORE_FREE, drawUpdate);
			MenuLabel(MenuRow(1, 0.25f), "OFFER WALL OPENED", drawUpdate);
			break;
		case NewQuizState.STORE_FREE_WATCH_VIDEO_FOR_COINS_FAIL:
		case NewQuizState.STORE_FREE_TAPJOY_OFFERWALL_FAIL:
		case NewQuizState.STORE_FREE_SUPERSONIC_OFFERWALL_FAIL:
			DrawHeadingAndBackButton("FREE COINS", NewQuizState.STORE_FREE, drawUpdate);
			MenuLabel(MenuRow(1, 0.25f), "NOT AVAILABLE NOW", drawUpdate);
			break;
		case NewQuizState.STORE_TIER:
			DrawHeadingAndBackButton("PUZZLE PACKS", NewQuizState.STORE_PAGE, drawUpdate);
			// packs 2 to 11 in slots 1 to 10; pack 1 comes with the game
			for (QuizData.Theme tier = QuizData.Theme.TIER_2; tier <= QuizData.Theme.TIER_11; tier++)
			{
				int slot = (int)tier;
				string packname = QuizLanguage.localisedTextArray[615 + (int)tier, (int)QuizLanguage.languageUsed];
				if (isTierUnlocked(tier))
				{
					MenuLabel(MenuRow(slot, 0.1f + slot * 0.075f), packname + " (UNLOCKED)", drawUpdate);
				}
				else if (!canTierBePurchased(tier))
				{
					MenuLabel(MenuRow(slot, 0.1f + slot * 0.075f), packname, drawUpdate);
				}
				else if (MenuButton(MenuRow(slot, 0.1f + slot * 0.075f), packname, drawUpdate))
				{
					storeTierShown = tier;
					SetWantedQuizState(NewQuizState.STORE_TIER_SHOWDESC);
				}
			}
			break;
		case NewQuizState.STORE_TIER_SHOWDESC:
			DrawHeadingAndBackButton(QuizLanguage.localisedTextArray[615 + (int)storeTierShown, (int)QuizLanguage.languageUsed], NewQuizState.STORE_TIER, drawUpdate);
			// the pack holds this tier's theme of every category
			string themes = string.Empty;
			for (int category = 0; category < QuizLanguage.ThemeStartIds.Length; category++)
			{
				themes += QuizLanguage.localisedTextArray[(int)QuizLanguage.ThemeStartIds[category] + (int)storeTierShown, (int)QuizLanguage.languageUsed] + "\n";
			}
			if (drawUpdate)
			{
				GUI.color = colourLevel4;
				GUI.Label(new Rect(Screen.width * 0.1f + offsetsPosX[1], Screen.height * 0.15f, Screen.width * 0.8f, Screen.height * 0.55f), string.Empty, menuQuestionbar11Style);
				GUI.color = colourNormal;
				questionButtonInvisStyle.fontSize = fontSize3;
				GUI.Label(new Rect(Screen.width * 0.1f + offsetsPosX[1], Screen.height * 0.15f, Screen.width * 0.8f, Screen.height * 0.55f), themes, questionButtonInvisStyle);
				ResetButtonStyle(questionButtonInvisStyle, questionButtonInvisStyleInitial);
			}
			if (MenuButton(MenuRow(2, 0.8f), "BUY", drawUpdate))
			{
				QuizGeneralIAP.Buy(QuizGeneralIAP.purchaseType.TIER_2 + ((int)storeTierShown - (int)QuizData.Theme.TIER_2));
			}
			break;
		case NewQuizState.GET_COINS:
			DrawHeadingAndBackButton("GET COINS", NewQuizState.FRONT_PAGE, drawUpdate);
			break;
		}
	}

	/// <summary>
	/// The options page and its pages: friends (the invite share), feedback, about and credits.
	/// </summary>
	private void DrawOptionsPages(bool drawUpdate)
	{
		switch (currentQuizState)
		{
		case NewQuizState.OPTIONS_PAGE:
			DrawHeadingAndBackButton("OPTIONS", NewQuizState.FRONT_PAGE, drawUpdate);
			if (MenuButton(MenuRow(1, 0.25f), QuizLanguage.localisedTextArray[642, (int)QuizLanguage.languageUsed], drawUpdate))
			{
				SetWantedQuizState(NewQuizState.OPTIONS_FRIENDS);
			}
			else if (MenuButton(MenuRow(2, 0.4f), QuizLanguage.localisedTextArray[645, (int)QuizLanguage.languageUsed], drawUpdate))
			{
				SetWantedQuizState(NewQuizState.OPTIONS_FEEDBACK);
			}
			else if (MenuButton(MenuRow(3, 0.55f), "ABOUT", drawUpdate))
			{
				SetWantedQuizState(NewQuizState.OPTIONS_ABOUT);
			}
			break;
		case NewQuizState.OPTIONS_FRIENDS:
			DrawHeadingAndBackButton("FRIENDS", NewQuizState.OPTIONS_PAGE, drawUpdate);
			if (MenuButton(MenuRow(1, 0.25f), QuizLanguage.localisedTextArray[642, (int)QuizLanguage.languageUsed], drawUpdate))
			{
				StartCoroutine(saveScreenshotToSDCard(ShareInviteFriend));
			}
			break;
		case NewQuizState.OPTIONS_FEEDBACK:
			DrawHeadingAndBackButton("FEEDBACK", NewQuizState.OPTIONS_PAGE, drawUpdate);
			if (MenuButton(MenuRow(1, 0.25f), QuizLanguage.localisedTextArray[645, (int)QuizLanguage.languageUsed], drawUpdate))
			{
				Prime31.EtceteraAndroid.showEmailComposer("feedback@quizgame.example", "Feedback", string.Empty, false);
			}
			break;
		case NewQuizState.OPTIONS_ABOUT:
			DrawHeadingAndBackButton("ABOUT", NewQuizState.OPTIONS_PAGE, drawUpdate);
			if (MenuButton(MenuRow(1, 0.25f), "CREDITS", drawUpdate))
			{
				SetWantedQuizState(NewQuizState.OPTIONS_ABOUT_CREDITS);
			}
			break;
		case NewQuizState.OPTIONS_ABOUT_CREDITS:
			DrawHeadingAndBackButton("CREDITS", NewQuizState.OPTIONS_ABOUT, drawUpdate);
			break;
		}
	}

	/// <summary>
	/// The machine's five rollers and, once a roll has stopped, the badge it gave; the roll bar
	/// below spends a token on a roll.
	/// </summary>
	private void DrawBadgeMachine(bool drawUpdate)
	{
		float size = Screen.width * 0.16f;
		if (drawUpdate)
		{
			DoBadgeMachineRoll();
			for (int i = 0; i < badgeMachineRollers.Length; i++)
			{
				DrawBadge(new Rect(Screen.width * (0.1f + i * 0.2f) - size / 2 + offsetsPosX[1 + i], Screen.height * 0.35f - size / 2, size, size), badgeMachineRollers[i]);
			}
			if (badgemachinestate == badgeMachineSubState.REWARD)
			{
				DrawBadge(new Rect(Screen.width * 0.5f - size + offsetsPosX[6], Screen.height * 0.55f - size, size * 2, size * 2), rewardbadge);
			}
			DoBadgeShare();
		}
		// the badge just given can be shared, to Twitter or through the native share; these
		// buttons sit on the roll bar's tap area, so they take their taps first
		if (badgemachinestate == badgeMachineSubState.REWARD && !badgeShareTwitter && !badgeShareNative)
		{
			if (MenuButton(MenuRow(7, 0.65f), "TWEET BADGE", drawUpdate))
			{
				if (!Prime31.TwitterCombo.isLoggedIn())
				{
					Prime31.TwitterCombo.showLoginDialog();
				}
				QuizTwitter.SetTwitterTextItems("I just unlocked " + BadgeTwitterHashtag[(int)rewardbadge % 1000] + " in " + ThisGamesHashtagRelease + "! iPhone " + ViralAddress_BadgeBrag_Link_TwitteriOS + " Android " + ViralAddress_BadgeBrag_Link_TwitterAndroid, string.Empty);
				PostedTwitterImage = false;
				TwitterPostFailed = false;
				badgeShareTwitter = true;
			}
			else if (canDoNativeShare() && MenuButton(MenuRow(7, 0.74f), "SHARE BADGE", drawUpdate))
			{
				postingFacebookImage = false;
				badgeShareNative = true;
			}
		}
		if (!drawUpdate)
		{
			DoBadgeMachineRollBar();
		}
	}

	/// <summary>
	/// Draws the share image of a badge share under way at the share size, until the tweet has
	/// gone out (or failed) or the native share has started; then the screen size is put back.
	/// </summary>
	private void DoBadgeShare()
	{
		if ((badgeShareTwitter && (PostedTwitterImage || TwitterPostFailed)) || (badgeShareNative && postingFacebookImage))
		{
			badgeShareTwitter = false;
			badgeShareNative = false;
			Screen.SetResolution(nativeResolutionx, nativeResolutiony, true);
		}
		else if (badgeShareTwitter)
		{
			ShowTwitterBadgeViralShare(440, 330);
		}
		else if (badgeShareNative)
		{
			Screen.SetResolution(440, 330, false);
			ShowNativeShareBadgeViralShare(440, 330);
		}
	}

	/// <summary>
	/// Turns the reel of a roll DoBadgeMachineRollBar started: the rollers step on, slower each
	/// time, until BADGE_ROLL_TIME has passed; then the last roller shows the rolled badge, the badge
	/// is given and the machine's pools are rebuilt without it.
	/// </summary>
	private static void DoBadgeMachineRoll()
	{
		if (badgemachinestate != badgeMachineSubState.ROLLING)
			return;

		badgeRollTimer += Time.deltaTime;
		badgeMachineTimer += Time.deltaTime;
		if (badgeRollTimer < BADGE_ROLL_TIME)
		{
			if (badgeMachineTimer > badgeMachineTimerLimit)
			{
				badgeMachineTimer = 0;
				badgeMachineTimerLimit += 0.01f;
				UpdateBadgeMachineIcons(rewardbadge, false);
			}
			return;
		}

		UpdateBadgeMachineIcons(rewardbadge, true);
		if (!doneGiveBadge)
		{
			doneGiveBadge = true;
			GivePlayerBadge(rewardbadge);
			GenerateBadgesGained();
			GenerateBadgesInMachine();
		}
		if (!doneBadgeBing)
		{
			doneBadgeBing = true;
			PlayBadgeRevealSound();
		}
		badgemachinestate = badgeMachineSubState.REWARD;
	}

	/// <summary>
	/// The profile and its pages: level and XP, title, badges, country, multiplayer levels and
	/// achievements.
	/// </summary>
	private void DrawProfilePages(bool drawUpdate)
	{
		float size = Screen.height * 0.06f;
		switch (currentQuizState)
		{
		case NewQuizState.PROFILE_PAGE:
			DrawHeadingAndBackButton("PROFILE", NewQuizState.FRONT_PAGE, drawUpdate);
			if (drawUpdate)
			{
				DrawBadge(new Rect(Screen.width * 0.15f - size / 2 + offsetsPosX[2], Screen.height * 0.17f - size / 2 + offsetsPosY[2], size, size), playerdata.badge);
				GUI.DrawTexture(new Rect(Screen.width * 0.85f - size / 2 + offsetsPosX[1], Screen.height * 0.27f - size / 2 + offsetsPosY[1], size, size), percentPics[GetCurrentXpCounter()]);
			}
			MenuLabel(MenuRow(2, 0.17f), QuizLanguage.localisedTextArray[(int)QuizLanguage.textId.TEXTID_TITLE_INITIAL_TITLE + (int)playerdata.title, (int)QuizLanguage.languageUsed], drawUpdate);
			MenuLabel(MenuRow(1, 0.27f), "LEVEL " + playerdata.level + "   XP " + playerdata.XP + " / " + QuizData.levelData[playerdata.level], drawUpdate);
			MenuLabel(MenuRow(1, 0.35f), "COINS " + playerdata.coins + "   BADGES " + badgesGained.Count, drawUpdate);
			if (MenuButton(MenuRow(3, 0.45f), QuizLanguage.localisedTextArray[643, (int)QuizLanguage.languageUsed], drawUpdate))
			{
				ResetNewsLevelGained();
				SetWantedQuizState(NewQuizState.PROFILE_LEVEL);
			}
			else if (MenuButton(MenuRow(3, 0.53f), "MULTIPLAYER LEVELS", drawUpdate))
			{
				SetWantedQuizState(NewQuizState.PROFILE_MULTILEVEL);
			}
			else if (MenuButton(MenuRow(4, 0.61f), QuizLanguage.localisedTextArray[641, (int)QuizLanguage.languageUsed], drawUpdate))
			{
				GenerateTitlesUnlocked(false);
				currentTitlePage = 0;
				SetWantedQuizState(NewQuizState.PROFILE_TITLE);
			}
			else if (MenuButton(MenuRow(4, 0.69f), "ACHIEVEMENTS", drawUpdate))
			{
				SetWantedQuizState(NewQuizState.PROFILE_ACHIEVEMENTS);
			}
			else if (MenuButton(MenuRow(5, 0.77f), QuizLanguage.localisedTextArray[640, (int)QuizLanguage.languageUsed], drawUpdate))
			{
				GenerateBadgesGained();
				currentBadgePage = 0;
				SetWantedQuizState(NewQuizState.PROFILE_AVATAR);
			}
			else if (MenuButton(MenuRow(5, 0.85f), "COUNTRY", drawUpdate))
			{
				SetWantedQuizState(NewQuizState.PROFILE_COUNTRY);
			}
			if (drawUpdate)
			{
				GUI.DrawTexture(new Rect(Screen.width * 0.15f - size / 2 + offsetsPosX[5], Screen.height * 0.85f - size / 2 + offsetsPosY[5], size, size), countryPics[(int)playerdata.country]);
			}
			// levels and titles new since the player last looked at them
			DrawNewsMarker(MenuRow(3, 0.45f), playerdata.newsLevelsGained, drawUpdate);
			DrawNewsMarker(MenuRow(4, 0.61f), GetNewsTitleCount(), drawUpdate);
			break;
		case NewQuizState.PROFILE_LEVEL:
			DrawHeadingAndBackButton("LEVEL", NewQuizState.PROFILE_PAGE, drawUpdate);
			if (drawUpdate)
			{
				GUI.DrawTexture(new Rect(Screen.width * 0.85f - size / 2 + offsetsPosX[2], Screen.height * 0.3f - size / 2, size, size), percentPics[GetCurrentXpCounter()]);
			}
			MenuLabel(MenuRow(1, 0.2f), "LEVEL " + playerdata.level, drawUpdate);
			MenuLabel(MenuRow(2, 0.3f), "XP " + playerdata.XP + " / " + QuizData.levelData[playerdata.level], drawUpdate);
			MenuLabel(MenuRow(3, 0.4f), "PUZZLES COMPLETED " + playerdata.numPuzzlesCompleted, drawUpdate);
			MenuLabel(MenuRow(4, 0.5f), "DAILY PUZZLES COMPLETED " + playerdata.numDailyPuzzlesCompleted, drawUpdate);
			break;
		case NewQuizState.PROFILE_MULTILEVEL:
			DrawHeadingAndBackButton("MULTIPLAYER LEVELS", NewQuizState.PROFILE_PAGE, drawUpdate);
			for (int category = 0; category < (int)QuizData.Category.MAX; category++)
			{
				MenuLabel(MenuRow(1 + category, 0.17f + category * 0.075f), QuizLanguage.localisedTextArray[(int)QuizLanguage.textId.TEXTID_CATEGORY_1 + category, (int)QuizLanguage.languageUsed] +
				          "   LEVEL " + QuizScriptNetworking.NetworkingGetCurrentLevel((QuizData.Category)category), drawUpdate);
			}
			break;
		case NewQuizState.PROFILE_ACHIEVEMENTS:
			DrawHeadingAndBackButton("ACHIEVEMENTS", NewQuizState.PROFILE_PAGE, drawUpdate);
			// each achievement with the steps the signed-in account has
			foreach (QuizAchivements.achivementType type in System.Enum.GetValues(typeof(QuizAchivements.achivementType)))
			{
				int row = (int)type;
				MenuLabel(MenuRow(1 + row, 0.2f + row * 0.1f), type.ToString().Replace('_', ' ').ToUpperInvariant() + "   " + QuizAchivements.GetAchivementSteps(type), drawUpdate);
			}
			break;
		case NewQuizState.PROFILE_TITLE:
			DrawHeadingAndBackButton("TITLE", NewQuizState.PROFILE_PAGE, drawUpdate);
			// the titles unlocked, a page at a time; the one in use is a line, the others buttons
			for (int i = 0; i < TITLES_PER_PAGE && currentTitlePage * TITLES_PER_PAGE + i < TitlesUnlocked.Count; i++)
			{
				QuizData.Titles title = TitlesUnlocked[currentTitlePage * TITLES_PER_PAGE + i];
				string titlename = QuizLanguage.localisedTextArray[(int)QuizLanguage.textId.TEXTID_TITLE_INITIAL_TITLE + (int)title, (int)QuizLanguage.languageUsed];
				if (title == playerdata.title)
				{
					MenuLabel(MenuRow(1 + i, 0.15f + i * 0.062f), titlename + " (IN USE)", drawUpdate);
				}
				else if (MenuButton(MenuRow(1 + i, 0.15f + i * 0.062f), titlename, drawUpdate))
				{
					playerdata.title = title;
					QuizLoadSave.SaveIndividualUnityPlayerPrefs("profile");
				}
			}
			if (currentTitlePage > 0 && MenuButton(new Rect(Screen.width * 0.05f + offsetsPosX[13], Screen.height * 0.9f, Screen.width * 0.2f, Screen.height * 0.07f), "<", drawUpdate))
			{
				currentTitlePage--;
			}
			else if ((currentTitlePage + 1) * TITLES_PER_PAGE < TitlesUnlocked.Count && MenuButton(new Rect(Screen.width * 0.75f + offsetsPosX[14], Screen.height * 0.9f, Screen.width * 0.2f, Screen.height * 0.07f), ">", drawUpdate))
			{
				currentTitlePage++;
			}
			break;
		case NewQuizState.PROFILE_AVATAR:
			DrawHeadingAndBackButton("BADGE", NewQuizState.PROFILE_PAGE, drawUpdate);
			// the badges owned of one set (normal, bronze, silver or gold), a page at a time;
			// tapping one makes it the player's badge
			if (MenuButton(MenuRow(1, 0.17f), badgeviewer.ToString(), drawUpdate))
			{
				// the set's new badges are marked until the player moves on from the set
				ClearBadgeNewsType(badgeviewer);
				badgeviewer = (BadgeSelected)(((int)badgeviewer + 1) % 4);
				SortOutDisplayBadges();
				currentBadgePage = 0;
			}
			DrawNewsMarker(MenuRow(1, 0.17f), GetNewsBadgeCountByType(badgeviewer), drawUpdate);
			float badgesize = Screen.width * 0.15f;
			for (int i = 0; i < BADGES_PER_PAGE && currentBadgePage * BADGES_PER_PAGE + i < badgesGainedShow.Count; i++)
			{
				Badges badge = badgesGainedShow[currentBadgePage * BADGES_PER_PAGE + i];
				Rect badgerect = new Rect(Screen.width * (0.1f + (i % 5) * 0.2f) - badgesize / 2 + offsetsPosX[2 + i], Screen.height * (0.3f + (i / 5) * 0.14f) - badgesize / 2, badgesize, badgesize);
				if (drawUpdate)
				{
					DrawBadge(badgerect, badge);
				}
				else if (GUI.Button(badgerect, string.Empty, questionButtonInvisStyle))
				{
					PlayMenuClickSound();
					playerdata.badge = badge;
					QuizLoadSave.SaveIndividualUnityPlayerPrefs("badge");
					Dictionary<string, string> articleParams = new Dictionary<string, string>();
					articleParams.Add("Badge", playerdata.badge.ToString());
					FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PLAY_Changed_Badge.ToString(), articleParams);
				}
			}
			if (currentBadgePage > 0 && MenuButton(new Rect(Screen.width * 0.05f + offsetsPosX[22], Screen.height * 0.9f, Screen.width * 0.2f, Screen.height * 0.07f), "<", drawUpdate))
			{
				currentBadgePage--;
			}
			else if ((currentBadgePage + 1) * BADGES_PER_PAGE < badgesGainedShow.Count && MenuButton(new Rect(Screen.width * 0.75f + offsetsPosX[23], Screen.height * 0.9f, Screen.width * 0.2f, Screen.height * 0.07f), ">", drawUpdate))
			{
				currentBadgePage++;
			}
			break;
		case NewQuizState.PROFILE_COUNTRY:
			DrawHeadingAndBackButton("COUNTRY", NewQuizState.PROFILE_PAGE, drawUpdate);
			// two columns of twelve; the player's country is a line, the others buttons
			for (int i = 0; i < (int)Country.MAX; i++)
			{
				Rect countryrect = new Rect(Screen.width * (0.03f + (i % 2) * 0.49f) + offsetsPosX[1 + i], Screen.height * (0.14f + (i / 2) * 0.066f), Screen.width * 0.45f, Screen.height * 0.058f);
				if (drawUpdate)
				{
					GUI.DrawTexture(new Rect(countryrect.x, countryrect.y, countryrect.height, countryrect.height), countryPics[i]);
				}
				if ((Country)i == playerdata.country)
				{
					MenuLabel(countryrect, ((Country)i).ToString() + " (IN USE)", drawUpdate);
				}
				else if (MenuButton(countryrect, ((Country)i).ToString(), drawUpdate))
				{
					SetPlayerCounty((Country)i);
					QuizLoadSave.SaveIndividualUnityPlayerPrefs("country");
					// the language in use stays with the chosen country
					doneLanguageSelect = true;
					playerdata.languageUsed = (int)QuizLanguage.languageUsed;
					QuizLoadSave.SaveIndividualUnityPlayerPrefs("languageSelect");
					QuizLoadSave.SaveIndividualUnityPlayerPrefs("profile");
				}
			}
			break;
		}
	}

	/// <summary>
	/// The banners ShowCoinsAward, ShowAchievementAward and ShowExtraUnlocked raise, drawn over any
	/// page; each clears once it has shown for AWARD_BANNER_TIME. DrawFrame calls this.
	/// </summary>
	private void DrawAwardBanners(bool drawUpdate)
	{
		if (!drawUpdate)
			return;

		if (doCoinsReward)
		{
			MenuLabel(new Rect(Screen.width * 0.1f, Screen.height * 0.76f, Screen.width * 0.8f, Screen.height * 0.07f), doCoinsRewardAmount + " COINS " + doCoinsRewardString, true);
			coinsRewardTimer += Time.deltaTime;
			if (coinsRewardTimer > AWARD_BANNER_TIME)
			{
				doCoinsReward = false;
				coinsRewardTimer = 0;
			}
		}
		if (doAchievementReward)
		{
			float size = Screen.height * 0.07f;
			MenuLabel(new Rect(Screen.width * 0.1f, Screen.height * 0.66f, Screen.width * 0.8f, size), doAchievementRewardString + " " + doAchievementRewardAmount + " COINS", true);
			DrawBadge(new Rect(Screen.width * 0.1f, Screen.height * 0.66f, size, size), doAchiveementBadge);
			achievementRewardTimer += Time.deltaTime;
			if (achievementRewardTimer > AWARD_BANNER_TIME)
			{
				doAchievementReward = false;
				achievementRewardTimer = 0;
			}
		}
		if (doExtrasReward)
		{
			MenuLabel(new Rect(Screen.width * 0.1f, Screen.height * 0.56f, Screen.width * 0.8f, Screen.height * 0.07f), "EXTRA UNLOCKED", true);
			extrasRewardTimer += Time.deltaTime;
			if (extrasRewardTimer > AWARD_BANNER_TIME)
			{
				doExtrasReward = false;
			}
		}
	}

	/// <summary>
	/// One row of a menu page, 0.8 of the screen wide and centred at height y, moved by the offsets
	/// slot SetupOffsets animates for it.
	/// </summary>
	private static Rect MenuRow(int slot, float y)
	{
		float width = Screen.width * 0.8f;
		float height = Screen.height * 0.07f;
		return new Rect(Screen.width * 0.5f - width / 2 + offsetsPosX[slot], Screen.height * y - height / 2 + offsetsPosY[slot], width, height);
	}

	/// <summary>
	/// A line of text on its bar, drawn on the drawing pass.
	/// </summary>
	private static void MenuLabel(Rect rect, string text, bool drawUpdate)
	{
		if (drawUpdate)
		{
			GUI.color = colourLevel4;
			GUI.Label(rect, string.Empty, menuQuestionbar11Style);
			GUI.color = colourNormal;
			questionButtonInvisStyle.fontSize = fontSize3;
			GUI.Label(rect, text, questionButtonInvisStyle);
			ResetButtonStyle(questionButtonInvisStyle, questionButtonInvisStyleInitial);
		}
	}

	/// <summary>
	/// A button on its bar: the bar is drawn on the drawing pass and the button with its text on the
	/// input pass, as ShowNotificationAsk places its buttons. True when tapped.
	/// </summary>
	private static bool MenuButton(Rect rect, string text, bool drawUpdate)
	{
		if (drawUpdate)
		{
			GUI.color = colourLevel4;
			GUI.Label(rect, string.Empty, menuQuestionbar11Style);
			GUI.color = colourNormal;
			return false;
		}
		questionButtonInvisStyle.fontSize = fontSize3;
		bool pressed = GUI.Button(rect, text, questionButtonInvisStyle);
		ResetButtonStyle(questionButtonInvisStyle, questionButtonInvisStyleInitial);
		if (pressed)
		{
			PlayMenuClickSound();
		}
		return pressed;
	}

	/// <summary>
	/// The count of new things behind a button, on the news highlight at the button's right end.
	/// </summary>
	private static void DrawNewsMarker(Rect rect, int count, bool drawUpdate)
	{
		if (!drawUpdate || count <= 0)
			return;
		Rect marker = new Rect(rect.x + rect.width - rect.height, rect.y, rect.height, rect.height);
		GUI.color = colourNewsHighlight;
		GUI.DrawTexture(marker, uiPics[28]);
		GUI.color = colourNormal;
		questionButtonInvisStyle.fontSize = fontSize3;
		GUI.Label(marker, count + "", questionButtonInvisStyle);
		ResetButtonStyle(questionButtonInvisStyle, questionButtonInvisStyleInitial);
	}

	/// <summary>
	/// A badge's picture in its set's colour. The pictures are in badge id order, and the bronze,
	/// silver and gold copies (id + 1000, 2000, 3000) share the picture of their id.
	/// </summary>
	private void DrawBadge(Rect rect, Badges badge)
	{
		SetBadgeColour(badge);
		GUI.DrawTexture(rect, badgePicsUsed[(int)badge % 1000]);
		GUI.color = colourNormal;
	}
}
