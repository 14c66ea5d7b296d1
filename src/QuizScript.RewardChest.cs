/*
 * Runs the end-of-game reward chest as a state machine on rewardState, moving at most one step per
 * call to DoRewardChest. A press in WAIT_FOR_PRESS, or a finished Twitter post in the twitterGacha
 * flow, leads to REVEAL_REWARD. That state plays a short animation and then rolls a weighted table
 * into bonusGiven. REWARD_BEFORE_GIVEN_OUT then grants instant bonuses once, guarded by
 * hasRewardBeenGiven, or offers a video ad whose result is handled by the REWARD_WAIT_FOR_AD
 * states. The timer fields rewardChestTimer, adrewardTimer and twitterWaitTimer are reset on
 * transitions so each countdown starts at zero, and after the switch the brag flags shrink the
 * screen for a share image and later restore it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public partial class QuizScript : MonoBehaviour
{
	/// <summary>
	/// tempButtonWidth1 is the side of the square number labels drawn over reward icons. With
	/// drawUpdate true the WAIT_FOR_PRESS panels are drawn; with it false the press-handling block
	/// runs. stage3time is the delay that rewardDisplayTimer must pass, and alwaysDo skips the
	/// whole display gate. isMultiplayer selects the multiplayer roll tables and a higher particle
	/// position. twitterGacha switches to the flow in which a Twitter post opens the chest instead
	/// of a plain press.
	/// </summary>
	private void DoRewardChest (float tempButtonWidth1, bool drawUpdate, float stage3time, bool alwaysDo, bool isMultiplayer, bool twitterGacha)
	{
		// In a multiplayer match or on the multiplayer rewards screen the whole chest moves up by
		// a tenth of the screen height, for example -192 px on a 1920 px tall screen. The Twitter
		// gacha keeps yoffset at 0 and uses its larger tempoffset instead.
		float yoffset = 0f;
		if (QuizScriptNetworking.DoingMultiplayerMatch () || currentQuizState == NewQuizState.MULTIPLAY_REWARDS) {
			if (!twitterGacha) {
				yoffset = -Screen.height * 0.1f;
			}
		}

		// The chest is shown once rewardDisplayTimer has passed stage3time, the tutorial is done,
		// and either no brag is in progress or the brag image has been posted. While a Facebook or
		// Twitter brag is pending and PostedTwitterImage is still false, nothing in the switch
		// runs, so the chest neither draws nor advances. Passing alwaysDo bypasses every one of
		// these conditions.
		if ((rewardDisplayTimer > stage3time && (((!doneFacebookBrag && !doneTwitterBrag) || PostedTwitterImage) && HasTutorialBeenCompleted ())) || alwaysDo) {
			// All bar sizes are fractions of the screen, so the layout keeps its proportions. On a
			// 1080x1920 screen generalbarWidth is 864 and generalbarHeight is 153.6. Every panel
			// centres itself with x = 0.5*width - w/2, which here gives 540 - 432 = 108.
			float generalbarHeight = Screen.height * 0.08f;
			float generalbarHeightMini = Screen.height * 0.06f;

			float generalbarHeight3 = Screen.height * 0.18f;
			float generalbarHeight3mini = Screen.height * 0.12f;

			float generalbarWidth = Screen.width * 0.8f;
			float generalbarWidthMini = Screen.width * 0.2f;
			float generalbarWidthMiniWide = Screen.width * 0.55f;
			float tempoffset;
			// This is the vertical shift shared by nearly every rect below. It is 6% of the height
			// normally and 18% for the Twitter gacha: 115.2 px and 345.6 px on a 1920 px tall
			// screen. The extra drop leaves room above the chest for the tweet prompt.
			tempoffset = Screen.height * 0.06f;
			if (twitterGacha) {
				tempoffset = Screen.height * 0.18f;
			}
			// The states used here form these paths. The normal path is WAIT_FOR_PRESS,
			// REVEAL_REWARD, then REWARD_BEFORE_GIVEN_OUT, then REWARD_HAS_BEEN_GIVEN or
			// REWARD_REMOVE_REWARDBOX. Video bonuses pass through the REWARD_WAIT_FOR_AD states.
			// Twitter goes through REWARD_TWITTER_WAIT and REWARD_WAIT_FOR_TWITTER_CALLBACK, or
			// ends in REWARD_TWITTER_FAILED.
			switch (rewardState) {
			case RewardState.WAIT_FOR_PRESS:
				// Drawing happens only on the draw pass and only after the tutorial. Input for
				// this state is handled separately in the block further down.
				if (drawUpdate && HasTutorialBeenCompleted ()) {
					questionButtonInvisStyle.fontSize = fontSize2;
					questionButtonInvisStyle.alignment = TextAnchor.MiddleCenter;
					questionButtonInvisStyle.padding.left = 0;
					GUI.color = colourTier1a;
					if (useNewColourScheme) {
						GUI.color = colourLevel4;
					}
					// The scale factor is buttonScaleTimer[1] * newsButtonTimer2. Subtracting half
					// of the scaled size keeps the panel centred while it grows. At a factor of
					// 0.5 on a 1080 px wide screen the width is 432 and x = 540 - 216 = 324; at a
					// factor of 1 it is the full 864-wide bar.
					GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidth * buttonScaleTimer [1] * newsButtonTimer2 / 2, Screen.height * 0.560f - generalbarHeight * buttonScaleTimer [1] * newsButtonTimer2 / 2 + tempoffset + yoffset, generalbarWidth * buttonScaleTimer [1] * newsButtonTimer2, generalbarHeight * buttonScaleTimer [1] * newsButtonTimer2), "", menuQuestionbar11Style);

					if (useNewColourScheme) {
						GUI.color = colourNormal;
					}
					GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidth * buttonScaleTimer [1] * newsButtonTimer2 / 2, Screen.height * 0.635f - generalbarHeight * buttonScaleTimer [1] * newsButtonTimer2 / 2 + tempoffset + yoffset, generalbarWidth * buttonScaleTimer [1] * newsButtonTimer2, generalbarHeight * buttonScaleTimer [1] * newsButtonTimer2), "", menuQuestionbar11Style);



					GUI.color = colourNormal;
					// The Twitter gacha shows a title and subtitle in the two panels, then a tweet
					// icon, an extra highlighted bar and its own localised prompt.
					if (twitterGacha) {
						questionButtonInvisStyle.alignment = TextAnchor.UpperCenter;
						questionButtonInvisStyle.font = QuizLanguage.fontBariolBold;
						GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidth / 2, Screen.height * 0.56f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidth, generalbarHeight), QuizLanguage.localisedTextArray [702, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
						questionButtonInvisStyle.font = QuizLanguage.fontBariol;
						questionButtonInvisStyle.fontSize = fontSize3;
						questionButtonInvisStyle.alignment = TextAnchor.LowerCenter;

						FadeText (1, true);
						GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidth / 2, Screen.height * 0.635f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidth, generalbarHeight), QuizLanguage.localisedTextArray [703, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);

						// questionButtonInvisStyle is a single shared style whose font, size,
						// alignment and padding are changed all through this method. Resetting it
						// from questionButtonInvisStyleInitial keeps those changes from leaking
						// into later labels.
						ResetButtonStyle (questionButtonInvisStyle, questionButtonInvisStyleInitial);						

						GUI.color = colourNormal;
						questionButtonInvisStyle.alignment = TextAnchor.MiddleLeft;
						float tweetIconsize = Screen.width * 0.1f;
						// Unlike the panels, the tweet icon adds tempoffset but not yoffset. This
						// makes no difference here, because yoffset is 0 whenever twitterGacha is
						// set.
						GUI.Label (new Rect (Screen.width * 0.5f - tweetIconsize / 2, Screen.height * 0.600f - tweetIconsize / 2 + tempoffset, tweetIconsize, tweetIconsize), uiPics [10]);
						float generalbarHeight5 = Screen.height * 0.12f;
						GUI.color = colourLevel4;
						// This bar and its label at 0.61 of the height use neither tempoffset nor
						// yoffset, so they stay at a fixed screen position.
						GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidth * buttonScaleTimer [1] / 2, Screen.height * 0.610f - generalbarHeight5 * buttonScaleTimer [1] / 2, generalbarWidth * buttonScaleTimer [1], generalbarHeight5 * buttonScaleTimer [1]), "", menuQuestionbar11Style);
						GUI.color = colourNormal;
						questionButtonInvisStyle.fontSize = fontSize3;
						questionButtonInvisStyle.alignment = TextAnchor.MiddleCenter;
						GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidth / 2, Screen.height * 0.610f - generalbarHeight5 / 2, generalbarWidth, generalbarHeight5), QuizLanguage.localisedTextArray [704, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
						// The SHARE row is drawn here on the draw pass. The same MenuButton row is
						// queried again in the input block, where its return value is treated as
						// the press.
						if (canDoNativeShare ()) {
							MenuButton (MenuRow (7, 0.93f), "SHARE", true);
						}
					} else {
						// The non-Twitter prompt puts a bold title in the upper panel and a faded
						// subtitle in the lower one, both unscaled.
						questionButtonInvisStyle.font = QuizLanguage.fontBariolBold;
						GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidth / 2, Screen.height * 0.56f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidth, generalbarHeight), QuizLanguage.localisedTextArray [705, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
						questionButtonInvisStyle.font = QuizLanguage.fontBariol;
						questionButtonInvisStyle.fontSize = fontSize3;
						GUI.color = colourNormal;
						FadeText (1, true);
						GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidth / 2, Screen.height * 0.635f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidth, generalbarHeight), QuizLanguage.localisedTextArray [706, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);

						ResetButtonStyle (questionButtonInvisStyle, questionButtonInvisStyleInitial);
					}


				}

				// Input is handled on the non-draw pass. A set Tweet_Button_1_Pressed or
				// Tweet_Button_3_Pressed flag also admits the block on a draw pass, but a
				// GUI.Button click or TWEET_AUTOBOT_IS_ACTIVE is still needed to act.
				if (!drawUpdate || (Tweet_Button_1_Pressed) || (Tweet_Button_3_Pressed)) {
					// The invisible hit area is one third of the screen tall and covers both
					// prompt panels. On 1080x1920 its top is 0.69*1920 - 633.6 + 115.2 = 806.4, so
					// it spans 806.4 to 1440. Both panel centres, at 1190.4 and 1334.4, fall
					// inside it.
					float generalbarHeight4 = Screen.height * 0.33f;

					if (!twitterGacha) {
						// Because of short-circuiting, an active autobot opens the chest without
						// drawing the button and without checking the tutorial. The button is
						// ignored while watchingvideoforbonusrewards is true.
						if (TWEET_AUTOBOT_IS_ACTIVE || (HasTutorialBeenCompleted () && (watchingvideoforbonusrewards == false) && GUI.Button (new Rect (Screen.width * 0.5f - generalbarWidth / 2, Screen.height * 0.69f - generalbarHeight4 + tempoffset + yoffset, generalbarWidth, generalbarHeight4), "", menuQuestionbar11Style))) {
							// The flag is cleared so it admits this block only once.
							Tweet_Button_1_Pressed = false;
							DoButtonScaleSetup (1, true);
							// Zeroing rewardChestTimer restarts the reveal animation from its
							// first frame.
							rewardState = RewardState.REVEAL_REWARD;
							rewardChestTimer = 0f;

							PlayBonusRevealSound ();
							StopFireworkSound ();
						}
					} else {
						// In the Twitter gacha the press starts the login-and-post sequence
						// instead of revealing the chest directly. The chest opens only once the
						// post succeeds.
						if (TWEET_AUTOBOT_IS_ACTIVE || GUI.Button (new Rect (Screen.width * 0.5f - generalbarWidth / 2, Screen.height * 0.69f - generalbarHeight4 + tempoffset + yoffset, generalbarWidth, generalbarHeight4), "", menuQuestionbar11Style)) {
							DoButtonScaleSetup (8, true);
							PlayMenuClickSound ();
							StopFireworkSound ();

							{
								bool doLogin = false;
								// The login state is refreshed from
								// Prime31.TwitterCombo.isLoggedIn just before deciding between
								// showing the login dialog and posting straight away.
								QuizTwitter.twitterLoggedIn = Prime31.TwitterCombo.isLoggedIn ();


								if (!QuizTwitter.twitterLoggedIn || doLogin) {


									// The state guard keeps the login dialog from being reopened
									// while a login is already awaited. The failure flag and the
									// timer are cleared so REWARD_TWITTER_WAIT judges only this
									// attempt.
									if (rewardState != RewardState.REWARD_TWITTER_WAIT) {
										QuizTwitter.twitterFailedLoggedIn = false;
										TwitterCanSignIn = true;
										twitterWaitTimer = 0;
										Prime31.TwitterCombo.showLoginDialog ();
										rewardState = RewardState.REWARD_TWITTER_WAIT;
										dopuzzlestate = dopuzzleSubtstate.SHOW_AWARD_SCREEN_POSTING_TWITTERLOGIN;
										Tweet_Button_3_Pressed = false;
										// This break leaves the whole rewardState switch. The
										// posting setup below is therefore skipped this pass, and
										// REWARD_TWITTER_WAIT takes over until the login succeeds,
										// fails or times out.
										break;
									}
								}

								{
									// When already logged in, the post is set up immediately.
									// REWARD_TWITTER_WAIT then waits for PostedTwitterImage,
									// success or failure.
									dopuzzlestate = dopuzzleSubtstate.SHOW_AWARD_SCREEN_POSTING;
									rewardState = RewardState.REWARD_TWITTER_WAIT;
									DoTwitterPostFinishPuzzleSetup ();
								}

								Tweet_Button_3_Pressed = false;
							}
						} else if (canDoNativeShare () && MenuButton (MenuRow (7, 0.93f), "SHARE", false)) {
							// the native share of the finished puzzle: the brag below posts it
							// through PostNativeShareFinishPuzzle
							StopFireworkSound ();
							// Setting doneFacebookBrag and clearing the posted and message flags
							// makes the gate at the top of the method hide the chest. It also lets
							// the brag block after the switch render and post the share image
							// until PostedTwitterImage is set again.
							doneFacebookBrag = true;
							doneTwitterBrag = false;
							PostedTwitterImage = false;
							donePostMessage = false;
						}
					}




				}
				break;
			// The reveal runs every pass. It animates the title up, the text down and the lower
			// panel open, then rolls the reward once the animation is complete.
			case RewardState.REVEAL_REWARD:

				questionButtonInvisStyle.fontSize = fontSize2;
				questionButtonInvisStyle.alignment = TextAnchor.MiddleCenter;
				questionButtonInvisStyle.padding.left = 0;
				// The timer grows four times faster than real time and is clamped at 1, so the
				// animation lasts about 0.25 s whatever the frame rate.
				rewardChestTimer += Time.deltaTime * 4;
				if (rewardChestTimer >= 1f) {
					rewardChestTimer = 1f;
				}



				// At rewardChestTimer = 1 on a 1080x1920 screen, the title rises 96 px and the
				// text drops 48.6 px. Both offsets grow linearly from 0.
				float titleRise = -Screen.height * 0.050000012f * rewardChestTimer;
				float textDrop = Screen.width * 0.045000017f * rewardChestTimer;
				// The lower panel opens from half height to full height. At a timer of 0.5 the
				// factor is 0.75, which gives 259.2 px of the 345.6 px generalbarHeight3 on a 1920
				// px tall screen.
				float scaletimeradd = 0.5f + rewardChestTimer * 0.50f;
				if (scaletimeradd > 1) {
					scaletimeradd = 1;
				}
				GUI.color = colourLevel4;
				GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidth / 2, Screen.height * 0.560f - generalbarHeight / 2 + titleRise + tempoffset + yoffset, generalbarWidth, generalbarHeight), "", menuQuestionbar11Style);

				GUI.color = colourNormal;
				GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidth / 2, Screen.height * 0.63f - generalbarHeight3 * scaletimeradd / 2 + tempoffset + yoffset, generalbarWidth, generalbarHeight3 * scaletimeradd), "", menuQuestionbar11Style);
				GUI.color = colourNormal;

				FadeText (1);
				questionButtonInvisStyle.font = QuizLanguage.fontBariolBold;
				GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidth / 2, Screen.height * 0.56f - generalbarHeight / 2 + titleRise + tempoffset + yoffset, generalbarWidth, generalbarHeight), QuizLanguage.localisedTextArray [705, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
				questionButtonInvisStyle.font = QuizLanguage.fontBariol;
				questionButtonInvisStyle.fontSize = fontSize3;
				FadeText (1, true);
				GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidth / 2, Screen.height * 0.635f - generalbarHeight3 / 2 + textDrop + tempoffset + yoffset, generalbarWidth, generalbarHeight3), QuizLanguage.localisedTextArray [706, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);

				// The roll sits behind the clamped timer and ends by leaving REVEAL_REWARD, so it
				// runs exactly once per reveal.
				if (rewardChestTimer >= 1) {

					// Random.Range with ints excludes the upper bound, so the roll is 0..99. Each
					// table's chances add up to 100, and the first entry whose running total of
					// chances exceeds the roll wins.
					int tempRoll = UnityEngine.Random.Range (0, 100);
					// rollTotal accumulates each entry's chance in turn, so every comparison below
					// is against a running total.
					float rollTotal = 0;

					// Outside the Twitter gacha, while playerdata.gachaRoll is 0, 1 or 2, the
					// reward comes from a fixed first-use table in order instead of a random roll.
					bool nobadges = (playerdata.gachaRoll <= 2) && (!twitterGacha);

					if (nobadges) {

						int tempgRoll = playerdata.gachaRoll;//0-3
						// With no internet reachability the offline first-use table is used. The
						// index is clamped to the last entry, so a table of 2 entries with
						// gachaRoll 2 gives index 1.
						if (Application.internetReachability == NetworkReachability.NotReachable) {
							if (tempgRoll >= bonusFirstUseTableOffline.Length) {
								tempgRoll = bonusFirstUseTableOffline.Length - 1;
							}
							bonusGiven = bonusFirstUseTableOffline [tempgRoll].bonusType;
						} else {
							if (tempgRoll >= bonusFirstUseTable.Length) {
								tempgRoll = bonusFirstUseTable.Length - 1;
							}

							bonusGiven = bonusFirstUseTable [tempgRoll].bonusType;
						}

						// The counter is saved under "gRoll" at once. The scripted sequence
						// therefore advances across sessions, and after the third scripted chest
						// nobadges becomes false.
						playerdata.gachaRoll++;
						QuizLoadSave.SaveIndividualUnityPlayerPrefs ("gRoll");
					} else if (twitterGacha) {
						// The Twitter gacha rolls on one of two tables, chosen by whether a
						// Twitter badge can still be awarded.
						if (IsTwitterBadgeAvailable ()) {
							for (int i = 0; i < bonusTwitterGachaTable.Length; i++) {
								// Worked example: with chances 40, 35 and 25 and a roll of 57, the
								// running totals are 40, which fails since 57 < 40 is false, then
								// 75, which passes. The second entry wins.
								if (tempRoll < (rollTotal += bonusTwitterGachaTable [i].chance)) {
									bonusGiven = bonusTwitterGachaTable [i].bonusType;
									break;
								}
							}
						} else {
							for (int i = 0; i < bonusTwitterGachaNoBadgeTable.Length; i++) {
								if (tempRoll < (rollTotal += bonusTwitterGachaNoBadgeTable [i].chance)) {
									bonusGiven = bonusTwitterGachaNoBadgeTable [i].bonusType;
									break;
								}
							}
						}				
					} else if (isMultiplayer) {
						// Multiplayer rolls on one of two tables, chosen by whether an ad is
						// available.
						if (QuizAds.isAdAvailable ()) {
							for (int i = 0; i < bonusPercentageMultiTable.Length; i++) {
								if (tempRoll < (rollTotal += bonusPercentageMultiTable [i].chance)) {
									bonusGiven = bonusPercentageMultiTable [i].bonusType;
									break;
								}
							}
						} else {
							for (int i = 0; i < bonusnoAdPercentageMultiTable.Length; i++) {
								if (tempRoll < (rollTotal += bonusnoAdPercentageMultiTable [i].chance)) {
									bonusGiven = bonusnoAdPercentageMultiTable [i].bonusType;
									break;
								}
							}
						}
					} else if (doingDailyPuzzles) {
						// The daily tables are walked in step by the same index i, bounded by
						// bonusDailyPercentageTable.Length. Ad availability is checked at each
						// entry, picking the ad table's chance or the no-ad table's chance.
						for (int i = 0; i < bonusDailyPercentageTable.Length; i++) {
							if (QuizAds.isAdAvailable ()) {
								if (tempRoll < (rollTotal += bonusDailyPercentageTable [i].chance)) {
									bonusGiven = bonusDailyPercentageTable [i].bonusType;
									break;
								}
							} else if (tempRoll < (rollTotal += bonusDailynoAdPercentageTable [i].chance)) {
								bonusGiven = bonusDailynoAdPercentageTable [i].bonusType;
								break;
							}
						}
					} else {
						// The normal-game tables follow the same in-step walk as the daily ones,
						// bounded by bonusNormalPercentageTable.Length.
						for (int i = 0; i < bonusNormalPercentageTable.Length; i++) {
							if (QuizAds.isAdAvailable ()) {
								if (tempRoll < (rollTotal += bonusNormalPercentageTable [i].chance)) {
									bonusGiven = bonusNormalPercentageTable [i].bonusType;
									break;
								}
							} else if (tempRoll < (rollTotal += bonusnoAdNormalPercentageTable [i].chance)) {
								bonusGiven = bonusnoAdNormalPercentageTable [i].bonusType;
								break;
							}
						}
					}



					// If no entry's running total exceeds the roll, bonusGiven keeps the value it
					// already held. The autobot overrides any roll with COINS_10.
					if (TWEET_AUTOBOT_IS_ACTIVE)
						bonusGiven = BonusType.COINS_10;

					// adrewardTimer is zeroed so the 5 s auto-advance in REWARD_BEFORE_GIVEN_OUT
					// starts fresh. BONUS_GIVEN_OUT is logged here at roll time, separately from
					// the BONUS_CLAIMED event logged when the reward is granted.
					adrewardTimer = 0;
					rewardState = RewardState.REWARD_BEFORE_GIVEN_OUT;

					Dictionary<string, string> tempo2 = new Dictionary<string, string> ();
					tempo2.Add ("Type", BonusTypeName (bonusGiven));
					FlurryEvents.FlurryLogEvents (FlurryEvents.flurryEventId.BONUS_GIVEN_OUT.ToString (), tempo2);


					// age raises the particle burst by 1.25 in multiplayer. The Twitter gacha
					// assigns it afterwards, so -1.3 wins for Twitter.
					float age = 0;
					if (isMultiplayer) {
						age = 1.25f;
					}

					if (twitterGacha) {
						age = -1.3f;
					}

					// These types start the particles at 2.7 and all others at 2.6. For example, a
					// multiplayer COINS_10 gives 2.6 + 1.25 = 3.85, and a Twitter TWITTER_BADGE
					// gives 2.7 - 1.3 = 1.4.
					if (bonusGiven == BonusType.BADGE_TOKEN_1 || bonusGiven == BonusType.BADGE_TOKEN_2 || bonusGiven == BonusType.BADGE_TOKEN_3 || bonusGiven == BonusType.NONE || bonusGiven == BonusType.MULTIPLAYER_POINTS_1 || bonusGiven == BonusType.TWITTER_BADGE
						|| bonusGiven == BonusType.XP_20
						) {
						AddParticles (ParticleType.Pickupstar, -2.1f, 2.7f + age, 0);
					} else {
						AddParticles (ParticleType.Pickupstar, -2.1f, 2.6f + age, 0);
					}
				}

				// The style is restored on every reveal pass, including the frames before the
				// roll.
				ResetButtonStyle (questionButtonInvisStyle, questionButtonInvisStyleInitial);

				break;
			// This state draws the title panel and the chosen reward each pass. Instant rewards
			// are granted once through hasRewardBeenGiven and then auto-advance after 5 s. Video
			// rewards instead wait for the player to decline or to watch an ad.
			case RewardState.REWARD_BEFORE_GIVEN_OUT:
				questionButtonInvisStyle.fontSize = fontSize2;
				questionButtonInvisStyle.alignment = TextAnchor.MiddleCenter;
				questionButtonInvisStyle.padding.left = 0;
				GUI.color = colourLevel4;
				GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidth * buttonScaleTimer [1] / 2, Screen.height * 0.510f - generalbarHeight * buttonScaleTimer [1] / 2 + tempoffset + yoffset, generalbarWidth * buttonScaleTimer [1], generalbarHeight * buttonScaleTimer [1]), "", menuQuestionbar11Style);
				GUI.color = colourNormal;
				GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidth * buttonScaleTimer [1] / 2, Screen.height * 0.63f - generalbarHeight3 * buttonScaleTimer [1] / 2 + tempoffset + yoffset, generalbarWidth * buttonScaleTimer [1], generalbarHeight3 * buttonScaleTimer [1]), "", menuQuestionbar11Style);
				FadeText (1);
				questionButtonInvisStyle.font = QuizLanguage.fontBariolBold;
				GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidth / 2, Screen.height * 0.510f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidth, generalbarHeight), QuizLanguage.localisedTextArray [705, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
				questionButtonInvisStyle.font = QuizLanguage.fontBariol;
				// smallIconSize is used when a reward icon is laid over the larger video icon, and
				// for the XP icon.
				float iconSize = Screen.height * 0.09f;
				float smallIconSize = Screen.height * 0.08f;

				switch (bonusGiven) {
				// COINS_10 shows a bronze coin with "10" over it, a text line, and an extra
				// localised line when the device is offline.
				case BonusType.COINS_10:

					GUI.color = colourBronze;
					GUI.DrawTexture (new Rect (Screen.width * 0.2f - iconSize / 2, Screen.height * 0.595f - iconSize / 2 + tempoffset + yoffset, iconSize, iconSize), uiPics [14]);
					GUI.color = colourNormal;

					questionButtonInvisStyle.fontSize = fontSize3;
					FadeText (1, true);
					GUI.Label (new Rect (Screen.width * 0.2f - tempButtonWidth1 / 2, Screen.height * 0.595f - tempButtonWidth1 / 2 + tempoffset + yoffset, tempButtonWidth1, tempButtonWidth1), "10", questionButtonInvisStyle);
					questionButtonInvisStyle.fontSize = fontSize3;
					GUI.Label (new Rect (Screen.width * 0.55f - generalbarWidthMiniWide / 2, Screen.height * 0.595f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidthMiniWide, generalbarHeight), "10 " + QuizLanguage.localisedTextArray [707, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
					if (Application.internetReachability == NetworkReachability.NotReachable) {
						GUI.Label (new Rect (Screen.width * 0.55f - generalbarWidthMiniWide / 2, Screen.height * 0.675f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidthMiniWide, generalbarHeight), QuizLanguage.localisedTextArray [1142, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
					}

					// The coins are granted on the first pass only. hasRewardBeenGiven must be
					// false when this state begins, otherwise the grant and the BONUS_CLAIMED
					// event are skipped and only the drawing remains.
					if (hasRewardBeenGiven == false) {
						GivePlayerCoins (10, QuizLanguage.localisedTextArray [1044, (int)QuizLanguage.languageUsed]);
						hasRewardBeenGiven = true;

						Dictionary<string, string> tempo2 = new Dictionary<string, string> ();
						tempo2.Add ("Type", BonusTypeName (bonusGiven));
						FlurryEvents.FlurryLogEvents (FlurryEvents.flurryEventId.BONUS_CLAIMED.ToString (), tempo2);
					}


					// adrewardTimer counts real seconds from the roll. After more than 5 s the
					// chest moves on by itself.
					adrewardTimer += Time.deltaTime;
					if (adrewardTimer > 5) {
						rewardState = RewardState.REWARD_HAS_BEEN_GIVEN;
					}
					break;
				case BonusType.TWITTER_BADGE:
					// The badge is granted before the icon is drawn in the same pass.
					if (hasRewardBeenGiven == false) {
						hasEarnedBadgeToken = true;
						hasRewardBeenGiven = true;
						GivePlayerTwitterBadge ();

						Dictionary<string, string> tempo2 = new Dictionary<string, string> ();
						tempo2.Add ("Type", BonusTypeName (bonusGiven));
						FlurryEvents.FlurryLogEvents (FlurryEvents.flurryEventId.BONUS_CLAIMED.ToString (), tempo2);
					}

					GUI.color = colourLevel4;
					float badgeIconSize = Screen.height * 0.07f;
					// The icon comes from a two-step lookup: twitterBadgeEarned indexes
					// badgesToBadgePic, which gives the index into badgePicsUsed.
					GUI.DrawTexture (new Rect (Screen.width * 0.2f - badgeIconSize / 2, Screen.height * 0.595f - badgeIconSize / 2 + tempoffset + yoffset, badgeIconSize, badgeIconSize), badgePicsUsed [badgesToBadgePic [(int)twitterBadgeEarned]]);
					GUI.color = colourNormal;
					questionButtonInvisStyle.fontSize = fontSize3;
					FadeText (1, true);
					GUI.Label (new Rect (Screen.width * 0.55f - generalbarWidthMiniWide / 2, Screen.height * 0.595f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidthMiniWide, generalbarHeight), "1 " + QuizLanguage.localisedTextArray [1116, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
					adrewardTimer += Time.deltaTime;
					// After 5 s a Twitter-gacha reward goes to REWARD_HAS_BEEN_GIVEN and other
					// rewards go to REWARD_REMOVE_REWARDBOX. The token and boost cases below
					// follow the same rule.
					if (adrewardTimer > 5) {
						if (!twitterGacha) {
							rewardState = RewardState.REWARD_REMOVE_REWARDBOX;
						} else {
							rewardState = RewardState.REWARD_HAS_BEEN_GIVEN;
						}
					}
					break;
				case BonusType.BADGE_TOKEN_1:
				case BonusType.BADGE_TOKEN_2:
				case BonusType.BADGE_TOKEN_3:
					// Tiers are tinted bronze, silver and gold for 1, 2 and 3 tokens.
					GUI.color = colourBronze;
					if (bonusGiven == BonusType.BADGE_TOKEN_2) {
						GUI.color = colourSilver;
					} else if (bonusGiven == BonusType.BADGE_TOKEN_3) {
						GUI.color = colourGold;
					}

					GUI.DrawTexture (new Rect (Screen.width * 0.2f - iconSize / 2, Screen.height * 0.595f - iconSize / 2 + tempoffset + yoffset, iconSize, iconSize), uiPics [8]);
					GUI.color = colourNormal;
					questionButtonInvisStyle.fontSize = fontSize3;

					if (bonusGiven == BonusType.BADGE_TOKEN_1) {
						GUI.Label (new Rect (Screen.width * 0.2f - tempButtonWidth1 / 2, Screen.height * 0.595f - tempButtonWidth1 / 2 + tempoffset + yoffset, tempButtonWidth1, tempButtonWidth1), "+1", questionButtonInvisStyle);
						questionButtonInvisStyle.fontSize = fontSize3;
						FadeText (1, true);
						GUI.Label (new Rect (Screen.width * 0.55f - generalbarWidthMiniWide / 2, Screen.height * 0.595f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidthMiniWide, generalbarHeight), "1 " + QuizLanguage.localisedTextArray [908, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
						if (Application.internetReachability == NetworkReachability.NotReachable) {
							GUI.Label (new Rect (Screen.width * 0.55f - generalbarWidthMiniWide / 2, Screen.height * 0.675f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidthMiniWide, generalbarHeight), QuizLanguage.localisedTextArray [1142, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
						}
					} else if (bonusGiven == BonusType.BADGE_TOKEN_2) {
						GUI.Label (new Rect (Screen.width * 0.2f - tempButtonWidth1 / 2, Screen.height * 0.595f - tempButtonWidth1 / 2 + tempoffset + yoffset, tempButtonWidth1, tempButtonWidth1), "+2", questionButtonInvisStyle);
						questionButtonInvisStyle.fontSize = fontSize3;
						FadeText (1, true);
						GUI.Label (new Rect (Screen.width * 0.55f - generalbarWidthMiniWide / 2, Screen.height * 0.595f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidthMiniWide, generalbarHeight), "2 " + QuizLanguage.localisedTextArray [908, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
					} else if (bonusGiven == BonusType.BADGE_TOKEN_3) {
						questionButtonInvisStyle.fontSize = fontSize3;
						GUI.Label (new Rect (Screen.width * 0.55f - generalbarWidthMiniWide / 2, Screen.height * 0.595f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidthMiniWide, generalbarHeight), "3 " + QuizLanguage.localisedTextArray [908, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
						questionButtonInvisStyle.fontSize = fontSize3;
						FadeText (1, true);
						GUI.Label (new Rect (Screen.width * 0.2f - tempButtonWidth1 / 2, Screen.height * 0.595f - tempButtonWidth1 / 2 + tempoffset + yoffset, tempButtonWidth1, tempButtonWidth1), "+3", questionButtonInvisStyle);
					}

					// RewardBadgeToken receives the tier's count, 1, 2 or 3, and runs once per
					// chest.
					if (hasRewardBeenGiven == false) {
						hasEarnedBadgeToken = true;
						hasRewardBeenGiven = true;
						if (bonusGiven == BonusType.BADGE_TOKEN_1) {
							RewardBadgeToken (1);
						} else if (bonusGiven == BonusType.BADGE_TOKEN_2) {
							RewardBadgeToken (2);
						} else if (bonusGiven == BonusType.BADGE_TOKEN_3) {
							RewardBadgeToken (3);
						}

						Dictionary<string, string> tempo2 = new Dictionary<string, string> ();
						tempo2.Add ("Type", BonusTypeName (bonusGiven));
						FlurryEvents.FlurryLogEvents (FlurryEvents.flurryEventId.BONUS_CLAIMED.ToString (), tempo2);
					}

					adrewardTimer += Time.deltaTime;
					if (adrewardTimer > 5) {
						if (!twitterGacha) {
							rewardState = RewardState.REWARD_REMOVE_REWARDBOX;
						} else {
							rewardState = RewardState.REWARD_HAS_BEEN_GIVEN;
						}
					}
					break;

				case BonusType.XP_GAME_BOOST_1:
				case BonusType.XP_GAME_BOOST_3:
				case BonusType.XP_GAME_BOOST_5:
					// Boost tiers 1, 3 and 5 are tinted bronze, silver and gold and share the
					// token icon.
					GUI.color = colourBronze;
					if (bonusGiven == BonusType.XP_GAME_BOOST_3) {
						GUI.color = colourSilver;
					} else if (bonusGiven == BonusType.XP_GAME_BOOST_5) {
						GUI.color = colourGold;
					}

					GUI.DrawTexture (new Rect (Screen.width * 0.2f - iconSize / 2, Screen.height * 0.595f - iconSize / 2 + tempoffset + yoffset, iconSize, iconSize), uiPics [8]);
					GUI.color = colourNormal;
					questionButtonInvisStyle.fontSize = fontSize3;

					if (bonusGiven == BonusType.XP_GAME_BOOST_1) {
						GUI.Label (new Rect (Screen.width * 0.2f - tempButtonWidth1 / 2, Screen.height * 0.595f - tempButtonWidth1 / 2 + tempoffset + yoffset, tempButtonWidth1, tempButtonWidth1), "+1", questionButtonInvisStyle);
						questionButtonInvisStyle.fontSize = fontSize3;
						FadeText (1, true);
						GUI.Label (new Rect (Screen.width * 0.6f - generalbarWidthMiniWide / 2, Screen.height * 0.595f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidthMiniWide, generalbarHeight), QuizLanguage.localisedTextArray [1117, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
					} else if (bonusGiven == BonusType.XP_GAME_BOOST_3) {
						GUI.Label (new Rect (Screen.width * 0.2f - tempButtonWidth1 / 2, Screen.height * 0.595f - tempButtonWidth1 / 2 + tempoffset + yoffset, tempButtonWidth1, tempButtonWidth1), "+3", questionButtonInvisStyle);
						questionButtonInvisStyle.fontSize = fontSize3;
						FadeText (1, true);
						GUI.Label (new Rect (Screen.width * 0.6f - generalbarWidthMiniWide / 2, Screen.height * 0.595f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidthMiniWide, generalbarHeight), QuizLanguage.localisedTextArray [1118, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
					} else if (bonusGiven == BonusType.XP_GAME_BOOST_5) {
						GUI.Label (new Rect (Screen.width * 0.2f - tempButtonWidth1 / 2, Screen.height * 0.595f - tempButtonWidth1 / 2 + tempoffset + yoffset, tempButtonWidth1, tempButtonWidth1), "+5", questionButtonInvisStyle);
						questionButtonInvisStyle.fontSize = fontSize3;
						FadeText (1, true);
						GUI.Label (new Rect (Screen.width * 0.6f - generalbarWidthMiniWide / 2, Screen.height * 0.595f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidthMiniWide, generalbarHeight), QuizLanguage.localisedTextArray [1119, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
					}




					// hasEarnedBadgeToken is also set for the XP boost. The grant below changes
					// the stored boost only when it is outside the tier's range.
					if (hasRewardBeenGiven == false) {
						hasEarnedBadgeToken = true;
						hasRewardBeenGiven = true;
						if (bonusGiven == BonusType.XP_GAME_BOOST_1) {
							// xpBoostGames is replaced by 2, 4 or 6 for tiers 1, 3 and 5 when it
							// is below the tier or above 5. For tier 3: a value of 0 becomes 4, 4
							// or 5 is kept, and 6 becomes 4.
							if (playerdata.xpBoostGames < 1 || playerdata.xpBoostGames > 5) {
								playerdata.xpBoostGames = 2;
							}
						} else if (bonusGiven == BonusType.XP_GAME_BOOST_3) {
							if (playerdata.xpBoostGames < 3 || playerdata.xpBoostGames > 5) {
								playerdata.xpBoostGames = 4;
							}
						} else if (bonusGiven == BonusType.XP_GAME_BOOST_5) {
							if (playerdata.xpBoostGames < 5 || playerdata.xpBoostGames > 5) {
								playerdata.xpBoostGames = 6;
							}
						}
						// Only the changed field is saved, under "hb1", right after the grant.
						QuizLoadSave.SaveIndividualUnityPlayerPrefs ("hb1");

						Dictionary<string, string> tempo2 = new Dictionary<string, string> ();
						tempo2.Add ("Type", BonusTypeName (bonusGiven));
						FlurryEvents.FlurryLogEvents (FlurryEvents.flurryEventId.BONUS_CLAIMED.ToString (), tempo2);
					}

					adrewardTimer += Time.deltaTime;
					if (adrewardTimer > 5) {
						if (!twitterGacha) {
							rewardState = RewardState.REWARD_REMOVE_REWARDBOX;
						} else {
							rewardState = RewardState.REWARD_HAS_BEEN_GIVEN;
						}
					}
					break;

				// Hint-limit tiers follow the same tint and layout, with the text in the shorter
				// generalbarHeight3mini box at 0.605 of the height.
				case BonusType.HINT_LIMIT_GAMES_1:
				case BonusType.HINT_LIMIT_GAMES_3:
				case BonusType.HINT_LIMIT_GAMES_5:
					GUI.color = colourBronze;
					if (bonusGiven == BonusType.HINT_LIMIT_GAMES_3) {
						GUI.color = colourSilver;
					} else if (bonusGiven == BonusType.HINT_LIMIT_GAMES_5) {
						GUI.color = colourGold;
					}

					GUI.DrawTexture (new Rect (Screen.width * 0.2f - iconSize / 2, Screen.height * 0.595f - iconSize / 2 + tempoffset + yoffset, iconSize, iconSize), uiPics [8]);
					GUI.color = colourNormal;
					questionButtonInvisStyle.fontSize = fontSize3;

					if (bonusGiven == BonusType.HINT_LIMIT_GAMES_1) {
						GUI.Label (new Rect (Screen.width * 0.2f - tempButtonWidth1 / 2, Screen.height * 0.595f - tempButtonWidth1 / 2 + tempoffset + yoffset, tempButtonWidth1, tempButtonWidth1), "+1", questionButtonInvisStyle);
						questionButtonInvisStyle.fontSize = fontSize3;
						FadeText (1, true);
						GUI.Label (new Rect (Screen.width * 0.6f - generalbarWidthMiniWide / 2, Screen.height * 0.605f - generalbarHeight3mini / 2 + tempoffset + yoffset, generalbarWidthMiniWide, generalbarHeight3mini), QuizLanguage.localisedTextArray [1120, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
					} else if (bonusGiven == BonusType.HINT_LIMIT_GAMES_3) {
						GUI.Label (new Rect (Screen.width * 0.2f - tempButtonWidth1 / 2, Screen.height * 0.595f - tempButtonWidth1 / 2 + tempoffset + yoffset, tempButtonWidth1, tempButtonWidth1), "+3", questionButtonInvisStyle);
						questionButtonInvisStyle.fontSize = fontSize3;
						FadeText (1, true);
						GUI.Label (new Rect (Screen.width * 0.6f - generalbarWidthMiniWide / 2, Screen.height * 0.605f - generalbarHeight3mini / 2 + tempoffset + yoffset, generalbarWidthMiniWide, generalbarHeight3mini), QuizLanguage.localisedTextArray [1121, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
					} else if (bonusGiven == BonusType.HINT_LIMIT_GAMES_5) {
						GUI.Label (new Rect (Screen.width * 0.2f - tempButtonWidth1 / 2, Screen.height * 0.595f - tempButtonWidth1 / 2 + tempoffset + yoffset, tempButtonWidth1, tempButtonWidth1), "+5", questionButtonInvisStyle);
						questionButtonInvisStyle.fontSize = fontSize3;
						FadeText (1, true);
						GUI.Label (new Rect (Screen.width * 0.6f - generalbarWidthMiniWide / 2, Screen.height * 0.605f - generalbarHeight3mini / 2 + tempoffset + yoffset, generalbarWidthMiniWide, generalbarHeight3mini), QuizLanguage.localisedTextArray [1122, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
					}





					if (hasRewardBeenGiven == false) {
						hasEarnedBadgeToken = true;
						hasRewardBeenGiven = true;
						if (bonusGiven == BonusType.HINT_LIMIT_GAMES_1) {
							// hintlimitBoostGames is set to exactly the tier (1, 3 or 5) when it
							// is below the tier or above 5. For tier 3: 2 becomes 3, 4 is kept,
							// and 6 becomes 3.
							if (playerdata.hintlimitBoostGames < 1 || playerdata.hintlimitBoostGames > 5) {
								playerdata.hintlimitBoostGames = 1;
							}
						} else if (bonusGiven == BonusType.HINT_LIMIT_GAMES_3) {
							if (playerdata.hintlimitBoostGames < 3 || playerdata.hintlimitBoostGames > 5) {
								playerdata.hintlimitBoostGames = 3;
							}
						} else if (bonusGiven == BonusType.HINT_LIMIT_GAMES_5) {
							if (playerdata.hintlimitBoostGames < 5 || playerdata.hintlimitBoostGames > 5) {
								playerdata.hintlimitBoostGames = 5;
							}
						}
						// The hint boost is saved under "hb2" immediately after the change.
						QuizLoadSave.SaveIndividualUnityPlayerPrefs ("hb2");



						Dictionary<string, string> tempo2 = new Dictionary<string, string> ();
						tempo2.Add ("Type", BonusTypeName (bonusGiven));
						FlurryEvents.FlurryLogEvents (FlurryEvents.flurryEventId.BONUS_CLAIMED.ToString (), tempo2);
					}

					adrewardTimer += Time.deltaTime;
					if (adrewardTimer > 5) {
						if (!twitterGacha) {
							rewardState = RewardState.REWARD_REMOVE_REWARDBOX;
						} else {
							rewardState = RewardState.REWARD_HAS_BEEN_GIVEN;
						}
					}
					break;



				// The video coin rewards are only offered here. The coins are granted in
				// REWARD_WAIT_FOR_AD after a successful ad.
				case BonusType.COINS_VIDEO_50:
				case BonusType.COINS_VIDEO_100:
					GUI.color = colourNormal;
					// The large video icon is drawn first and a smaller tinted coin is layered on
					// top: silver for 50 and gold for 100.
					GUI.DrawTexture (new Rect (Screen.width * 0.2f - iconSize / 2, Screen.height * 0.6f - iconSize / 2 + tempoffset + yoffset, iconSize, iconSize), uiPics [15]);

					GUI.color = colourSilver;
					if (bonusGiven == BonusType.COINS_VIDEO_100) {
						GUI.color = colourGold;
					}

					GUI.DrawTexture (new Rect (Screen.width * 0.2f - smallIconSize / 2, Screen.height * 0.6f - smallIconSize / 2 + tempoffset + yoffset, smallIconSize, smallIconSize), uiPics [14]);
					GUI.color = colourNormal;
					if (bonusGiven == BonusType.COINS_VIDEO_50) {
						questionButtonInvisStyle.fontSize = fontSize4_smallest;
						GUI.Label (new Rect (Screen.width * 0.2f - tempButtonWidth1 / 2, Screen.height * 0.6f - tempButtonWidth1 / 2 + tempoffset + yoffset, tempButtonWidth1, tempButtonWidth1), "50", questionButtonInvisStyle);
						questionButtonInvisStyle.fontSize = fontSize3;
						FadeText (1, true);
						GUI.Label (new Rect (Screen.width * 0.55f - generalbarWidthMiniWide / 2, Screen.height * 0.6f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidthMiniWide, generalbarHeight), QuizLanguage.localisedTextArray [709, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
					} else if (bonusGiven == BonusType.COINS_VIDEO_100) {
						questionButtonInvisStyle.fontSize = fontSize4_smallest;
						GUI.Label (new Rect (Screen.width * 0.2f - tempButtonWidth1 / 2, Screen.height * 0.6f - tempButtonWidth1 / 2 + tempoffset + yoffset, tempButtonWidth1, tempButtonWidth1), "100", questionButtonInvisStyle);
						questionButtonInvisStyle.fontSize = fontSize3;
						FadeText (1, true);
						GUI.Label (new Rect (Screen.width * 0.55f - generalbarWidthMiniWide / 2, Screen.height * 0.6f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidthMiniWide, generalbarHeight), QuizLanguage.localisedTextArray [710, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
					}

					questionButtonInvisStyle.fontSize = fontSize3;
					// Each video reward shows two choices at 37.5% and 62.5% of the width. The
					// watch icon and its button exist only while QuizAds.isAdAvailable() is true.
					if (rewardState != RewardState.REWARD_HAS_BEEN_GIVEN) {
						//Don't
						GUI.color = colourNormal;
						GUI.DrawTexture (new Rect (Screen.width * 0.375f - generalbarHeightMini * buttonScaleTimer [5] / 2, Screen.height * 0.68f - generalbarHeightMini * buttonScaleTimer [5] / 2 + tempoffset + yoffset, generalbarHeightMini * buttonScaleTimer [5], generalbarHeightMini * buttonScaleTimer [5]), uiPics [45]);
						//Watch Video
						if (QuizAds.isAdAvailable ()) {
							GUI.color = colourNormal;
							GUI.DrawTexture (new Rect (Screen.width * 0.625f - generalbarHeightMini * buttonScaleTimer [6] / 2, Screen.height * 0.68f - generalbarHeightMini * buttonScaleTimer [6] / 2 + tempoffset + yoffset, generalbarHeightMini * buttonScaleTimer [6], generalbarHeightMini * buttonScaleTimer [6]), uiPics [44]);
						}

						// The decline button is invisible. It is sized from generalbarWidthMini
						// and buttonScaleTimer[1], while its icon uses buttonScaleTimer[5].
						// Pressing it skips the video reward and goes straight to
						// REWARD_REMOVE_REWARDBOX.
						if (GUI.Button (new Rect (Screen.width * 0.375f - generalbarWidthMini * buttonScaleTimer [1] / 2, Screen.height * 0.68f - generalbarHeight * buttonScaleTimer [1] / 2 + tempoffset + yoffset, generalbarWidthMini * buttonScaleTimer [1], generalbarHeight * buttonScaleTimer [1]), "", questionButtonInvisStyle)) {
							DoButtonScaleSetup (5, true);
							PlayMenuClickSound ();
							adrewardTimer = 0;
							rewardState = RewardState.REWARD_REMOVE_REWARDBOX;
						} else if (QuizAds.isAdAvailable () && GUI.Button (new Rect (Screen.width * 0.625f - generalbarWidthMini * buttonScaleTimer [1] / 2, Screen.height * 0.68f - generalbarHeight * buttonScaleTimer [1] / 2 + tempoffset + yoffset, generalbarWidthMini * buttonScaleTimer [1], generalbarHeight * buttonScaleTimer [1]), "", questionButtonInvisStyle)) {
							rewardState = RewardState.REWARD_WAIT_FOR_AD;
							givenOutRewardSafetyFlag = false;
							adrewardTimer = 0;
							DoButtonScaleSetup (6, true);
							PlayMenuClickSound ();
							//Play Ad Here
							QuizAds.SetupNewVCAd ();
							
						}
					}
					break;
				// XP_20 is an instant reward: a bronze XP icon, a fixed "20 XP" line, an offline
				// notice when unreachable, and a 5 s auto-advance to REWARD_HAS_BEEN_GIVEN.
				case BonusType.XP_20:
					GUI.color = colourBronze;
					GUI.DrawTexture (new Rect (Screen.width * 0.2f - smallIconSize / 2, Screen.height * 0.595f - smallIconSize / 2 + tempoffset + yoffset, smallIconSize, smallIconSize), uiPics [27]);
					GUI.color = colourNormal;
					questionButtonInvisStyle.fontSize = fontSize3;

					GUI.Label (new Rect (Screen.width * 0.2f - tempButtonWidth1 / 2, Screen.height * 0.595f - tempButtonWidth1 / 2 + tempoffset + yoffset, tempButtonWidth1, tempButtonWidth1), "20", questionButtonInvisStyle);
					questionButtonInvisStyle.fontSize = fontSize3;
					FadeText (1, true);
					GUI.Label (new Rect (Screen.width * 0.55f - generalbarWidthMiniWide / 2, Screen.height * 0.595f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidthMiniWide, generalbarHeight), "20 XP", questionButtonInvisStyle);
					if (Application.internetReachability == NetworkReachability.NotReachable) {
						GUI.Label (new Rect (Screen.width * 0.55f - generalbarWidthMiniWide / 2, Screen.height * 0.675f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidthMiniWide, generalbarHeight), QuizLanguage.localisedTextArray [1142, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
					}

					if (hasRewardBeenGiven == false) {
						hasRewardBeenGiven = true;
						// GiveXpReward(20) runs on the first pass only, guarded like the coin
						// grant.
						GiveXpReward (20);

						Dictionary<string, string> tempo2 = new Dictionary<string, string> ();
						tempo2.Add ("Type", BonusTypeName (bonusGiven));
						FlurryEvents.FlurryLogEvents (FlurryEvents.flurryEventId.BONUS_CLAIMED.ToString (), tempo2);
					}


					adrewardTimer += Time.deltaTime;
					if (adrewardTimer > 5) {
						rewardState = RewardState.REWARD_HAS_BEEN_GIVEN;
					}
					break;
					
					
				// Video badge tokens use the same decline/watch pair. RewardBadgeToken(2) or (5)
				// is paid in REWARD_WAIT_FOR_AD.
				case BonusType.VIDEO_BADGE_TOKEN_2:
				case BonusType.VIDEO_BADGE_TOKEN_5:
					GUI.color = colourNormal;
					GUI.DrawTexture (new Rect (Screen.width * 0.2f - iconSize / 2, Screen.height * 0.6f - iconSize / 2 + tempoffset + yoffset, iconSize, iconSize), uiPics [15]);

					GUI.color = colourSilver;
					if (bonusGiven == BonusType.VIDEO_BADGE_TOKEN_5) {
						GUI.color = colourGold;
					}


					GUI.DrawTexture (new Rect (Screen.width * 0.2f - smallIconSize / 2, Screen.height * 0.6f - smallIconSize / 2 + tempoffset + yoffset, smallIconSize, smallIconSize), uiPics [8]);
					GUI.color = colourNormal;
					questionButtonInvisStyle.fontSize = fontSize3;
					if (bonusGiven == BonusType.VIDEO_BADGE_TOKEN_2) {
						questionButtonInvisStyle.fontSize = fontSize4_smallest;
						GUI.Label (new Rect (Screen.width * 0.2f - tempButtonWidth1 / 2, Screen.height * 0.6f - tempButtonWidth1 / 2 + tempoffset + yoffset, tempButtonWidth1, tempButtonWidth1), "+2", questionButtonInvisStyle);
						questionButtonInvisStyle.fontSize = fontSize3;
						FadeText (1, true);
						GUI.Label (new Rect (Screen.width * 0.55f - generalbarWidthMiniWide / 2, Screen.height * 0.6f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidthMiniWide, generalbarHeight), QuizLanguage.localisedTextArray [711, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
					} else if (bonusGiven == BonusType.VIDEO_BADGE_TOKEN_5) {
						questionButtonInvisStyle.fontSize = fontSize4_smallest;
						GUI.Label (new Rect (Screen.width * 0.2f - tempButtonWidth1 / 2, Screen.height * 0.6f - tempButtonWidth1 / 2 + tempoffset + yoffset, tempButtonWidth1, tempButtonWidth1), "+5", questionButtonInvisStyle);
						questionButtonInvisStyle.fontSize = fontSize3;
						FadeText (1, true);
						GUI.Label (new Rect (Screen.width * 0.55f - generalbarWidthMiniWide / 2, Screen.height * 0.6f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidthMiniWide, generalbarHeight), QuizLanguage.localisedTextArray [712, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
					}

					if (rewardState != RewardState.REWARD_HAS_BEEN_GIVEN) {
						//Don't
						GUI.color = colourNormal;
						GUI.DrawTexture (new Rect (Screen.width * 0.375f - generalbarHeightMini * buttonScaleTimer [5] / 2, Screen.height * 0.68f - generalbarHeightMini * buttonScaleTimer [5] / 2 + tempoffset + yoffset, generalbarHeightMini * buttonScaleTimer [5], generalbarHeightMini * buttonScaleTimer [5]), uiPics [45]);
						//Watch Video
						if (QuizAds.isAdAvailable ()) {
							GUI.color = colourNormal;
							GUI.DrawTexture (new Rect (Screen.width * 0.625f - generalbarHeightMini * buttonScaleTimer [6] / 2, Screen.height * 0.68f - generalbarHeightMini * buttonScaleTimer [6] / 2 + tempoffset + yoffset, generalbarHeightMini * buttonScaleTimer [6], generalbarHeightMini * buttonScaleTimer [6]), uiPics [44]);
						}

						if (GUI.Button (new Rect (Screen.width * 0.375f - generalbarWidthMini * buttonScaleTimer [1] / 2, Screen.height * 0.68f - generalbarHeight * buttonScaleTimer [1] / 2 + tempoffset + yoffset, generalbarWidthMini * buttonScaleTimer [1], generalbarHeight * buttonScaleTimer [1]), "", questionButtonInvisStyle)) {
							DoButtonScaleSetup (5, true);
							PlayMenuClickSound ();
							adrewardTimer = 0;
							rewardState = RewardState.REWARD_REMOVE_REWARDBOX;
						} else if (QuizAds.isAdAvailable () && GUI.Button (new Rect (Screen.width * 0.625f - generalbarWidthMini * buttonScaleTimer [1] / 2, Screen.height * 0.68f - generalbarHeight * buttonScaleTimer [1] / 2 + tempoffset + yoffset, generalbarWidthMini * buttonScaleTimer [1], generalbarHeight * buttonScaleTimer [1]), "", questionButtonInvisStyle)) {
							rewardState = RewardState.REWARD_WAIT_FOR_AD;
							givenOutRewardSafetyFlag = false;
							adrewardTimer = 0;
							DoButtonScaleSetup (6, true);
							PlayMenuClickSound ();
							QuizAds.SetupNewVCAd ();
						}
					}
					break;
				// Video XP rewards are tinted silver for 100 and gold for 250, and GiveXpReward is
				// paid after the ad.
				case BonusType.XP_VIDEO_100:
				case BonusType.XP_VIDEO_250:
					GUI.color = colourLevel4;
					GUI.color = colourSilver;
					if (bonusGiven == BonusType.XP_VIDEO_250) {
						GUI.color = colourGold;
					}

					GUI.DrawTexture (new Rect (Screen.width * 0.2f - smallIconSize / 2, Screen.height * 0.595f - smallIconSize / 2 + tempoffset + yoffset, smallIconSize, smallIconSize), uiPics [27]);
					GUI.color = colourNormal;
					questionButtonInvisStyle.fontSize = fontSize3;
					if (bonusGiven == BonusType.XP_VIDEO_100) {
						questionButtonInvisStyle.fontSize = fontSize4_smallest;
						GUI.Label (new Rect (Screen.width * 0.2f - tempButtonWidth1 / 2, Screen.height * 0.6f - tempButtonWidth1 / 2 + tempoffset + yoffset, tempButtonWidth1, tempButtonWidth1), "100", questionButtonInvisStyle);
						questionButtonInvisStyle.fontSize = fontSize3;
						FadeText (1, true);
						GUI.Label (new Rect (Screen.width * 0.55f - generalbarWidthMiniWide / 2, Screen.height * 0.6f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidthMiniWide, generalbarHeight), QuizLanguage.localisedTextArray [713, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
					} else if (bonusGiven == BonusType.XP_VIDEO_250) {
						questionButtonInvisStyle.fontSize = fontSize4_smallest;
						GUI.Label (new Rect (Screen.width * 0.2f - tempButtonWidth1 / 2, Screen.height * 0.6f - tempButtonWidth1 / 2 + tempoffset + yoffset, tempButtonWidth1, tempButtonWidth1), "250", questionButtonInvisStyle);
						questionButtonInvisStyle.fontSize = fontSize3;
						FadeText (1, true);
						GUI.Label (new Rect (Screen.width * 0.55f - generalbarWidthMiniWide / 2, Screen.height * 0.6f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidthMiniWide, generalbarHeight), QuizLanguage.localisedTextArray [714, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
					}

					if (rewardState != RewardState.REWARD_HAS_BEEN_GIVEN) {
						//Don't
						GUI.color = colourNormal;
						GUI.DrawTexture (new Rect (Screen.width * 0.375f - generalbarHeightMini * buttonScaleTimer [5] / 2, Screen.height * 0.68f - generalbarHeightMini * buttonScaleTimer [5] / 2 + tempoffset + yoffset, generalbarHeightMini * buttonScaleTimer [5], generalbarHeightMini * buttonScaleTimer [5]), uiPics [45]);
						//Watch Video
						if (QuizAds.isAdAvailable ()) {
							GUI.color = colourNormal;
							GUI.DrawTexture (new Rect (Screen.width * 0.625f - generalbarHeightMini * buttonScaleTimer [6] / 2, Screen.height * 0.68f - generalbarHeightMini * buttonScaleTimer [6] / 2 + tempoffset + yoffset, generalbarHeightMini * buttonScaleTimer [6], generalbarHeightMini * buttonScaleTimer [6]), uiPics [44]);
						}

						if (GUI.Button (new Rect (Screen.width * 0.375f - generalbarWidthMini * buttonScaleTimer [1] / 2, Screen.height * 0.68f - generalbarHeight * buttonScaleTimer [1] / 2 + tempoffset + yoffset, generalbarWidthMini * buttonScaleTimer [1], generalbarHeight * buttonScaleTimer [1]), "", questionButtonInvisStyle)) {
							DoButtonScaleSetup (5, true);
							PlayMenuClickSound ();
							adrewardTimer = 0;
							rewardState = RewardState.REWARD_REMOVE_REWARDBOX;
						} else if (QuizAds.isAdAvailable () && GUI.Button (new Rect (Screen.width * 0.625f - generalbarWidthMini * buttonScaleTimer [1] / 2, Screen.height * 0.68f - generalbarHeight * buttonScaleTimer [1] / 2 + tempoffset + yoffset, generalbarWidthMini * buttonScaleTimer [1], generalbarHeight * buttonScaleTimer [1]), "", questionButtonInvisStyle)) {
							rewardState = RewardState.REWARD_WAIT_FOR_AD;
							givenOutRewardSafetyFlag = false;
							adrewardTimer = 0;
							DoButtonScaleSetup (6, true);
							PlayMenuClickSound ();
							QuizAds.SetupNewVCAd ();
						}
					}
					break;
				// Both double-reward types fall through to one shared display with an "x2" label.
				// They split only when the ad pays out.
				case BonusType.VIDEO_DOUBLE_REWARDS:

				case BonusType.VIDEO_DOUBLE_REWARDS_MULTI:
					GUI.color = colourSilver;
					GUI.DrawTexture (new Rect (Screen.width * 0.2f - iconSize / 2, Screen.height * 0.6f - iconSize / 2 + tempoffset + yoffset, iconSize, iconSize), uiPics [15]);
					GUI.color = colourNormal;

					questionButtonInvisStyle.fontSize = fontSize3;

					GUI.Label (new Rect (Screen.width * 0.2f - tempButtonWidth1 / 2, Screen.height * 0.6f - tempButtonWidth1 / 2 + tempoffset + yoffset, tempButtonWidth1, tempButtonWidth1), "x2", questionButtonInvisStyle);

					FadeText (1, true);
					GUI.Label (new Rect (Screen.width * 0.55f - generalbarWidthMiniWide / 2, Screen.height * 0.6f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidthMiniWide, generalbarHeight), QuizLanguage.localisedTextArray [715, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);

					if (rewardState != RewardState.REWARD_HAS_BEEN_GIVEN) {
						//Don't
						GUI.color = colourNormal;
						GUI.DrawTexture (new Rect (Screen.width * 0.375f - generalbarHeightMini * buttonScaleTimer [5] / 2, Screen.height * 0.68f - generalbarHeightMini * buttonScaleTimer [5] / 2 + tempoffset + yoffset, generalbarHeightMini * buttonScaleTimer [5], generalbarHeightMini * buttonScaleTimer [5]), uiPics [45]);
						//Watch Video
						if (QuizAds.isAdAvailable ()) {
							GUI.color = colourNormal;
							GUI.DrawTexture (new Rect (Screen.width * 0.625f - generalbarHeightMini * buttonScaleTimer [6] / 2, Screen.height * 0.68f - generalbarHeightMini * buttonScaleTimer [6] / 2 + tempoffset + yoffset, generalbarHeightMini * buttonScaleTimer [6], generalbarHeightMini * buttonScaleTimer [6]), uiPics [44]);
						}

						if (GUI.Button (new Rect (Screen.width * 0.375f - generalbarWidthMini * buttonScaleTimer [1] / 2, Screen.height * 0.68f - generalbarHeight * buttonScaleTimer [1] / 2 + tempoffset + yoffset, generalbarWidthMini * buttonScaleTimer [1], generalbarHeight * buttonScaleTimer [1]), "", questionButtonInvisStyle)) {
							DoButtonScaleSetup (5, true);
							PlayMenuClickSound ();
							adrewardTimer = 0;
							rewardState = RewardState.REWARD_REMOVE_REWARDBOX;
						} else if (QuizAds.isAdAvailable () && GUI.Button (new Rect (Screen.width * 0.625f - generalbarWidthMini * buttonScaleTimer [1] / 2, Screen.height * 0.68f - generalbarHeight * buttonScaleTimer [1] / 2 + tempoffset + yoffset, generalbarWidthMini * buttonScaleTimer [1], generalbarHeight * buttonScaleTimer [1]), "", questionButtonInvisStyle)) {
							rewardState = RewardState.REWARD_WAIT_FOR_AD;
							givenOutRewardSafetyFlag = false;
							adrewardTimer = 0;
							DoButtonScaleSetup (6, true);
							PlayMenuClickSound ();
							QuizAds.SetupNewVCAd ();
						}
					}
					break;
				// MULTIPLAYER_POINTS_1 grants one point at once through
				// DoMultiplayerPointReward(1), then auto-advances after 5 s.
				case BonusType.MULTIPLAYER_POINTS_1:
					GUI.color = colourBronze;
					GUI.DrawTexture (new Rect (Screen.width * 0.2f - iconSize / 2, Screen.height * 0.595f - iconSize / 2 + tempoffset + yoffset, iconSize, iconSize), uiPics [40]);
					GUI.color = colourNormal;
					questionButtonInvisStyle.fontSize = fontSize3;
					GUI.Label (new Rect (Screen.width * 0.2f - tempButtonWidth1 / 2, Screen.height * 0.595f - tempButtonWidth1 / 2 + tempoffset + yoffset, tempButtonWidth1, tempButtonWidth1), "1 MP", questionButtonInvisStyle);
					questionButtonInvisStyle.fontSize = fontSize3;
					FadeText (1, true);
					GUI.Label (new Rect (Screen.width * 0.55f - generalbarWidthMiniWide / 2, Screen.height * 0.595f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidthMiniWide, generalbarHeight), QuizLanguage.localisedTextArray [716, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
					if (hasRewardBeenGiven == false) {
						DoMultiplayerPointReward (1);

						Dictionary<string, string> tempo2 = new Dictionary<string, string> ();
						tempo2.Add ("Type", BonusTypeName (bonusGiven));
						FlurryEvents.FlurryLogEvents (FlurryEvents.flurryEventId.BONUS_CLAIMED.ToString (), tempo2);
						hasRewardBeenGiven = true;
					}
					adrewardTimer += Time.deltaTime;
					if (adrewardTimer > 5) {
						rewardState = RewardState.REWARD_HAS_BEEN_GIVEN;
					}
					break;
				// The video point rewards pay 2 or 3 points after a successful ad, with the same
				// decline/watch pair.
				case BonusType.MULTIPLAYER_VIDEO_POINTS_2:
				case BonusType.MULTIPLAYER_VIDEO_POINTS_3:
					GUI.color = colourNormal;
					GUI.DrawTexture (new Rect (Screen.width * 0.2f - iconSize / 2, Screen.height * 0.6f - iconSize / 2 + tempoffset + yoffset, iconSize, iconSize), uiPics [15]);

					GUI.color = colourSilver;
					if (bonusGiven == BonusType.MULTIPLAYER_VIDEO_POINTS_3) {
						GUI.color = colourGold;
					}

					GUI.DrawTexture (new Rect (Screen.width * 0.2f - smallIconSize / 2, Screen.height * 0.6f - smallIconSize / 2 + tempoffset + yoffset, smallIconSize, smallIconSize), uiPics [40]);
					GUI.color = colourNormal;
					questionButtonInvisStyle.fontSize = fontSize3;
					if (bonusGiven == BonusType.MULTIPLAYER_VIDEO_POINTS_2) {
						questionButtonInvisStyle.fontSize = fontSize4_smallest;
						GUI.Label (new Rect (Screen.width * 0.2f - tempButtonWidth1 / 2, Screen.height * 0.6f - tempButtonWidth1 / 2 + tempoffset + yoffset, tempButtonWidth1, tempButtonWidth1), "2 MP", questionButtonInvisStyle);
						questionButtonInvisStyle.fontSize = fontSize3;
						FadeText (1, true);
						GUI.Label (new Rect (Screen.width * 0.55f - generalbarWidthMiniWide / 2, Screen.height * 0.6f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidthMiniWide, generalbarHeight), QuizLanguage.localisedTextArray [717, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
					} else if (bonusGiven == BonusType.MULTIPLAYER_VIDEO_POINTS_3) {
						questionButtonInvisStyle.fontSize = fontSize4_smallest;
						GUI.Label (new Rect (Screen.width * 0.2f - tempButtonWidth1 / 2, Screen.height * 0.6f - tempButtonWidth1 / 2 + tempoffset + yoffset, tempButtonWidth1, tempButtonWidth1), "3 MP", questionButtonInvisStyle);
						questionButtonInvisStyle.fontSize = fontSize3;
						FadeText (1, true);
						GUI.Label (new Rect (Screen.width * 0.55f - generalbarWidthMiniWide / 2, Screen.height * 0.6f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidthMiniWide, generalbarHeight), QuizLanguage.localisedTextArray [718, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
					}
					if (rewardState != RewardState.REWARD_HAS_BEEN_GIVEN) {
						//Don't
						GUI.color = colourNormal;
						GUI.DrawTexture (new Rect (Screen.width * 0.375f - generalbarHeightMini * buttonScaleTimer [5] / 2, Screen.height * 0.68f - generalbarHeightMini * buttonScaleTimer [5] / 2 + tempoffset + yoffset, generalbarHeightMini * buttonScaleTimer [5], generalbarHeightMini * buttonScaleTimer [5]), uiPics [45]);
						//Watch Video
						if (QuizAds.isAdAvailable ()) {
							GUI.color = colourNormal;
							GUI.Label (new Rect (Screen.width * 0.625f - generalbarHeightMini * buttonScaleTimer [6] / 2, Screen.height * 0.68f - generalbarHeightMini * buttonScaleTimer [6] / 2 + tempoffset + yoffset, generalbarHeightMini * buttonScaleTimer [6], generalbarHeightMini * buttonScaleTimer [6]), uiPics [44]);
						}

						if (GUI.Button (new Rect (Screen.width * 0.375f - generalbarWidthMini * buttonScaleTimer [1] / 2, Screen.height * 0.68f - generalbarHeight * buttonScaleTimer [1] / 2 + tempoffset + yoffset, generalbarWidthMini * buttonScaleTimer [1], generalbarHeight * buttonScaleTimer [1]), "", questionButtonInvisStyle)) {
							DoButtonScaleSetup (5, true);
							PlayMenuClickSound ();
							adrewardTimer = 0;
							rewardState = RewardState.REWARD_REMOVE_REWARDBOX;
						} else if (QuizAds.isAdAvailable () && GUI.Button (new Rect (Screen.width * 0.625f - generalbarWidthMini * buttonScaleTimer [1] / 2, Screen.height * 0.68f - generalbarHeight * buttonScaleTimer [1] / 2 + tempoffset + yoffset, generalbarWidthMini * buttonScaleTimer [1], generalbarHeight * buttonScaleTimer [1]), "", questionButtonInvisStyle)) {
							rewardState = RewardState.REWARD_WAIT_FOR_AD;
							givenOutRewardSafetyFlag = false;
							adrewardTimer = 0;
							DoButtonScaleSetup (6, true);
							PlayMenuClickSound ();
							//Play Ad Here
							QuizAds.SetupNewVCAd ();
							
						}
					}
					break;
				// A type with no case here, such as NONE, draws no reward row and leaves
				// rewardState unchanged.
				default:
					break;
				}
				break;
			// This is the end state after a failed Twitter attempt. Nothing is drawn.
			case RewardState.REWARD_REMOVE_REWARDBOX_FULLY:
				break;
			case RewardState.REWARD_HAS_BEEN_GIVEN:
			case RewardState.REWARD_REMOVE_REWARDBOX:
				questionButtonInvisStyle.fontSize = fontSize2;
				questionButtonInvisStyle.alignment = TextAnchor.MiddleCenter;
				questionButtonInvisStyle.padding.left = 0;
				// In both states handled by this case, noShowRewardChest evaluates true. The
				// summary panel is therefore drawn here only for the Twitter gacha.
				bool noShowRewardChest = (canDoRewardChest == false) || (rewardState == RewardState.REWARD_HAS_BEEN_GIVEN) || (rewardState == RewardState.REWARD_REMOVE_REWARDBOX);
				if (noShowRewardChest == false || twitterGacha) {
					GUI.color = colourLevel4;
					GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidth * buttonScaleTimer [1] / 2, Screen.height * 0.510f - generalbarHeight * buttonScaleTimer [1] / 2 + tempoffset + yoffset, generalbarWidth * buttonScaleTimer [1], generalbarHeight * buttonScaleTimer [1]), "", menuQuestionbar11Style);
					GUI.color = colourNormal;
					GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidth * buttonScaleTimer [1] / 2, Screen.height * 0.63f - generalbarHeight3 * buttonScaleTimer [1] / 2 + tempoffset + yoffset, generalbarWidth * buttonScaleTimer [1], generalbarHeight3 * buttonScaleTimer [1]), "", menuQuestionbar11Style);

					GUI.color = colourNormal;
					questionButtonInvisStyle.font = QuizLanguage.fontBariolBold;
					GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidth / 2, Screen.height * 0.510f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidth, generalbarHeight), QuizLanguage.localisedTextArray [705, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
					questionButtonInvisStyle.font = QuizLanguage.fontBariol;
					questionButtonInvisStyle.fontSize = fontSize3;
					FadeText (1, true);
					// Each bonus type maps to its own localised summary line. COINS_10 and XP_20
					// add the offline notice slightly lower, at 0.645 of the height.
					switch (bonusGiven) {
					case BonusType.COINS_10:
						GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidthMiniWide / 2, Screen.height * 0.595f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidthMiniWide, generalbarHeight), QuizLanguage.localisedTextArray [719, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
						if (Application.internetReachability == NetworkReachability.NotReachable) {
							GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidthMiniWide / 2, Screen.height * 0.645f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidthMiniWide, generalbarHeight), QuizLanguage.localisedTextArray [1142, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
						}
						break;
					case BonusType.COINS_VIDEO_50:
						GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidthMiniWide / 2, Screen.height * 0.595f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidthMiniWide, generalbarHeight), QuizLanguage.localisedTextArray [720, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
						break;
					case BonusType.COINS_VIDEO_100:
						GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidthMiniWide / 2, Screen.height * 0.595f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidthMiniWide, generalbarHeight), QuizLanguage.localisedTextArray [721, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
						break;
					case BonusType.XP_20:
						GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidthMiniWide / 2, Screen.height * 0.595f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidthMiniWide, generalbarHeight), QuizLanguage.localisedTextArray [722, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
						if (Application.internetReachability == NetworkReachability.NotReachable) {
							GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidthMiniWide / 2, Screen.height * 0.645f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidthMiniWide, generalbarHeight), QuizLanguage.localisedTextArray [1142, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
						}
						break;
					case BonusType.XP_VIDEO_100:
						GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidthMiniWide / 2, Screen.height * 0.595f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidthMiniWide, generalbarHeight), QuizLanguage.localisedTextArray [723, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
						break;
					case BonusType.XP_VIDEO_250:
						GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidthMiniWide / 2, Screen.height * 0.595f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidthMiniWide, generalbarHeight), QuizLanguage.localisedTextArray [724, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
						break;
					case BonusType.VIDEO_DOUBLE_REWARDS:
					case BonusType.VIDEO_DOUBLE_REWARDS_MULTI:
						// Outside a multiplayer match the summary builds a sentence from localised
						// parts plus xpGivenOut and coinsReward. After a paid double reward those
						// hold the doubled values.
						if (!QuizScriptNetworking.DoingMultiplayerMatch ()) {
							GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidthMiniWide / 2, Screen.height * 0.595f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidthMiniWide, generalbarHeight), QuizLanguage.localisedTextArray [725, (int)QuizLanguage.languageUsed] + xpGivenOut + QuizLanguage.localisedTextArray [726, (int)QuizLanguage.languageUsed] + coinsReward + " " + QuizLanguage.localisedTextArray [707, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
						} else {
							GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidthMiniWide / 2, Screen.height * 0.595f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidthMiniWide, generalbarHeight), QuizLanguage.localisedTextArray [727, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
						}
						
						break;
					case BonusType.MULTIPLAYER_POINTS_1:
						GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidthMiniWide / 2, Screen.height * 0.595f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidthMiniWide, generalbarHeight), QuizLanguage.localisedTextArray [728, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
						break;
					case BonusType.MULTIPLAYER_VIDEO_POINTS_2:
						GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidthMiniWide / 2, Screen.height * 0.595f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidthMiniWide, generalbarHeight), QuizLanguage.localisedTextArray [729, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
						break;
					case BonusType.MULTIPLAYER_VIDEO_POINTS_3:
						GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidthMiniWide / 2, Screen.height * 0.595f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidthMiniWide, generalbarHeight), QuizLanguage.localisedTextArray [730, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
						break;
					case BonusType.BADGE_TOKEN_1:
						GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidthMiniWide / 2, Screen.height * 0.595f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidthMiniWide, generalbarHeight), QuizLanguage.localisedTextArray [1112, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
						break;
					case BonusType.BADGE_TOKEN_2:
						GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidthMiniWide / 2, Screen.height * 0.595f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidthMiniWide, generalbarHeight), QuizLanguage.localisedTextArray [1113, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
						break;
					case BonusType.BADGE_TOKEN_3:
						GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidthMiniWide / 2, Screen.height * 0.595f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidthMiniWide, generalbarHeight), QuizLanguage.localisedTextArray [1114, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
						break;
					case BonusType.TWITTER_BADGE:
						GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidthMiniWide / 2, Screen.height * 0.595f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidthMiniWide, generalbarHeight), QuizLanguage.localisedTextArray [1115, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);

						break;
					case BonusType.XP_GAME_BOOST_1:
						GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidthMiniWide / 2, Screen.height * 0.595f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidthMiniWide, generalbarHeight), QuizLanguage.localisedTextArray [1117, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
						break;
						
					case BonusType.XP_GAME_BOOST_3:
						GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidthMiniWide / 2, Screen.height * 0.595f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidthMiniWide, generalbarHeight), QuizLanguage.localisedTextArray [1118, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
						break;
						
					case BonusType.XP_GAME_BOOST_5:
						GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidthMiniWide / 2, Screen.height * 0.595f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidthMiniWide, generalbarHeight), QuizLanguage.localisedTextArray [1119, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
						break;
					case BonusType.HINT_LIMIT_GAMES_1:
						GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidthMiniWide / 2, Screen.height * 0.605f - generalbarHeight3mini / 2 + tempoffset + yoffset, generalbarWidthMiniWide, generalbarHeight3mini), QuizLanguage.localisedTextArray [1120, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
						break;
					case BonusType.HINT_LIMIT_GAMES_3:
						GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidthMiniWide / 2, Screen.height * 0.605f - generalbarHeight3mini / 2 + tempoffset + yoffset, generalbarWidthMiniWide, generalbarHeight3mini), QuizLanguage.localisedTextArray [1121, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
						break;
					case BonusType.HINT_LIMIT_GAMES_5:
						GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidthMiniWide / 2, Screen.height * 0.605f - generalbarHeight3mini / 2 + tempoffset + yoffset, generalbarWidthMiniWide, generalbarHeight3mini), QuizLanguage.localisedTextArray [1122, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
						break;
					}
				}
				break;
			// The failure panel reuses the prompt layout, with a localised failure line.
			case RewardState.REWARD_TWITTER_FAILED:
				{
					GUI.color = colourTier1a;
					if (useNewColourScheme) {
						GUI.color = colourLevel4;
					}
					GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidth * buttonScaleTimer [1] / 2, Screen.height * 0.560f - generalbarHeight * buttonScaleTimer [1] / 2 + tempoffset + yoffset, generalbarWidth * buttonScaleTimer [1], generalbarHeight * buttonScaleTimer [1]), "", menuQuestionbar11Style);

					if (useNewColourScheme) {
						GUI.color = colourNormal;
					}
					GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidth * buttonScaleTimer [1] / 2, Screen.height * 0.635f - generalbarHeight * buttonScaleTimer [1] / 2 + tempoffset + yoffset, generalbarWidth * buttonScaleTimer [1], generalbarHeight * buttonScaleTimer [1]), "", menuQuestionbar11Style);

					GUI.color = colourNormal;
					questionButtonInvisStyle.alignment = TextAnchor.UpperCenter;
					questionButtonInvisStyle.fontSize = fontSize3;
					questionButtonInvisStyle.font = QuizLanguage.fontBariolBold;
					GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidth / 2, Screen.height * 0.56f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidth, generalbarHeight), QuizLanguage.localisedTextArray [702, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
					questionButtonInvisStyle.font = QuizLanguage.fontBariol;
					FadeText (1, true);
					questionButtonInvisStyle.alignment = TextAnchor.LowerCenter;
					GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidth / 2, Screen.height * 0.635f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidth, generalbarHeight), QuizLanguage.localisedTextArray [1069, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);

					ResetButtonStyle (questionButtonInvisStyle, questionButtonInvisStyleInitial);

					// twitterWaitTimer was zeroed when this state was entered. After 5 s the chest
					// goes to REWARD_REMOVE_REWARDBOX_FULLY and disappears.
					twitterWaitTimer += Time.deltaTime;
					if (twitterWaitTimer > 5) {
						rewardState = RewardState.REWARD_REMOVE_REWARDBOX_FULLY;
					}
				}
				break;
			case RewardState.REWARD_TWITTER_WAIT:
				{
					// The timer counts from the moment the login dialog or post was started, and
					// is compared with LOGIN_TIMEOUT_TIME below.
					twitterWaitTimer += Time.deltaTime;

					questionButtonInvisStyle.fontSize = fontSize2;
					questionButtonInvisStyle.alignment = TextAnchor.MiddleCenter;
					questionButtonInvisStyle.padding.left = 0;

					// The waiting panels are drawn only while logging in. During
					// SHOW_AWARD_SCREEN_POSTING nothing is drawn here.
					if (dopuzzlestate != dopuzzleSubtstate.SHOW_AWARD_SCREEN_POSTING) {
						GUI.color = colourTier1a;
						if (useNewColourScheme) {
							GUI.color = colourLevel4;
						}
						GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidth * buttonScaleTimer [1] * newsButtonTimer2 / 2, Screen.height * 0.560f - generalbarHeight * buttonScaleTimer [1] * newsButtonTimer2 / 2 + tempoffset + yoffset, generalbarWidth * buttonScaleTimer [1] * newsButtonTimer2, generalbarHeight * buttonScaleTimer [1] * newsButtonTimer2), "", menuQuestionbar11Style);
						if (useNewColourScheme) {
							GUI.color = colourLevel2;
						}
						GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidth * buttonScaleTimer [1] * newsButtonTimer2 / 2, Screen.height * 0.635f - generalbarHeight * buttonScaleTimer [1] * newsButtonTimer2 / 2 + tempoffset + yoffset, generalbarWidth * buttonScaleTimer [1] * newsButtonTimer2, generalbarHeight * buttonScaleTimer [1] * newsButtonTimer2), "", menuQuestionbar11Style);



						GUI.color = colourNormal;
						FadeText (1, true);
						questionButtonInvisStyle.alignment = TextAnchor.UpperCenter;
						questionButtonInvisStyle.font = QuizLanguage.fontBariolBold;
						GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidth / 2, Screen.height * 0.56f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidth, generalbarHeight), QuizLanguage.localisedTextArray [702, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
						questionButtonInvisStyle.font = QuizLanguage.fontBariol;
						questionButtonInvisStyle.fontSize = fontSize3;
						questionButtonInvisStyle.alignment = TextAnchor.LowerCenter;
						GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidth / 2, Screen.height * 0.635f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidth, generalbarHeight), QuizLanguage.localisedTextArray [731, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);

						ResetButtonStyle (questionButtonInvisStyle, questionButtonInvisStyleInitial);

						GUI.color = colourNormal;
						questionButtonInvisStyle.alignment = TextAnchor.MiddleLeft;
						float tweetIconsize = Screen.width * 0.1f;
						GUI.Label (new Rect (Screen.width * 0.5f - tweetIconsize / 2, Screen.height * 0.600f - tweetIconsize / 2 + tempoffset, tweetIconsize, tweetIconsize), uiPics [10]);
					}


					// The checks run in order, so a reported login failure wins over everything
					// else. Then a timeout or a failed post leads to REWARD_TWITTER_FAILED. Then a
					// posted image moves to the callback wait. Only after that can success reveal
					// the chest.
					if (rewardState == RewardState.REWARD_TWITTER_WAIT && QuizTwitter.twitterFailedLoggedIn) {
						rewardState = RewardState.REWARD_TWITTER_FAILED;
						twitterWaitTimer = 0;
					} else if (twitterWaitTimer > LOGIN_TIMEOUT_TIME || TwitterPostFailed) {
						rewardState = RewardState.REWARD_TWITTER_FAILED;
						twitterWaitTimer = 0;
					} else if (PostedTwitterImage) {
						rewardState = RewardState.REWARD_WAIT_FOR_TWITTER_CALLBACK;
						givenOutRewardSafetyFlag = false;
						twitterWaitTimer = 0;
					} else if (rewardState == RewardState.REWARD_TWITTER_WAIT) {
						// On the Windows editor and Windows player the post counts as successful
						// at once, so the reveal starts without any Twitter result.
						if (TwitterPostSuccessful || (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer)) {
							rewardState = RewardState.REVEAL_REWARD;
							adrewardTimer = 0;
							rewardChestTimer = 0;
						}
					}


					break;
				}
			case RewardState.REWARD_WAIT_FOR_AD:
			case RewardState.REWARD_WAIT_FOR_AD_SUCCESS:
			case RewardState.REWARD_WAIT_FOR_AD_FAIL:
			case RewardState.REWARD_WAIT_FOR_TWITTER_CALLBACK:
				// In REWARD_WAIT_FOR_AD the success check runs every pass. adrewardTimer keeps
				// counting until the state changes.
				if (rewardState == RewardState.REWARD_WAIT_FOR_AD) {
					adrewardTimer += Time.deltaTime;
					// The outer test accepts an ad success, a posted Twitter image or the Windows
					// editor. On the Windows player it still needs one of the first two before the
					// inner test can use the platform shortcut.
					if (QuizAds.DidVCAdSucceed () || PostedTwitterImage || Application.platform == RuntimePlatform.WindowsEditor) {
						if (rewardState == RewardState.REWARD_WAIT_FOR_AD) {
							if (QuizAds.DidVCAdSucceed () || (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer)) {
								// The success state is set before the grant switch. A case that
								// assigns its own state below overrides it in the same pass. The
								// coin cases leave it, so those show the success wait for 2 s.
								rewardState = RewardState.REWARD_WAIT_FOR_AD_SUCCESS;
								givenOutRewardSafetyFlag = false;
								adrewardTimer = 0;
							}
						}


						// givenOutRewardSafetyFlag makes the payout run once per ad. If the block
						// was entered only through PostedTwitterImage, the state stays
						// REWARD_WAIT_FOR_AD, but the flag still stops any repeat payment on later
						// passes.
						if (!givenOutRewardSafetyFlag) {
							givenOutRewardSafetyFlag = true;

							Dictionary<string, string> tempo = new Dictionary<string, string> ();
							tempo.Add ("Type", BonusTypeName (bonusGiven));
							FlurryEvents.FlurryLogEvents (FlurryEvents.flurryEventId.MONETISATION_Success.ToString (), tempo);
							switch (bonusGiven) {
							// The coin payouts check only givenOutRewardSafetyFlag, not
							// hasRewardBeenGiven. The DebugPrint logs the balance before the coins
							// are added.
							case BonusType.COINS_VIDEO_50://give the player 50 coins
								DebugPrint ("Give the player 50 coins - current balance = " + playerdata.coins, debugprintType.TEMP);
								GivePlayerCoins (50, QuizLanguage.localisedTextArray [1044, (int)QuizLanguage.languageUsed]);

								Dictionary<string, string> tempo5 = new Dictionary<string, string> ();
								tempo5.Add ("Type", BonusTypeName (bonusGiven));
								FlurryEvents.FlurryLogEvents (FlurryEvents.flurryEventId.BONUS_CLAIMED.ToString (), tempo5);
								break;
							case BonusType.COINS_VIDEO_100://give the player 100 coins
								DebugPrint ("Give the player 100 coins - current balance = " + playerdata.coins, debugprintType.TEMP);
								GivePlayerCoins (100, QuizLanguage.localisedTextArray [1044, (int)QuizLanguage.languageUsed]);

								Dictionary<string, string> tempo3 = new Dictionary<string, string> ();
								tempo3.Add ("Type", BonusTypeName (bonusGiven));
								FlurryEvents.FlurryLogEvents (FlurryEvents.flurryEventId.BONUS_CLAIMED.ToString (), tempo3);
								break;
							// Token and XP payouts also check hasRewardBeenGiven and then jump to
							// REWARD_REMOVE_REWARDBOX, skipping the 2 s success wait.
							case BonusType.VIDEO_BADGE_TOKEN_2:
								if (hasRewardBeenGiven == false) {
									hasEarnedBadgeToken = true;
									hasRewardBeenGiven = true;
									RewardBadgeToken (2);
									Dictionary<string, string> tempo2 = new Dictionary<string, string> ();
									tempo2.Add ("Type", BonusTypeName (bonusGiven));
									FlurryEvents.FlurryLogEvents (FlurryEvents.flurryEventId.BONUS_CLAIMED.ToString (), tempo2);
									rewardState = RewardState.REWARD_REMOVE_REWARDBOX;
								}

								break;
							case BonusType.VIDEO_BADGE_TOKEN_5:
								if (hasRewardBeenGiven == false) {
									hasEarnedBadgeToken = true;
									hasRewardBeenGiven = true;
									RewardBadgeToken (5);
									Dictionary<string, string> tempo2 = new Dictionary<string, string> ();
									tempo2.Add ("Type", BonusTypeName (bonusGiven));
									FlurryEvents.FlurryLogEvents (FlurryEvents.flurryEventId.BONUS_CLAIMED.ToString (), tempo2);
									rewardState = RewardState.REWARD_REMOVE_REWARDBOX;
								}


								break;
							case BonusType.XP_VIDEO_100:
								if (hasRewardBeenGiven == false) {
									hasRewardBeenGiven = true;
									GiveXpReward (100);
									rewardState = RewardState.REWARD_REMOVE_REWARDBOX;
									Dictionary<string, string> tempo2 = new Dictionary<string, string> ();
									tempo2.Add ("Type", BonusTypeName (bonusGiven));
									FlurryEvents.FlurryLogEvents (FlurryEvents.flurryEventId.BONUS_CLAIMED.ToString (), tempo2);
								}
								break;
							case BonusType.XP_VIDEO_250:
								if (hasRewardBeenGiven == false) {
									hasRewardBeenGiven = true;
									GiveXpReward (250);
									rewardState = RewardState.REWARD_REMOVE_REWARDBOX;
									Dictionary<string, string> tempo2 = new Dictionary<string, string> ();
									tempo2.Add ("Type", BonusTypeName (bonusGiven));
									FlurryEvents.FlurryLogEvents (FlurryEvents.flurryEventId.BONUS_CLAIMED.ToString (), tempo2);
								}
								break;
							case BonusType.VIDEO_DOUBLE_REWARDS:
								
							case BonusType.VIDEO_DOUBLE_REWARDS_MULTI:

								// BONUS_CLAIMED is logged before the branch. Both double-reward
								// types set hasRewardBeenGiven, so this block pays at most once.
								if (hasRewardBeenGiven == false) {
									Dictionary<string, string> tempo2 = new Dictionary<string, string> ();
									tempo2.Add ("Type", BonusTypeName (bonusGiven));
									FlurryEvents.FlurryLogEvents (FlurryEvents.flurryEventId.BONUS_CLAIMED.ToString (), tempo2);

									if (bonusGiven == BonusType.VIDEO_DOUBLE_REWARDS) {
										print ("give out NON multi rewards");
										hasRewardBeenGiven = true;
										// A single-player double gives a flat 200 XP plus one more
										// copy of coinsReward, before coinsReward itself is
										// doubled below.
										GiveXpReward (200);
										GivePlayerCoins (coinsReward, QuizLanguage.localisedTextArray [1045, (int)QuizLanguage.languageUsed]);
										rewardState = RewardState.REWARD_REMOVE_REWARDBOX;
									} else {
										print ("give out multi rewards");
										// A multiplayer double awards the round's totalPoints
										// again and stores twice the total. For example, a total
										// of 6 awards 6 more and stores 12.
										DoMultiplayerPointReward (QuizScriptNetworking.GetMultiRoundScore ().totalPoints);
										rewardState = RewardState.REWARD_HAS_BEEN_GIVEN;
										hasRewardBeenGiven = true;

										QuizScriptNetworking.SetMultiRoundScoreTotalPoints (QuizScriptNetworking.GetMultiRoundScore ().totalPoints * 2);
									}

									// The shown reward figures are doubled for the summary at the
									// REWARD_HAS_BEEN_GIVEN screen. For example, xpGivenOut 150
									// and coinsReward 20 become 300 and 40.
									coinsReward *= 2;
									xpReward = (int)(xpGivenOut) * 2;
									xpGivenOut = xpReward;

								}
								break;
							case BonusType.MULTIPLAYER_VIDEO_POINTS_2:
								if (hasRewardBeenGiven == false) {
									DoMultiplayerPointReward (2);
									rewardState = RewardState.REWARD_HAS_BEEN_GIVEN;
									Dictionary<string, string> tempo2 = new Dictionary<string, string> ();
									tempo2.Add ("Type", BonusTypeName (bonusGiven));
									FlurryEvents.FlurryLogEvents (FlurryEvents.flurryEventId.BONUS_CLAIMED.ToString (), tempo2);
								}
								break;
							case BonusType.MULTIPLAYER_VIDEO_POINTS_3:
								if (hasRewardBeenGiven == false) {
									DoMultiplayerPointReward (3);
									rewardState = RewardState.REWARD_HAS_BEEN_GIVEN;
									Dictionary<string, string> tempo2 = new Dictionary<string, string> ();
									tempo2.Add ("Type", BonusTypeName (bonusGiven));
									FlurryEvents.FlurryLogEvents (FlurryEvents.flurryEventId.BONUS_CLAIMED.ToString (), tempo2);
								}
								break;
							}
						}
					} else if (QuizAds.DidVCAdFail ()) {
						rewardState = RewardState.REWARD_WAIT_FOR_AD_FAIL;
						givenOutRewardSafetyFlag = false;
						adrewardTimer = 0;
					}
				} else if (rewardState == RewardState.REWARD_WAIT_FOR_AD_SUCCESS) {
					adrewardTimer += Time.deltaTime;
					// After 2 s of the success state the chest ends in REWARD_HAS_BEEN_GIVEN,
					// where the summary text is chosen.
					if (adrewardTimer > 2) {
						rewardState = RewardState.REWARD_HAS_BEEN_GIVEN;
					}
				} else if (rewardState == RewardState.REWARD_WAIT_FOR_AD_FAIL) {
					// The failure message stays for 2 s and then ends in REWARD_HAS_BEEN_GIVEN
					// like a success. The message panels are still drawn on the pass that changes
					// state.
					adrewardTimer += Time.deltaTime;
					if (adrewardTimer > 2) {
						rewardState = RewardState.REWARD_HAS_BEEN_GIVEN;
					}
					GUI.color = colourLevel4;
					GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidth * buttonScaleTimer [1] / 2, Screen.height * 0.570f - generalbarHeight * buttonScaleTimer [1] / 2 + tempoffset + yoffset, generalbarWidth * buttonScaleTimer [1], generalbarHeight * buttonScaleTimer [1]), "", menuQuestionbar11Style);
					GUI.color = colourLevel2;
					GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidth * buttonScaleTimer [1] / 2, Screen.height * 0.69f - generalbarHeight3 * buttonScaleTimer [1] / 2 + tempoffset + yoffset, generalbarWidth * buttonScaleTimer [1], generalbarHeight3 * buttonScaleTimer [1]), "", menuQuestionbar11Style);

					questionButtonInvisStyle.fontSize = fontSize3;
					GUI.color = colourNormal;
					GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidth / 2, Screen.height * 0.570f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidth, generalbarHeight), QuizLanguage.localisedTextArray [732, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
					questionButtonInvisStyle.fontSize = fontSize3;
					GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidth / 2, Screen.height * 0.69f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidth, generalbarHeight), QuizLanguage.localisedTextArray [733, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);

					ResetButtonStyle (questionButtonInvisStyle, questionButtonInvisStyleInitial);
				} else if (rewardState == RewardState.REWARD_WAIT_FOR_TWITTER_CALLBACK) {

					// After the image is posted, this waits for the Twitter success flag. On
					// Windows platforms it passes at once. A timeout or a failed post leads to
					// REWARD_TWITTER_FAILED.
					twitterWaitTimer += Time.deltaTime;
					if (TwitterPostSuccessful || (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer)) {
						// Both timers and rewardChestTimer are zeroed so the reveal animation and
						// the later 5 s countdown start from zero.
						rewardState = RewardState.REVEAL_REWARD;
						twitterWaitTimer = 0;
						adrewardTimer = 0;
						rewardChestTimer = 0;
					} else if (twitterWaitTimer > LOGIN_TIMEOUT_TIME || TwitterPostFailed) {
						rewardState = RewardState.REWARD_TWITTER_FAILED;
						twitterWaitTimer = 0;
					}

					GUI.color = colourLevel4;
					GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidth * buttonScaleTimer [1] / 2, Screen.height * 0.570f - generalbarHeight * buttonScaleTimer [1] / 2 + tempoffset + yoffset, generalbarWidth * buttonScaleTimer [1], generalbarHeight * buttonScaleTimer [1]), "", menuQuestionbar11Style);
					GUI.color = colourLevel2;
					GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidth * buttonScaleTimer [1] / 2, Screen.height * 0.69f - generalbarHeight3 * buttonScaleTimer [1] / 2 + tempoffset + yoffset, generalbarWidth * buttonScaleTimer [1], generalbarHeight3 * buttonScaleTimer [1]), "", menuQuestionbar11Style);

					questionButtonInvisStyle.fontSize = fontSize3;
					GUI.color = colourNormal;
					GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidth / 2, Screen.height * 0.570f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidth, generalbarHeight), QuizLanguage.localisedTextArray [1134, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
					questionButtonInvisStyle.fontSize = fontSize3;
					GUI.Label (new Rect (Screen.width * 0.5f - generalbarWidth / 2, Screen.height * 0.69f - generalbarHeight / 2 + tempoffset + yoffset, generalbarWidth, generalbarHeight), QuizLanguage.localisedTextArray [920, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);

					ResetButtonStyle (questionButtonInvisStyle, questionButtonInvisStyleInitial);
				}
				break;
			default:
				break;
			}
		}
		
		// Coming back from pause during the Twitter gacha counts as the image having been posted.
		// The next pass in REWARD_TWITTER_WAIT then moves to the callback wait.
		if (twitterGacha && resumedFromPause) {
			paused = false;
			PostedTwitterImage = true;
			resumedFromPause = false;
		}
		
		// A Twitter brag without a login stays pending. It is cancelled, together with
		// wantposttwitterimage, only once the login is reported as failed.
		if (doneTwitterBrag && !QuizTwitter.twitterLoggedIn) {
			if (QuizTwitter.twitterFailedLoggedIn) {
				doneTwitterBrag = false;
				wantposttwitterimage = false;
			}
			
		} else if ((doneTwitterBrag && QuizTwitter.twitterLoggedIn) || doneFacebookBrag) {
			// Until an image is posted or donePostMessage is set, this runs on every call. The
			// screen is switched to a 440x330 window and the viral share layout for that size is
			// drawn.
			if (!PostedTwitterImage && !donePostMessage) {
				int shareWidth = 440;
				int shareHeight = 330;
				Screen.SetResolution (shareWidth, shareHeight, false);
                // Daily puzzles use their own share layout. Other games pass isMultiplayer so the
                // layout can differ for multiplayer.
                if (doingDailyPuzzles)
                {
                    ShowDailyPuzzleCompletedViralShare(shareWidth, shareHeight);
                }
                else
                {
                    ShowPuzzleCompletedViralShare(shareWidth, shareHeight, isMultiplayer);
                    DebugPrint("showing puzzle complete viral share - multiplayer = " + isMultiplayer, debugprintType.ETCETERA);
                }
				//Post Native Share
				if (doneFacebookBrag) {
					PostNativeShareFinishPuzzle (shareWidth, shareHeight);
				}
			}
		}
		// After a posted Twitter brag or a finished message, the display is returned to normal.
		if ((PostedTwitterImage && doneTwitterBrag) || donePostMessage) {
			//make sure screen is back to normal resolution
			if (Screen.width != nativeResolutionx) {
				// Only the width is compared, so this block runs on any call where Screen.width
				// differs from nativeResolutionx, for example at the 440-wide share size. It
				// restores full screen at the native size and resets the font sizes to their init
				// values.
				Screen.SetResolution (nativeResolutionx, nativeResolutiony, true);
				
				fontSize3 = fontSize3init;
				fontSizeAnswerbuttons = fontSizeAnswerbuttonsInit;
				fontSize1_largest = fontSize1_largestInit;
				
				
				fontSize3 = fontSize3init;
				fontSizeAnswerbuttons = fontSizeAnswerbuttonsInit;
				fontSize1_largest = fontSize1_largestInit;
			}
			
			// On the native-share path, once donePostMessage is set, PostedTwitterImage is set
			// too. This stops the share block above from repeating and reopens the display gate at
			// the top of the method.
			if (doneFacebookBrag) {
				PostedTwitterImage = true;
			}
		}
	}
}
