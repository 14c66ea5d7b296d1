/*
 * Gives every art and sound field of QuizScript a named object up front, and gathers the small
 * helpers that the rest of the class calls. Most helpers read or write shared static state: the
 * single animating button, the working font sizes, the answer being built from tapped fragments,
 * and the flags and values of a pending award banner. The challenge queries and the multiplayer
 * reward work on playerdata, and the reward saves it at once. The analytics helpers each send one
 * named event with a few values. InitMultiplayerPuzzleSeeds builds a repeatable seed table and
 * publishes it to PuzzleSeeds in one assignment.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

//
// main Quiz script
// the scene's art arrays, style and debug helpers,
// the award banners, challenges and analytics calls
//

public partial class QuizScript : MonoBehaviour
{
	// the fade screen is the last transition slot
	private const int MAXTRANSITIONS = NUMOFFSETS;

	// art the scene assigns
	public Texture2D[] categoryPics = BlankArt("category", 10);
	/// <summary>
	/// Each theme array has one slot per QuizData.Theme value below MAX, so a theme's enum value
	/// indexes its picture directly.
	/// </summary>
	public Texture2D[] countryPics = BlankArt("country", (int)Country.MAX);
	public Texture2D[] themePics_01_Geography = BlankArt("theme01_", (int)QuizData.Theme.MAX);
	public Texture2D[] themePics_02_General = BlankArt("theme02_", (int)QuizData.Theme.MAX);
	public Texture2D[] themePics_03_Lifestyle = BlankArt("theme03_", (int)QuizData.Theme.MAX);
	public Texture2D[] themePics_04_Literature = BlankArt("theme04_", (int)QuizData.Theme.MAX);
	public Texture2D[] themePics_05_Movies = BlankArt("theme05_", (int)QuizData.Theme.MAX);
	public Texture2D[] themePics_06_Music = BlankArt("theme06_", (int)QuizData.Theme.MAX);
	public Texture2D[] themePics_07_ScienceAndNature = BlankArt("theme07_", (int)QuizData.Theme.MAX);
	public Texture2D[] themePics_08_Sports = BlankArt("theme08_", (int)QuizData.Theme.MAX);
	public Texture2D[] themePics_09_Television = BlankArt("theme09_", (int)QuizData.Theme.MAX);
	public Texture2D[] themePics_10_ToysAndGames = BlankArt("theme10_", (int)QuizData.Theme.MAX);

	// badge art in badge id order: initial, twenty per category, common, rare, epic, achievements, twitter
	public Texture[] badgepics_00_initial = BlankArt("badge00_", 1);
	public Texture2D[] badgepics_01_geography = BlankArt("badge01_", 20);
	public Texture2D[] badgepics_02_genknowledge = BlankArt("badge02_", 20);
	public Texture2D[] badgepics_03_lifestyle = BlankArt("badge03_", 20);
	public Texture2D[] badgepics_04_literature = BlankArt("badge04_", 20);
	public Texture2D[] badgepics_05_movies = BlankArt("badge05_", 20);
	public Texture2D[] badgepics_06_music = BlankArt("badge06_", 20);
	public Texture2D[] badgepics_07_scienceandnature = BlankArt("badge07_", 20);
	public Texture2D[] badgepics_08_sports = BlankArt("badge08_", 20);
	public Texture2D[] badgepics_09_tv = BlankArt("badge09_", 20);
	public Texture2D[] badgepics_10_toysandgames = BlankArt("badge10_", 20);
	public Texture2D[] badgepics_11_common = BlankArt("badge11_", 20);
	public Texture2D[] badgepics_12_rare = BlankArt("badge12_", 20);
	public Texture2D[] badgepics_13_epic = BlankArt("badge13_", 10);
	/// <summary>
	/// Sized to the badges lying strictly between BADGE_EPIC_10 and BADGE_TWITTER_TWEET1; the count
	/// depends on the enum keeping that order, and a negative result would make BlankArt's array
	/// allocation throw.
	/// </summary>
	public Texture2D[] badgepics_14_achieve = BlankArt("badge14_", (int)Badges.BADGE_TWITTER_TWEET1 - (int)Badges.BADGE_EPIC_10 - 1);
	/// <summary>
	/// Covers BADGE_TWITTER_TWEET1 up to but not including BADGE_TRAINER_EASY.
	/// </summary>
	public Texture2D[] badgepics_15_twitter = BlankArt("badge15_", (int)Badges.BADGE_TRAINER_EASY - (int)Badges.BADGE_TWITTER_TWEET1);
	/// <summary>
	/// One slot per Badges value, so a badge's enum value can index it directly.
	/// </summary>
	public Texture[] badgePicsUsed = new Texture[(int)Badges.MAX];

	private static Texture2D[] percentPics = new Texture2D[16];

	private Camera particlecamera;

	private float questionButtonWidth;
	private float questionButtonHeight;
	// the question whose button pulses for the hint check; -1 is none
	private int hintCheckButton = -1;

	// the sounds the scene assigns
	public QuizScript()
	{
		audioMenuSelectClick_SFX = new AudioClip("MenuSelectClick", 1f);
		audioMenuBack_SFX = new AudioClip("MenuBack", 1f);
		audioUnlockPuzzle_SFX = new AudioClip("UnlockPuzzle", 1f);
		audioAnswerClick_SFX = new AudioClip("AnswerClick", 1f);
		audioCorrectAnswer_SFX = new AudioClip("CorrectAnswer", 1f);
		audioUndoGuess_SFX = new AudioClip("UndoGuess", 1f);
		audioGetAHint_SFX = new AudioClip("GetAHint", 1f);
		audioXPTick_SFX = new AudioClip("XPTick", 1f);
		audioLevelUp_SFX = new AudioClip("LevelUp", 1f);
		audioFirework_SFX = new AudioClip("Firework", 1f);
		audioapplause_SFX = new AudioClip("applause", 1f);
		audioBonusUnveiled_SFX = new AudioClip("BonusUnveiled", 1f);
		audioBadgeMachineRatchet_SFX = new AudioClip("BadgeMachineRatchet", 1f);
		audioBadgeReveal_SFX = new AudioClip("BadgeReveal", 1f);
		audioStorePurchase_SFX = new AudioClip("StorePurchase", 1f);
		audioAchievementClaim_SFX = new AudioClip("AchievementClaim", 1f);
		audioCoinGain_SFX = new AudioClip("CoinGain", 1f);
		audioCoinSpend_SFX = new AudioClip("CoinSpend", 1f);
		audioMultiplayerLevelup_SFX = new AudioClip("MultiplayerLevelup", 1f);
		audioMultiOpponentScored_SFX = new AudioClip("MultiOpponentScored", 1f);
		audioNewDailyPuzzle_SFX = new AudioClip("NewDailyPuzzle", 1f);
		audioNewPuzzleTier_SFX = new AudioClip("NewPuzzleTier", 1f);
		audioFoundAMatch_SFX = new AudioClip("FoundAMatch", 1f);
		audioCountdown_SFX = new AudioClip("Countdown", 1f);
		audioLostMultiplayer_SFX = new AudioClip("LostMultiplayer", 1f);
		audioCompletedLevel_SFX = new AudioClip("CompletedLevel", 1f);
	}

	/// <summary>
	/// Static because field initializers cannot call instance methods; each texture is named prefix
	/// plus index, so BlankArt("badge01_", 20) yields badge01_0 to badge01_19, and a count of 0
	/// gives an empty array.
	/// </summary>
	private static Texture2D[] BlankArt(string name, int count)
	{
		Texture2D[] pics = new Texture2D[count];
		for (int i = 0; i < count; i++)
		{
			pics[i] = new Texture2D();
			pics[i].name = name + i;
		}
		return pics;
	}

	/// <summary>
	/// The tier badge of each category and tier: BADGE_CATc_TIERt sits at (c - 1) * 20 + t.
	/// </summary>
	private static Badges[,] CategoryBadges()
	{
		// The second dimension uses NUM_THEMES as the number of tiers in each category.
		Badges[,] badges = new Badges[QuizData.NUM_CATEGORIES, QuizData.NUM_THEMES];
		for (int category = 0; category < QuizData.NUM_CATEGORIES; category++)
		{
			for (int tier = 0; tier < QuizData.NUM_THEMES; tier++)
			{
				// Relies on the tier badges being contiguous in the enum, category by category;
				// for example, [1, 0] lands NUM_THEMES values after BADGE_CAT1_TIER1.
				badges[category, tier] = Badges.BADGE_CAT1_TIER1 + category * QuizData.NUM_THEMES + tier;
			}
		}
		return badges;
	}

	/// <summary>
	/// Reads "rrggbb" or "rrggbbaa".
	/// </summary>
	public static Color ColorFromHTML(string hex)
	{
		// Without an alpha pair the colour is opaque.
		float a = 1f;
		if (hex.Length >= 8)
		{
			// Characters 6 and 7 give alpha; "ff800080" reads as r 1, g and a 128/255 (about
			// 0.502), and b 0. A leading '#' is not skipped, so int.Parse would throw on it.
			a = int.Parse(hex.Substring(6, 2), NumberStyles.HexNumber) / 255f;
		}
		return new Color(int.Parse(hex.Substring(0, 2), NumberStyles.HexNumber) / 255f,
		                 int.Parse(hex.Substring(2, 2), NumberStyles.HexNumber) / 255f,
		                 int.Parse(hex.Substring(4, 2), NumberStyles.HexNumber) / 255f, a);
	}

	public static void DebugPrint(object text, debugprintType type)
	{
		// Both checks must pass, so the one type held in ignoreDebugType is muted even when
		// printing is allowed.
		if (CanIPrint() && type != ignoreDebugType)
		{
			print(text);
		}
	}

	/// <summary>
	/// Copies the initial style back over the working copy after a method changed its size,
	/// font, alignment or padding.
	/// </summary>
	private static void ResetButtonStyle(GUIStyle style, GUIStyle initial)
	{
		// Only the listed properties are restored, copied value by value; any other change made to
		// the working style, such as text colour, stays.
		style.fontSize = initial.fontSize;
		style.font = initial.font;
		style.fontStyle = initial.fontStyle;
		style.alignment = initial.alignment;
		style.padding.left = initial.padding.left;
		style.padding.right = initial.padding.right;
		style.padding.top = initial.padding.top;
		style.padding.bottom = initial.padding.bottom;
		style.normal.background = initial.normal.background;
		style.hover.background = initial.hover.background;
	}

	private static void DoButtonScaleSetup(int button)
	{
		// The usual path, where the shrink starts from whatever timer value the button already
		// has.
		DoButtonScaleSetup(button, false);
	}

	/// <summary>
	/// Starts the press animation of a button: it shrinks, then grows back to 1 in ProcessButtonScale.
	/// Instant starts it fully pressed.
	/// </summary>
	private static void DoButtonScaleSetup(int button, bool instant)
	{
		// Only one button animates at a time, so a new press takes over from any button still
		// scaling.
		buttonScaleToUse = button;
		buttonScaleTimerDirection = -1.0f;
		if (instant)
		{
			// The index must be within buttonScaleTimer.
			buttonScaleTimer[button] = 0.8f;
		}
	}

	/// <summary>
	/// Sets the working font sizes back to the sizes SetupFontSizes scaled for this screen.
	/// </summary>
	public static void ResizeFonts()
	{
		// Each working size goes back to its Init counterpart; sizes not listed here are left as
		// they are.
		fontSize1_largest = fontSize1_largestInit;
		fontSize2 = fontSize2init;
		fontSizeAnswerbuttons = fontSizeAnswerbuttonsInit;
		fontSize3 = fontSize3init;
		fontSizeQuestions = fontSizeQuestionsinit;
		fontSize4_smallest = fontSize4init;
		fontSize4_multiplayer = fontSize4multiplayerinit;
		fontSize5_extrasmall = fontSize5init;
		fontSize4puzzletext = fontSize4puzzletextinit;
		fontSizecoins = fontSizecoinsinit;
	}

	/// <summary>
	/// Takes the last tapped fragment back off the answer being built.
	/// </summary>
	private static void RemoveLastSplit()
	{
		// On an empty answer there is nothing to undo.
		if (currentAnswerList.Count == 0)
			return;

		// currentAnswerList holds fragment indexes in tap order, so the last one is the latest
		// tap.
		int last = currentAnswerList[currentAnswerList.Count - 1];
		currentAnswerList.RemoveAt(currentAnswerList.Count - 1);
		// Unmarking lets the player tap that fragment again.
		lettersSelected[last] = false;

		// The text is rebuilt from the remaining fragments because fragments differ in length;
		// with splits "CA", "T", "S" and list [0, 1], removing 1 leaves "CA".
		currentAnswer = string.Empty;
		for (int i = 0; i < currentAnswerList.Count; i++)
			currentAnswer += lettersSplits[currentAnswerList[i]];
	}

	/// <summary>
	/// Passed by ref so the caller's variable receives the new array, and any old contents are
	/// dropped; a=2, b=3, c=4, d=5 gives 24 zeroed int[5] rows.
	/// </summary>
	private static void Setup4DArray(ref int[][][][] array, int a, int b, int c, int d)
	{
		array = new int[a][][][];
		for (int i = 0; i < a; i++)
		{
			array[i] = new int[b][][];
			for (int j = 0; j < b; j++)
			{
				array[i][j] = new int[c][];
				for (int k = 0; k < c; k++)
				{
					array[i][j][k] = new int[d];
				}
			}
		}
	}

	// award banners
	private static void ShowCoinsAward(int amount, string reason)
	{
		// Only one coin award is pending at a time; a second call before it shows overwrites the
		// amount and reason.
		doCoinsReward = true;
		doCoinsRewardAmount = amount;
		doCoinsRewardString = reason;
	}

	private static void ShowAchievementAward(int amount, string reason, Badges badge)
	{
		doAchievementReward = true;
		doAchievementRewardAmount = amount;
		doAchievementRewardString = reason;
		doAchiveementBadge = badge;
	}

	private static void ShowExtraUnlocked(QuizGeneralIAP.purchaseType purchase)
	{
		doExtrasReward = true;
		// Resetting the timer starts the extras banner from its beginning.
		extrasRewardTimer = 0;
	}

	// multiplayer challenge
	private bool HasAChallange()
	{
		// The null test comes first, so playerdata is consulted only when a challenge object
		// exists.
		return currentChallenge != null && playerdata.challengetype != ChallengeType.NONE;
	}

	private bool HasChallengeBeenFinished()
	{
		// Reaching the limit exactly counts as finished; this dereferences currentChallenge, so
		// check HasAChallange first.
		return playerdata.challengescore >= currentChallenge.limit;
	}

	private string ShowChallengeDescription()
	{
		// The description is the enum member's name as written.
		return playerdata.challengetype.ToString();
	}

	private int GetCurrentChallengeScore()
	{
		return playerdata.challengescore;
	}

	/// <summary>
	/// Adds multiplayer points to the current category.
	/// </summary>
	private void DoMultiplayerPointReward(int points)
	{
		switch (currentCategory)
		{
		case QuizData.Category.GEOGRAPHY_1: playerdata.multi1Points += points; break;
		case QuizData.Category.GENERAL_KNOWLEDGE_2: playerdata.multi2Points += points; break;
		case QuizData.Category.LIFESTYLE_3: playerdata.multi3Points += points; break;
		case QuizData.Category.LITERATURE_4: playerdata.multi4Points += points; break;
		case QuizData.Category.MOVIES_5: playerdata.multi5Points += points; break;
		case QuizData.Category.MUSIC_6: playerdata.multi6Points += points; break;
		case QuizData.Category.SCIENCE_AND_NATURE_7: playerdata.multi7Points += points; break;
		case QuizData.Category.SPORTS_8: playerdata.multi8Points += points; break;
		case QuizData.Category.TOYS_AND_GAMES_9: playerdata.multi9Points += points; break;
		// Every category not listed above adds to multi10Points.
		default: playerdata.multi10Points += points; break;
		}
		// Saves straight after each reward, so the points persist even if the game stops right
		// after.
		QuizLoadSave.SaveAllUnityPlayerPrefs(0, false);
	}

	/// <summary>
	/// Has the engine write the screen to a file and hands its path on.
	/// </summary>
	private IEnumerator saveScreenshotToSDCard(Action<string> onSaved)
	{
		// Waits one frame before requesting the shot.
		yield return null;
		Application.CaptureScreenshot("screenshot.png");
		// the engine writes the shot at the end of the frame, under the persistent data path
		yield return null;
		// onSaved must not be null; it receives the full path, not the bare file name.
		onSaved(Path.Combine(Application.persistentDataPath, "screenshot.png"));
	}

	// analytics
	private void DoFlurryHintEvent()
	{
		// Sent with no parameters.
		FlurryEvents.FlurryLogEvents("Hint_Used");
	}

	private static void DoFlurryResourcesUpdate()
	{
		Dictionary<string, string> items = new Dictionary<string, string>();
		// Sends a snapshot of coins, badge tokens and level in one event; the keys are distinct,
		// so Dictionary.Add does not throw.
		items.Add("Coins", playerdata.coins.ToString());
		items.Add("BadgeTokens", playerdata.badgeTokens.ToString());
		items.Add("Level", playerdata.level.ToString());
		FlurryEvents.FlurryLogEvents("Resources", items);
	}

	private static void DoFlurryLevelGainedEvent()
	{
		Dictionary<string, string> items = new Dictionary<string, string>();
		items.Add("Level", playerdata.level.ToString());
		FlurryEvents.FlurryLogEvents("Level_Gained", items);
	}

	private void DoConnectionStatusEvent()
	{
		Dictionary<string, string> items = new Dictionary<string, string>();
		// Sends the NetworkReachability member name, such as NotReachable.
		items.Add("Reachability", Application.internetReachability.ToString());
		FlurryEvents.FlurryLogEvents("Connection_Status", items);
	}

	private void DoLoginStatusEvent()
	{
		Dictionary<string, string> items = new Dictionary<string, string>();
		// bool.ToString gives "True" or "False".
		items.Add("SignedIn", playerdata.authenticateSuccess.ToString());
		FlurryEvents.FlurryLogEvents("Login_Status", items);
	}

	public static void FlagVideoviewEvent(string video)
	{
		// The video name itself is used as the event name.
		FlurryEvents.FlurryLogEvents(video);
	}

	/// <summary>
	/// Fills QuizScript.PuzzleSeeds[language, category, theme] with up to NUMSEEDS_TO_FIND seeds, each of
	/// which generates a puzzle from that theme's clues (empty where the language has no text). Seeds are
	/// tried in a fixed order, so every device computes the same table. Needs QuizLanguage's tables
	/// filled; QuizData.BuildPuzzleData calls it.
	/// </summary>
	internal static void InitMultiplayerPuzzleSeeds()
	{
		// A rectangular table of jagged rows, because each theme may find a different number of
		// seeds.
		int[,,][] seeds = new int[QuizData.NUM_LANGUAGES, QuizData.NUM_CATEGORIES, QuizData.NUM_THEMES][];
		string[,] table = QuizLanguage.normalQuestionlocalisedTextArray;
		const int cluesPerTheme = QuizData.NUM_PUZZLES * QuizData.NUM_ANSWERS;
		// These buffers are reused for every theme to avoid allocating per cell.
		string[] themeAnswers = new string[cluesPerTheme];
		string[] answers = new string[QuizData.NUM_ANSWERS];
		bool[] used = new bool[QuizData.NUM_ANSWERS];
		System.Collections.Generic.List<int> found = new System.Collections.Generic.List<int>();
		for (int l = 0; l < QuizData.NUM_LANGUAGES; l++)
		{
			for (int c = 0; c < QuizData.NUM_CATEGORIES; c++)
			{
				for (int t = 0; t < QuizData.NUM_THEMES; t++)
				{
					found.Clear();
					int withText = 0;
					for (int k = 0; k < cluesPerTheme; k++)
					{
						// Reads the answer text NUM_ANSWERS rows past each clue's row; null means
						// that language has no text for the clue.
						themeAnswers[k] = QuizData.AnswerText(table, QuizEditor.ClueRow(c, t, k) + QuizData.NUM_ANSWERS, l);
						withText += themeAnswers[k] != null ? 1 : 0;
					}
					// Each language, category and theme starts from its own state, so the cells
					// draw different sequences, yet the same ones on every run; the cast to uint
					// wraps.
					uint state = (uint)(STARTING_RANDOM_SEED + l * 7919 + c * 104729 + t * 1299709);
					// No attempt is made when fewer than ANSWERS_USED clues have text, which
					// leaves that cell empty; otherwise the loop stops at NUMSEEDS_TO_FIND seeds
					// or MAX_SEED_ATTEMPTS attempts.
					for (int tries = 0; withText >= QuizData.ANSWERS_USED && tries < MAX_SEED_ATTEMPTS && found.Count < NUMSEEDS_TO_FIND; tries++)
					{
						// A linear congruential step that wraps modulo 2^32 through uint overflow.
						state = state * 1664525u + 1013904223u;
						// The low 9 bits are dropped, and the remaining 23-bit value stays
						// positive as an int, so the seed falls in 0 to 99999.
						int seed = (int)(state >> 9) % 100000;
						QuizEditor.PickClueAnswers(seed, themeAnswers, answers);
						int[][] cuts;
						// A seed is kept only if its picked answers can be planned into a puzzle;
						// the cuts themselves are discarded.
						if (QuizData.PlanPuzzle(answers, QuizEditor.searchArray[0], true, used, out cuts))
						{
							found.Add(seed);
						}
					}
					// ToArray gives each cell its own array, so clearing found for the next theme
					// does not touch it.
					seeds[l, c, t] = found.ToArray();
				}
			}
		}
		// The table is published only once it is complete, so readers never see it half built.
		PuzzleSeeds = seeds;
	}
}
