/*
 * Runs the quiz's two-player match layer: a matchmaking state machine stepped by NetworkingUpdate,
 * static profile and score data for both players, and "[Sep]"-delimited text messages exchanged
 * through Prime31's GPGMultiplayer. Room callbacks (NetworkingCreatedARoom, NetworkingJoinedARoom,
 * NetworkingConnectedARoom) only set flags, and NetworkingUpdate reads them to move from
 * MATCHMAKING_WAIT through IN_ROOM_WAITING and IN_ROOM_CONNECTED to PLAYERINTRO. Reliable messages
 * end with a message id and are kept in a confirm queue; the peer echoes the id in a Confirm, and
 * unconfirmed entries are resent every RECONFIRM_TIME seconds. Training matches skip the network
 * and score a simulated opponent from the trainerTimes table. NetworkingClearTheMatch resets the
 * shared state between matches.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Text;
using Prime31;

/// <summary>
/// All data and nearly all methods are static, so every caller shares one match;
/// onWaitingRoomCompletedEvent is the only instance member.
/// </summary>
public class QuizScriptNetworking : MonoBehaviour
{

	/// <summary>
	/// Usual path is INIT, then MATCHMAKING_WAIT (or MATCHMAKING_WAIT_TRAINING), IN_ROOM_WAITING,
	/// IN_ROOM_CONNECTED, PLAYERINTRO; Windows builds and training jump straight to PLAYERINTRO.
	/// MATCHMAKING_TIMEOUT does no work in NetworkingUpdate and stays until
	/// SetMultiplayerToInitialState or a forced NetworkingClearTheMatch.
	/// </summary>
	public enum multiplayerState
	{
		INIT,
		MATCHMAKING_WAIT,
		MATCHMAKING_WAIT_TRAINING,
		MATCHMAKING_TIMEOUT,
		IN_ROOM_WAITING,
		IN_ROOM_CONNECTED,
		PLAYERINTRO,

	}
	
	/// <summary>
	/// Profile of one player; slot 0 of the arrays is the local player and slot 1 the opponent,
	/// filled from the Intro message or, in training, from a generated bot.
	/// </summary>
	public struct multiplayerInfo{
		
		public string name;
		public int level;
		public QuizScript.Badges badge;
		public QuizData.Titles title;
		public int country;
		public int difficulty;
		/// <summary>
		/// Index into QuizScript.PuzzleSeeds for the current language, category and theme; both
		/// sides must hold the same value to get the same puzzle.
		/// </summary>
		public int seed;
		public int maxEasy;
		public int maxMed;
		public int maxHard;
		public QuizData.Theme theme;
		
		
		public multiplayerInfo(string name, int level, QuizScript.Badges badge, QuizData.Titles title,
							   int country, int difficulty, int seed, int maxEasy, int maxMed, int maxHard, QuizData.Theme theme){
			this.name = name;
			this.level = level;
			this.badge = badge;
			this.title = title;
			this.country = country;
			this.difficulty = difficulty;
			this.seed = seed;
			this.maxEasy = maxEasy;
			this.maxMed = maxMed;
			this.maxHard = maxHard;
			this.theme = theme;
		}
		
	}
	
	
	/// <summary>
	/// Live player data for this match; NetworkingClearTheMatch resets both slots to defaults.
	/// </summary>
	static multiplayerInfo[] playersInRoom = new multiplayerInfo[2];
	public const int MAX_ROUND_TIME = 60;
	public const int MATCHMAKING_TIMEOUT_TIME = 60;
	
	/// <summary>
	/// Rows are indexed by PlayerData.trainingLevel and columns by bot answer 0-6.
	/// DoPracticeMatchScoreUpdate scores answer i once multitime falls below the cell, and a 0.0
	/// cell means that answer is never scored. Row 0 {50, 30, 10, 0...}: the bot scores its first
	/// answer below 50 s left, its second below 30 and its third below 10. GetTrainingDifficulty
	/// counts the non-zero cells of a row.
	/// </summary>
	static float[,] trainerTimes = new float[,] { {50.00f, 30.00f, 10.00f,  0.00f,  0.00f,  0.00f,  0.00f},
                                                  {50.00f,	32.50f,	15.00f,	 0.00f,  0.00f,  0.00f,  0.00f},
                                                  {50.00f,	35.00f,	20.00f,	 0.00f,  0.00f,  0.00f,  0.00f},
                                                  {50.00f,	37.50f,	25.00f,	 0.00f,  0.00f,  0.00f,  0.00f},
                                                  {50.00f,	40.00f,	30.00f,	 0.00f,  0.00f,  0.00f,  0.00f},
                                                  {50.00f,	42.50f,	35.00f,	 0.00f,  0.00f,  0.00f,  0.00f},
                                                  {50.00f,	44.50f,	39.00f,	 0.00f,  0.00f,  0.00f,  0.00f},
                                                  {50.00f,	44.25f,	38.50f,	32.75f,	27.00f,	 0.00f,  0.00f},
                                                  {50.00f,	44.75f,	39.50f,	34.25f,	29.00f,	 0.00f,  0.00f},
                                                  {50.00f,	45.25f,	40.50f,	35.75f,	31.00f,	 0.00f,  0.00f},
                                                  {50.00f,	45.75f,	41.50f,	37.25f,	33.00f,	 0.00f,  0.00f},
                                                  {50.00f,	46.25f,	42.50f,	38.75f,	35.00f,	 0.00f,  0.00f},
                                                  {50.00f,	46.75f,	43.50f,	40.25f,	37.00f,	 0.00f,  0.00f},
                                                  {50.00f,	47.25f,	44.50f,	41.75f,	39.00f,	 0.00f,  0.00f},
                                                  {50.00f,	46.83f,	43.66f,	40.50f,	37.33f,	34.16f,	31.00f},
                                                  {50.00f,	47.33f,	44.66f,	42.00f,	39.33f,	36.66f,	34.00f},
                                                  {50.00f,	47.83f,	45.66f,	43.50f,	41.33f,	39.16f,	37.00f},
                                                  {50.00f,	48.33f,	46.66f,	45.00f,	43.33f,	41.66f,	40.00f},
                                                  {50.00f,	48.83f,	47.66f,	46.50f,	45.33f,	44.16f,	43.00f},
                                                  {50.00f,	49.33f,	48.66f,	48.00f,	47.33f,	46.66f,	46.00f} };
	
	
    /// <summary>
    /// Indexed by PlayerData.trainingLevel, one title per trainerTimes row, for the bot opponent.
    /// </summary>
    static QuizData.Titles[] botTitles = new QuizData.Titles[]
        { QuizData.Titles.TITLE_THEME_NAME_CAT1_TIER1, QuizData.Titles.TITLE_THEME_NAME_CAT1_TIER2, QuizData.Titles.TITLE_THEME_NAME_CAT2_TIER1, QuizData.Titles.TITLE_THEME_NAME_CAT2_TIER2,
          QuizData.Titles.TITLE_THEME_NAME_CAT3_TIER1, QuizData.Titles.TITLE_THEME_NAME_CAT3_TIER2, QuizData.Titles.TITLE_THEME_NAME_CAT4_TIER1, QuizData.Titles.TITLE_THEME_NAME_CAT4_TIER2,
          QuizData.Titles.TITLE_THEME_NAME_CAT5_TIER1, QuizData.Titles.TITLE_THEME_NAME_CAT5_TIER2, QuizData.Titles.TITLE_THEME_NAME_CAT6_TIER1, QuizData.Titles.TITLE_THEME_NAME_CAT6_TIER2,
          QuizData.Titles.TITLE_THEME_NAME_CAT7_TIER1, QuizData.Titles.TITLE_THEME_NAME_CAT7_TIER2, QuizData.Titles.TITLE_THEME_NAME_CAT8_TIER1, QuizData.Titles.TITLE_THEME_NAME_CAT8_TIER2,
          QuizData.Titles.TITLE_THEME_NAME_CAT9_TIER1, QuizData.Titles.TITLE_THEME_NAME_CAT9_TIER2, QuizData.Titles.TITLE_THEME_NAME_CAT10_TIER1, QuizData.Titles.TITLE_THEME_NAME_CAT10_TIER2 };
	
	
	
	/// <summary>
	/// Single source of the match state; every getter below and every Construct*Message send check
	/// reads it.
	/// </summary>
	static multiplayerState currentMultiplayerState = multiplayerState.INIT;

	/// <summary>
	/// Mirror of playersInRoom that NetworkingClearTheMatch does not reset, so profile data read
	/// through GetTempPlayerInRoom outlives the clear; writers must update both copies.
	/// </summary>
	static multiplayerInfo[] tempplayersInRoom = new multiplayerInfo[2];

	/// <summary>
	/// First field of each outgoing message; the receive switch matches the same text as string
	/// literals, so a header change must be made in both places.
	/// </summary>
	static string headerIntro = "Intro";
	static string headerScore = "Score";
	static string headerFinishEarly = "FinishEarly";
	static string headerTimeUp = "TimeUp";
	static string headerDifficulty  = "Difficulty";
	static string headerDisconnect = "Disconnect";
	static string headerTicker = "Ticker";
	static string headerConfirm = "Confirm";

	/// <summary>
	/// Set by the room-connected and waiting-room callbacks.
	/// </summary>
	static bool _isGameInProgress = false;
    /// <summary>
    /// Room flags set by the room callbacks and polled by NetworkingUpdate in MATCHMAKING_WAIT and
    /// IN_ROOM_WAITING; NetworkingClearTheMatch clears all three.
    /// </summary>
    static bool _roomCreated = false;
    static bool _roomJoined = false;
    static bool _roomConnected = false;
    /// <summary>
    /// Chosen in IN_ROOM_WAITING by comparing participant-id hashes; on entering PLAYERINTRO the
    /// client clears the QuizScript puzzle-generation flags.
    /// </summary>
    static bool _i_am_client = false;
    /// <summary>
    /// Set when an Intro arrives; IN_ROOM_CONNECTED waits for it, and the INIT state clears it
    /// every frame.
    /// </summary>
    static bool _gotplayerinfo = false;
    
    static bool _donetimeup = false;
    /// <summary>
    /// Set by the opponent's FinishEarly or TimeUp message, or locally in training when our own
    /// round ends.
    /// </summary>
    static bool _gotOpponentEndMessage = false;
     
      
    
    /// <summary>
    /// Makes IN_ROOM_WAITING send the Intro only once per room; reset by NetworkingClearTheMatch.
    /// </summary>
    static bool done_intro_message = false;
       
   
    /// <summary>
    /// Null until IN_ROOM_WAITING first reads the participants; NetworkingClearTheMatch replaces it
    /// with an empty list, so the room helpers below treat null and empty alike.
    /// </summary>
    static List<GPGMultiplayerParticipant> roomPlayers;
    
	//PUBLIC FUNCTIONS

	public static multiplayerInfo GetPlayerInRoom(int playernum)
    {
        // No bounds check: playernum must be 0 or 1.
        return playersInRoom[playernum];
    }          
    
    /// <summary>
    /// Adopts the opponent's seed (slot 1, from their Intro) as our own and updates the mirror, so
    /// both sides build from the same PuzzleSeeds entry.
    /// </summary>
    public static void SetPlayerSeeds(){
        playersInRoom[0].seed = playersInRoom[1].seed;
        tempplayersInRoom[0].seed = playersInRoom[0].seed;
    }
    
    public static void OverridePlayerSeeds(int seed){
        playersInRoom[0].seed = seed;
        tempplayersInRoom[0].seed = seed;
    }
    
    /// <summary>
    /// Fills slot 0 of both arrays with the local profile; seed, difficulty and theme are left
    /// untouched and are set elsewhere.
    /// </summary>
    public static void SetLocalMultiplayerData(
		string name, 
		int level, 
		QuizScript.Badges badge, 
		QuizData.Titles title,
		int country,
		int maxEasyScore,
		int maxMedScore,
		int maxHardScore)
	{
        playersInRoom[0].name = name;
		playersInRoom[0].level = level;
		playersInRoom[0].badge = badge;
		playersInRoom[0].title = title;
        playersInRoom[0].country = country;
        playersInRoom[0].maxEasy = maxEasyScore;
        playersInRoom[0].maxMed = maxMedScore;
        playersInRoom[0].maxHard = maxHardScore;
        
        tempplayersInRoom[0].name = name;
        tempplayersInRoom[0].level = level;
		tempplayersInRoom[0].badge = badge;
		tempplayersInRoom[0].title = title;
        tempplayersInRoom[0].country = country;
        tempplayersInRoom[0].maxEasy = maxEasyScore;
        tempplayersInRoom[0].maxMed = maxMedScore;
        tempplayersInRoom[0].maxHard = maxHardScore;
        
        
	}

	public static multiplayerInfo GetTempPlayerInRoom(int playernum)
    {
        return tempplayersInRoom[playernum];
    }

    /// <summary>
    /// Per-match hint counter; NetworkingClearTheMatch sets it back to 0.
    /// </summary>
    static int currentMultiHints  = 0;
    public static int GetCurrentMultiHints()
    {
        return currentMultiHints;
    }

    public static void IncreaseCurrentMultiHints()
    {
        currentMultiHints++;
    }

    /// <summary>
    /// Round state shared by both sides: P1 fields are the local player, P2 the opponent; multitime
    /// counts down from MAX_ROUND_TIME.
    /// </summary>
    public struct multiplayerRound{	
		
		public int scoreP1;
		public int scoreP2;
		public float multitime;
		public int finishtimeLeftP1;
		public int finishtimeLeftP2;
        public int totalPoints;
        public QuizData.Theme theme;
		
		public multiplayerRound(int scoreP1, int scoreP2, int multitime, int finishtimeLeftP1, int finishtimeLeftP2, 
								int totalPoints, QuizData.Theme theme){
			this.scoreP1 = scoreP1;
			this.scoreP2 = scoreP2;
			this.multitime = multitime;
			this.finishtimeLeftP1 = finishtimeLeftP1;
			this.finishtimeLeftP2 = finishtimeLeftP2;
            this.totalPoints = totalPoints;
            this.theme = theme;
		}
	}
			
	static multiplayerRound multiRoundScores;

    /// <summary>
    /// Restores a fresh round; theme is not reset.
    /// </summary>
    public static void ResetMultiRoundScores()
    {
        multiRoundScores.scoreP1 = 0;
        multiRoundScores.scoreP2 = 0;
        multiRoundScores.multitime = MAX_ROUND_TIME;
        multiRoundScores.totalPoints = 0;
        multiRoundScores.finishtimeLeftP1 = 0;
        multiRoundScores.finishtimeLeftP2 = 0;
    }

	public static multiplayerRound GetMultiRoundScore()
    {
        return multiRoundScores;
    }

    public static void AddP1MultiRoundScore(int value)
    {
        multiRoundScores.scoreP1 += value;
    }

    public static void SetP1MultiRoundScore(int value)
    {
        multiRoundScores.scoreP1 = value;
    }

    public static void SetMultiRoundScoreTime(int value)
    {
        multiRoundScores.multitime = value;
    }

	/// <summary>
	/// DoPracticeMatchScoreUpdate compares multitime against trainerTimes, so in training the bot's
	/// pace follows this countdown.
	/// </summary>
	public static void DecreaseMultiRoundTime(float value)
    {
        multiRoundScores.multitime -= value;
    }

    public static void SetMultiRoundScoreTotalPoints(int value) 
	{
        multiRoundScores.totalPoints = value;
    }

    /// <summary>
    /// Lets the badge reward be granted once per match; cleared by NetworkingClearTheMatch.
    /// </summary>
    static bool doneBadgeRewardToken = false;

    public static bool HasBadgeTokenBeenAwarded()
    {
        return doneBadgeRewardToken;
    }

    public static void SetBadgeTokenAwarded()
    {
        doneBadgeRewardToken = true;
    }
	
	public const int MAX_MULTI_LEVELS_INUSE = 100;
	public const int MAX_MULTI_LEVELS_TOTAL = 300;
	
	/// <summary>
	/// Rows of two ints read only through GetMultiRoundLimit.
	/// </summary>
	static int[,] multiRoundLimits = new int[,]{
		{1, -1}, {3 , -1}, {6 , -1}, {9 , -1}, {12 , -1}, {15 , -1}, {18 , -1}, {21 , -1}, {24 , -1}, {27 , -1}, 
		{30, 10}, {30, -1}, {30, -1}, {30, -1}, {30, -1}, {30, -1}, {30, -1}, {30, -1}, {30, -1}, 
		{33, 11}, {30, -1}, {30, -1}, {30, -1}, {30, -1}, {30, -1}, {30, -1}, {30, -1}, {30, -1}, {30, -1}, 
		{36, 12}, {30, -1}, {30, -1}, {30, -1}, {30, -1}, {30, -1}, {30, -1}, {30, -1}, {30, -1}, {30, -1}, 
		{39, 13}, {30, -1}, {30, -1}, {30, -1}, {30, -1}, {30, -1}, {30, -1}, {30, -1}, {30, -1}, {30, -1},
		{42, 14}, {30, -1}, {30, -1}, {30, -1}, {30, -1}, {30, -1}, {30, -1}, {30, -1}, {30, -1}, {30, -1}, 
		{45, 15}, {30, -1}, {30, -1}, {30, -1}, {30, -1}, {30, -1}, {30, -1}, {30, -1}, {30, -1}, {30, -1}, 
		{48, 16}, {30, -1}, {30, -1}, {30, -1}, {30, -1}, {30, -1}, {30, -1}, {30, -1}, {30, -1}, {30, -1}, 
		{51, 17}, {30, -1}, {30, -1}, {30, -1}, {30, -1}, {30, -1}, {30, -1}, {30, -1}, {30, -1}, {30, -1},
		{54, 18}, {30, -1}, {30, -1}, {30, -1}, {30, -1}, {30, -1}, {30, -1}, {30, -1}, {30, -1}, {30, -1}, 
		{57, 19}, 
		{60, -1}, {63, -1}, {66, -1}, {69, -1}, {72, -1}, {75, -1}, {78, -1}, {81, -1}, {84, -1},  
		{60, 20}, {87, -1}, {90, -1}, {93, -1}, {96, -1}, {99, -1}, {102, -1}, {105, -1}, {108, -1}, {111, -1}, 
		{63, 21}, {114, -1}, {117, -1}, {120, -1}, {123, -1}, {126, -1}, {129, -1}, {132, -1}, {135, -1}, {138, -1}, 
		{66, 22}, {141, -1}, {144, -1}, {147, -1}, {150, -1}, {153, -1}, {156, -1}, {159, -1}, {162, -1}, {165, -1}, 
		{69, 23}, {168, -1}, {171, -1}, {174, -1}, {177, -1}, {180, -1}, {183, -1}, {186, -1}, {189, -1}, {192, -1}, 
		{72, 24}, {195, -1}, {198, -1}, {201, -1}, {204, -1}, {207, -1}, {210, -1}, {213, -1}, {216, -1}, {219, -1}, 
		{75, 25}, {222, -1}, {225, -1}, {228, -1}, {231, -1}, {234, -1}, {237, -1}, {240, -1}, {243, -1}, {246, -1}, 
		{78, 26}, {249, -1}, {252, -1}, {255, -1}, {258, -1}, {261, -1}, {264, -1}, {267, -1}, {270, -1}, {273, -1}, 
		{81, 27}, {276, -1}, {279, -1}, {282, -1}, {285, -1}, {288, -1}, {291, -1}, {294, -1}, {297, -1}, {300, -1}, 
		{84, 28}, {303, -1}, {306, -1}, {309, -1}, {312, -1}, {315, -1}, {318, -1}, {321, -1}, {324, -1}, {327, -1},
		{87, 29}, {330, -1}, {333, -1}, {336, -1}, {339, -1}, {342, -1}, {345, -1}, {348, -1}, {351, -1}, {354, -1}, 
		{90, 30}, {357, -1}, {360, -1}, {363, -1}, {366, -1}, {369, -1}, {372, -1}, {375, -1}, {378, -1}, {381, -1},
		{93, 31}, {384, -1}, {387, -1}, {390, -1}, {393, -1}, {396, -1}, {399, -1}, {402, -1}, {405, -1}, {408, -1}, 
		{96, 32}, {411, -1}, {414, -1}, {417, -1}, {420, -1}, {423, -1}, {426, -1}, {429, -1}, {432, -1}, {435, -1}, 
		{99, 33}, {438, -1}, {441, -1}, {444, -1}, {447, -1}, {450, -1}, {453, -1}, {456, -1}, {459, -1}, {462, -1}, 
		{102, 34}, {465, -1}, {468, -1}, {471, -1}, {474, -1}, {477, -1}, {480, -1}, {483, -1}, {486, -1}, {489, -1}, 
		{105, 35}, {492, -1}, {495, -1}, {498, -1}, {501, -1}, {504, -1}, {507, -1}, {510, -1}, {513, -1}, {516, -1}, 
		{108, 36}, {519, -1}, {522, -1}, {525, -1}, {528, -1}, {531, -1}, {534, -1}, {537, -1}, {540, -1}, {543, -1}, 
		{111, 37}, {546, -1}, {549, -1}, {552, -1}, {555, -1}, {558, -1}, {561, -1}, {564, -1}, {567, -1}, {570, -1},
		{114, 38}, {573, -1}, {576, -1}, {579, -1}, {582, -1}, {585, -1}, {588, -1}, {591, -1}, {594, -1}, {597, -1}, 
		{117, 39}};
	
	const int packetloss = 0; //0-100 in percentage - CURRENTLY NOT USED
	
	
	/// <summary>
	/// No bounds check: level must be a valid row and column 0 or 1.
	/// </summary>
	public static int GetMultiRoundLimit(int level, int column)
    {
        return multiRoundLimits[level,column];
    }
	
	public static multiplayerState GetCurrentMultiplayerState(){
		return currentMultiplayerState;
	}
	
	
	/// <summary>
	/// Seconds since the last reset, advanced in every NetworkingUpdate; zeroed at matchmaking
	/// start and on state changes, and IN_ROOM_CONNECTED times out once it passes 10.
	/// </summary>
	static float waitTimer = 0;
	public static bool HasMatchmakingTimedOut(){
		if (currentMultiplayerState == multiplayerState.MATCHMAKING_TIMEOUT){
			return true;
		}
		return false;
	}

    public static bool IsMultiplayerStateInRoomConnected() {
        if (currentMultiplayerState == multiplayerState.IN_ROOM_CONNECTED) {
            return true;
        }
        return false;
    }

	/// <summary>
	/// The state is set before clearing because NetworkingClearTheMatch(false) only returns to INIT
	/// from PLAYERINTRO, so MATCHMAKING_TIMEOUT survives for HasMatchmakingTimedOut to report.
	/// </summary>
	public static void TimeoutTheMatch(){
		currentMultiplayerState = multiplayerState.MATCHMAKING_TIMEOUT;
		
		// clear the match
		NetworkingClearTheMatch(false);	
	}
	
	public static void SetMultiplayerToInitialState(){
		currentMultiplayerState = multiplayerState.INIT;
	}
	
	
	/// <summary>
	/// Leaving counts as legal during matchmaking setup, on the results screen, or during the
	/// player intro; anywhere else in a match it does not.
	/// </summary>
	public static bool CanMatchBeLeftLegally(){
		if (( QuizScript.currentQuizState == QuizScript.NewQuizState.MULTIPLAY_SETUP_MATCHMAKING ) ||
			( QuizScript.currentQuizState == QuizScript.NewQuizState.MULTIPLAY_RESULTS ) ||
			currentMultiplayerState == multiplayerState.PLAYERINTRO){
			
			return true;
		}
		
		return false;
	}
	
	
	/// <summary>
	/// The iPhone branch of MATCHMAKING_WAIT moves on only once this is true.
	/// </summary>
	static bool _matchmakeSucceeded = false;
	static string _matchmakePlayerId = string.Empty;
	
	/// <summary>
	/// Copies every opponent field, including seed and theme, into the mirror; called after an
	/// Intro is parsed and after the training and Windows setups fill slot 1.
	/// </summary>
	static void SetupTempPlayersInRoom(){
		
		tempplayersInRoom[1].badge = playersInRoom[1].badge;
		tempplayersInRoom[1].country = playersInRoom[1].country;
		tempplayersInRoom[1].difficulty = playersInRoom[1].difficulty;
		tempplayersInRoom[1].level = playersInRoom[1].level;
		tempplayersInRoom[1].name = playersInRoom[1].name;
		tempplayersInRoom[1].seed = playersInRoom[1].seed;
		tempplayersInRoom[1].title = playersInRoom[1].title;
		tempplayersInRoom[1].maxEasy = playersInRoom[1].maxEasy;
		tempplayersInRoom[1].maxMed = playersInRoom[1].maxMed;
		tempplayersInRoom[1].maxHard = playersInRoom[1].maxHard;
		tempplayersInRoom[1].theme = playersInRoom[1].theme;
		
		
	}
	
	
	/// <summary>
	/// Throttles the PLAYERINTRO room and internet check to once per second.
	/// </summary>
	static float checkRoomTimer = 0;
	
	/// <summary>
	/// Starts as an empty GPGRoom and is replaced by a new empty one on clear, so it is non-null
	/// unless a room callback passes null.
	/// </summary>
	static GPGRoom room = new GPGRoom();
	static GPGRoomUpdateStatus statusCode = new GPGRoomUpdateStatus();
    
    /// <summary>
    /// GenerateSeed retries to avoid handing out the same seed twice in a row; SetTestSeed
    /// overwrites it.
    /// </summary>
    static int lastSeed = -1;
    
	/// <summary>
	/// Sent as field 6 of the Intro; training setup forces EASY and the autobot setup HARD.
	/// </summary>
	static multiDifficulty multidifficultyselected = multiDifficulty.EASY;
	public enum multiDifficulty
	{
		
		EASY,
		MED,
		HARD,
		
		MAX,
	}
	
	
	static bool multiplay_forfeit_opponent = false;
	static bool multiplay_forfeit_me = false;
	
	
	
	public static bool DoesRoomExist(){
		if (room != null){
			return true;
		}
		return false;
	}
	
	public static GPGRoom GetRoom(){
		if (room != null){
			return room;
		}
		return null;
	}
	

	public static bool HasOpponentForfeitedMatch(){
		return multiplay_forfeit_opponent;
	}
	public static void OpponentHasForfeitedMatch(){
		multiplay_forfeit_opponent = true;	
	}
	public static bool DidIForfeitMatch(){
		return multiplay_forfeit_me;
	}
	public static void ForfefitTheMatch(){
		multiplay_forfeit_me = true;
	}

	public static float GetNetworkWaitTime(){
		return waitTimer;
	}
	
	public static bool AmITheClient(){
		return _i_am_client;
	}

    public static bool DoneTimeUpMessage()
    {
        return _donetimeup;
    }

    /// <summary>
    /// Sends TimeUp (or, in training, flags the opponent's end) and then records it so
    /// DoneTimeUpMessage stays true until NetworkingClearTheMatch.
    /// </summary>
    public static void DoTimeup()
    {
        ConstructTimeUpMessage();
        _donetimeup = true;
    }


    public static bool HaveIGotOpponentEndMessage()
    {
        return _gotOpponentEndMessage;
    }

    public static void SetOpponentEndMessage()
    {
        _gotOpponentEndMessage = true;
    }
	
	public static multiDifficulty GetMultiDifficultySelected(){
		return multidifficultyselected;
	}
	
	public static void SetMultiDifficultySelected(multiDifficulty difficulty){
		multidifficultyselected = difficulty;
	}

	public static bool isRoomEmpty()
	{
        if (roomPlayers == null || roomPlayers.Count == 0)
        {
            return true;
        }
		return false;
	}
	
	public static bool doesRoomHavePlayers(){
       if ((roomPlayers != null) && (roomPlayers.Count > 0))
        {
            return true;
        }
        return false;
    }
    
    public static int GetNumPlayersInRoom(){
        if (roomPlayers != null){
            return roomPlayers.Count;
        }
        return 0;
    }
	
	/// <summary>
	/// Returns null instead of throwing when the list is missing or the index is past its end;
	/// negative indices are not checked.
	/// </summary>
	public static GPGMultiplayerParticipant GetRoomPlayer(int player){
		if (roomPlayers != null && player < roomPlayers.Count){
            return roomPlayers[player];
        }
        return null;
	}
	
			
	/// <summary>
	/// "[Sep]" is appended after every field and also used to split, so each message ends with an
	/// empty element: "Score[Sep]120[Sep]3[Sep]" splits into {"Score", "120", "3", ""}.
	/// </summary>
	static string[] stringSeparators = new string[] { "[Sep]" };
	
	/// <summary>
	/// Reset on every received message; in PLAYERINTRO and IN_ROOM_WAITING, going past
	/// DISCONNECT_TIME counts as the opponent gone, which is why each side sends Tickers.
	/// </summary>
	static float timeSinceMessageReceived = 0;
	static float timeSinceMessageSent = 0;
	static float timeSinceTickerSent = 0;
	
	public static float GetMessageRecievedTime()
    {
        return timeSinceMessageReceived;
    }

	public static float GetMessageSentTime()
    {
        return timeSinceMessageSent;
    }

    /// <summary>
    /// Next free id and confirm-queue slot; starts at 1 so slot 0 stays unused, and
    /// ResetAllMessageIds rewinds it.
    /// </summary>
    static int currentMessageId = 1;

	const int MAX_CONFIRM_QUEUE_SIZE = 50;

	const float DISCONNECT_TIME = 7.0f;

	static bool doingTrainingMatch = false;

	public static bool isDoingTrainingMatch()
	{
		return doingTrainingMatch;
	}
	
	/// <summary>
	/// Slot n holds the text of the message sent with id n and the seconds left before it is
	/// resent; an empty string or a 0 timer means nothing is pending.
	/// </summary>
	static string[] confirmQueue = new string[MAX_CONFIRM_QUEUE_SIZE];
	static float[] confirmQueueTimer = new float[MAX_CONFIRM_QUEUE_SIZE];
	const float RECONFIRM_TIME = 1.0f;

	/// <summary>
	/// Only the timers are zeroed; old text may stay, but a slot is resent only when its timer
	/// crosses zero, so nothing stale goes out unless it is queued again.
	/// </summary>
	static void ResetAllMessageIds(){
		currentMessageId = 1;
		for (int i = 0; i < MAX_CONFIRM_QUEUE_SIZE; ++i){
			confirmQueueTimer[i] = 0.0f;
		}
	}

	/// <summary>
	/// The message already ends with currentMessageId as its last field, so the slot index equals
	/// the id the peer echoes back: id 3 goes into slot 3 with a 1.0 s timer, and
	/// "Confirm[Sep]3[Sep]" later empties it.
	/// </summary>
	static void AddMessageToQueue(string message){

		
		confirmQueue[currentMessageId] = message;
		confirmQueueTimer[currentMessageId] = RECONFIRM_TIME;
		currentMessageId++;
	}

	/// <summary>
	/// Ids from the peer outside 0-49 are ignored, so a malformed Confirm cannot index past the
	/// queue.
	/// </summary>
	static void ConfirmMessage(int messageId){
		if (messageId >= 0 && messageId < MAX_CONFIRM_QUEUE_SIZE) {
			confirmQueue [messageId] = string.Empty;
			confirmQueueTimer [messageId] = 0.0f;
		}
		
	}

	/// <summary>
	/// Checks that an incoming seed can index PuzzleSeeds for the local language, category and
	/// theme before it is accepted.
	/// </summary>
	static bool IsSeedInRange(int seed){
		return seed >= 0 && seed < QuizScript.PuzzleSeeds[(int)QuizLanguage.languageUsed, (int)QuizScript.currentCategory, (int)QuizScript.currentTheme].Length;
	}

	/// <summary>
	/// Resends the stored text unchanged, same id included, and re-arms the timer, so it repeats
	/// about once a second until confirmed.
	/// </summary>
	static void resendMessage(int messageId){
	
		byte[] data = Encoding.UTF8.GetBytes(confirmQueue[messageId]);
		GPGMultiplayer.sendReliableRealtimeMessageToAll(data);
		timeSinceMessageSent = 0.0f;
		confirmQueueTimer[messageId] = RECONFIRM_TIME;
	}
	
	#region Events

	public static void onRoomConnectedEvent(GPGRoom room, GPGRoomUpdateStatus status)
	{
		_isGameInProgress = true;
	}
	

	/// <summary>
	/// The match counts as in progress only if the waiting room reports success.
	/// </summary>
	void onWaitingRoomCompletedEvent(bool didSucceed)
	{
		_isGameInProgress = didSucceed;
	}

	public static void onDisconnectedOrLeftRoomEvent()
	{
		
	}

	
	// Real time
	
	static public void onRealTimeMessageReceivedEvent(string senderParticipantId, byte[] message)
	{
		// Any received message, Tickers included, resets the receive timer before parsing.
		string receivedMessage = Encoding.UTF8.GetString( message );
        timeSinceMessageReceived = 0.0f;
		string[] data = receivedMessage.Split(stringSeparators, StringSplitOptions.None);
		
		// Unknown headers match no case and are dropped; Ticker needs no handling because the
		// timer reset above is its whole effect.
		switch (data[0]){
			case "Intro":
				// Set before any field is parsed, so even an Intro whose fields fail to parse lets
				// IN_ROOM_CONNECTED go on.
				_gotplayerinfo = true;
				// Fields are handled by position; a shorter message just skips missing ones, and a
				// field that fails int.TryParse leaves the old value in place.
				for (int i = 0; i < data.Length; i++){
					switch(i){
						case 1:
							{
							playersInRoom[1].name =  data[1];
							break;
							}
						case 2:
							{
							int level;
							if (int.TryParse(data[2], out level)){
								playersInRoom[1].level = level;
							}
							break;
							}
						case 3:
							{
							int badge;
							if (int.TryParse(data[3], out badge)){
								playersInRoom[1].badge = (QuizScript.Badges) badge;
							}
							break;
							}
						case 4:
							{
							int title;
							if (int.TryParse(data[4], out title)){
								playersInRoom[1].title = (QuizData.Titles) title;
							}
							break;
							}
						case 5:
							{
							int country;
							if (int.TryParse(data[5], out country)){
								playersInRoom[1].country = country;
							}
							break;
							}
						case 6:
							{						
							int difficulty;
							if (int.TryParse(data[6], out difficulty)){
								playersInRoom[1].difficulty = difficulty;
							}
							break;
							}
						case 7:
							{							
							int hostRand;
							// An out-of-range seed is dropped and slot 1 keeps its previous seed.
							if (int.TryParse(data[7], out hostRand) && IsSeedInRange(hostRand)){
								playersInRoom[1].seed = hostRand;
							}
							break;
							}
						case 8:
							{
							int maxEasy;
							if (int.TryParse(data[8], out maxEasy)){
								playersInRoom[1].maxEasy = maxEasy;
							}
							break;
							}
						case 9:
							{
							int maxMed;
							if (int.TryParse(data[9], out maxMed)){
								playersInRoom[1].maxMed = maxMed;
							}
							break;
							}
						case 10:
							{
							int maxHard;
							if (int.TryParse(data[10], out maxHard)){
								playersInRoom[1].maxHard = maxHard;
							}
							break;
							}
						case 11:
							{
							int theme;
							if (int.TryParse(data[11], out theme)){
								playersInRoom[1].theme = ( QuizData.Theme ) theme;
							}
							break;
							}
						case 12:
							{
							// The last field is the sender's message id; echoing it in a Confirm
							// lets the sender drop the message from its resend queue.
							int confirm;
							if (int.TryParse(data[12], out confirm)){
								ConstructConfirmMessage(confirm);
							}
							break;
							}
					}
				}
				// Refreshes the mirror once all Intro fields are applied.
				SetupTempPlayersInRoom();
				break;
			case "Score":
				for (int i = 0; i < data.Length; i++){
					switch(i){
						case 1:
							{
							int score;
							if (int.TryParse(data[1], out score)){
								// Only a higher score is kept, so a resent or late Score message
								// cannot lower the opponent's total.
								if (score > multiRoundScores.scoreP2){
									multiRoundScores.scoreP2 = score;
								}
								// Plays for every parsed Score, resends included.
								QuizScript.PlayMultiOpponentScoredSound();
							}
							break;
							}
						case 2:
							{
							int confirm;
							if (int.TryParse(data[2], out confirm)){
								ConstructConfirmMessage(confirm);
							}
							break;
							}
					}
				}
				
				break;
			
			case "Difficulty":
				for (int i = 0; i < data.Length; i++){
					switch(i){
						case 1:
							{
							int diff;
							if (int.TryParse(data[1], out diff)){
								// Both copies are written because the mirror is not copied again
								// after the Intro.
								playersInRoom[1].difficulty = diff;
								tempplayersInRoom[1].difficulty = diff;
							}
							break;
							}
						case 2:
							{
							int confirm;
							if (int.TryParse(data[2], out confirm)){
								ConstructConfirmMessage(confirm);
							}
							break;
							}
					}
				}
				
				// Plays even when the difficulty field failed to parse.
				QuizScript.PlayDifficultyChangedSound();
				
				break;
				
			case "FinishEarly":
				
				// Marks the opponent as finished before the fields are read.
				_gotOpponentEndMessage = true;
				
				for (int i = 0; i < data.Length; i++){
					switch(i){
						case 1:
							{
							int timeleft;
							if (int.TryParse(data[1], out timeleft)){
								multiRoundScores.finishtimeLeftP2 = timeleft;
							}
							break;
							}
						case 2:
							{
							int score;
							if (int.TryParse(data[2], out score)){
								// Unlike Score, FinishEarly overwrites scoreP2 outright with the
								// opponent's final score.
								multiRoundScores.scoreP2 = score;
							}
							break;
							}
						case 3:
							{
							int confirm;
							if (int.TryParse(data[3], out confirm)){
								ConstructConfirmMessage(confirm);
							}
							break;
							}
					}
				}
				break;
			
			case "TimeUp":
				
				_gotOpponentEndMessage = true;
				for (int i = 0; i < data.Length; i++){
					switch(i){
						case 1:
							{
							int confirm;
							if (int.TryParse(data[1], out confirm)){
								ConstructConfirmMessage(confirm);
							}
							break;
							}
					}
				}
				break;
			
			case "Disconnect":
				// Treated as the opponent leaving; if that returns the state to INIT,
				// ConstructConfirmMessage's DoingMultiplayerMatch check is false and the Confirm
				// is not sent.
				NetworkingPlayerHasDisconected(false, true);
				for (int i = 0; i < data.Length; i++){
					switch(i){
						case 1:
							{
							int confirm;
							if (int.TryParse(data[1], out confirm)){
								ConstructConfirmMessage(confirm);
							}
							break;
							}
					}
				}
					
				break;

			case "Ticker":
				break;

			// The peer acknowledges one of our ids; clearing its slot stops the resends.
			case "Confirm":
				for (int i = 0; i < data.Length; i++){
					switch(i){
						case 1:
							{
							int confirm;
							if (int.TryParse(data[1], out confirm)){
								ConfirmMessage(confirm);
							}
							break;
							}
					}
				}
				break;
		}
	}
	#endregion

	/// <summary>
	/// Any state but INIT counts, MATCHMAKING_TIMEOUT and training included; every
	/// Construct*Message sends nothing while INIT.
	/// </summary>
	public static bool DoingMultiplayerMatch(){
		if (currentMultiplayerState != multiplayerState.INIT){
			return true;
		}
		return false;
	}

	/// <summary>
	/// Sends at most one Ticker per RECONFIRM_TIME seconds of timeSinceTickerSent.
	/// </summary>
	static void DoTickerUpdate(){
		if (timeSinceTickerSent > RECONFIRM_TIME){
			timeSinceTickerSent = 0.0f;
			ConstructTickerMessage();
		}
	}
	

	/// <summary>
	/// Each call advances the timers by Time.deltaTime, so their seconds are real time only if it
	/// runs once per frame. Resends and liveness checks come first, then the per-state step.
	/// </summary>
	public static void NetworkingUpdate() {

		waitTimer += Time.deltaTime;

		if (doingTrainingMatch == false) {
			// When a timer drops below zero it is clamped and the message resent, which re-arms
			// it: with dt 0.3 a 1.0 timer goes 0.7, 0.4, 0.1, then -0.2, triggering one resend and
			// a fresh 1.0.
			for (int i = 0; i < MAX_CONFIRM_QUEUE_SIZE; ++i) {
				if (confirmQueueTimer [i] > 0.0f) {
					confirmQueueTimer [i] -= Time.deltaTime;
					if (confirmQueueTimer [i] < 0.0f) {
						confirmQueueTimer [i] = 0.0f;
						if (confirmQueue [i] != string.Empty) {
							//need to resend
							resendMessage (i);
						}
					}
				}
			}
		}
		
		// Liveness checks run only in PLAYERINTRO and IN_ROOM_WAITING and never in training; on
		// Windows editor and player builds a silent peer does not count as a disconnect.
		if (doingTrainingMatch == false){
			if (currentMultiplayerState == multiplayerState.PLAYERINTRO ||
				currentMultiplayerState == multiplayerState.IN_ROOM_WAITING){
				
				timeSinceMessageReceived += Time.deltaTime;
				timeSinceMessageSent += Time.deltaTime;
				timeSinceTickerSent += Time.deltaTime;

				DoTickerUpdate();
				
				if (timeSinceMessageReceived > DISCONNECT_TIME){
					if (Application.platform != RuntimePlatform.WindowsEditor && Application.platform != RuntimePlatform.WindowsPlayer){
						NetworkingPlayerHasDisconected(false,true);	
					}
				}
				
				// Losing internet is reported as the local player disconnecting.
				if (Application.internetReachability == NetworkReachability.NotReachable){
					if (QuizScript.CanIPrint()){
						print ("Internet connected - NO CONNECTION _");
					}
					NetworkingPlayerHasDisconected(true,true);
				}
			}
		}
		
		switch(currentMultiplayerState){
		
		case multiplayerState.INIT:
			_gotplayerinfo = false;
			break;
		
		// Waits for the training puzzle, then builds a bot opponent from trainingLevel: badge
		// offset from BADGE_TRAINER_EASY, title from botTitles, country equal to the level and
		// difficulty from its trainerTimes row.
		case multiplayerState.MATCHMAKING_WAIT_TRAINING:
			if (QuizScript.IsMultiPuzzleGenerated()){
				waitTimer = 0;
			
				SetLocalMultiplayerData(	QuizScript.PlayerData.name,
											NetworkingGetCurrentLevel( QuizScript.currentCategory ),
											QuizScript.PlayerData.badge,
											QuizScript.PlayerData.title,
											( int ) QuizScript.PlayerData.country,
											QuizScript.GetMaxEasyScore(),
											QuizScript.GetMaxMedScore(),
											QuizScript.GetMaxHardScore());
			
				playersInRoom[1].name = "Practice " + QuizScript.PlayerData.trainingLevel;
				playersInRoom[1].level = QuizScript.PlayerData.trainingLevel;
				playersInRoom[1].badge = ( QuizScript.Badges ) ( ( int ) QuizScript.Badges.BADGE_TRAINER_EASY + QuizScript.PlayerData.trainingLevel );
				playersInRoom[1].title = botTitles[QuizScript.PlayerData.trainingLevel];
				playersInRoom[1].country = 0 + QuizScript.PlayerData.trainingLevel;
				playersInRoom[1].maxEasy = 0;
				playersInRoom[1].maxMed = 0;
				playersInRoom[1].maxHard = 0;
				playersInRoom[1].difficulty = ( int ) GetTrainingDifficulty();
				
				// In the Windows editor the local profile is replaced with test values.
				if (Application.platform == RuntimePlatform.WindowsEditor){
					playersInRoom[0].name = "Tempname";
					playersInRoom[0].level = QuizScript.PlayerData.trainingLevel;
					playersInRoom[0].badge = ( QuizScript.Badges ) ( ( int ) QuizScript.Badges.BADGE_TRAINER_EASY + QuizScript.PlayerData.trainingLevel );
				}
				
				// Copies slot 0 after the editor override so the mirror matches, including seed,
				// difficulty and theme, which SetLocalMultiplayerData does not touch.
				tempplayersInRoom[0].badge = playersInRoom[0].badge;
				tempplayersInRoom[0].country = playersInRoom[0].country;
				tempplayersInRoom[0].difficulty = playersInRoom[0].difficulty;
				tempplayersInRoom[0].level = playersInRoom[0].level;
				tempplayersInRoom[0].name = playersInRoom[0].name;
				tempplayersInRoom[0].seed = playersInRoom[0].seed;
				tempplayersInRoom[0].title = playersInRoom[0].title;
				tempplayersInRoom[0].maxEasy = playersInRoom[0].maxEasy;
				tempplayersInRoom[0].maxMed = playersInRoom[0].maxMed;
				tempplayersInRoom[0].maxHard = playersInRoom[0].maxHard;
				tempplayersInRoom[0].theme = playersInRoom[0].theme;
			
				SetupTempPlayersInRoom();
			
				QuizScript.PlayFoundAMatchSound();
				// Moves the state to PLAYERINTRO, so this branch runs only once per training
				// match.
				SetupTrainingPlayers();
			}
			break;
		case multiplayerState.MATCHMAKING_WAIT:
			QuizScript.IsMultiPuzzleGenerated();
			if (QuizScript.IsMultiPuzzleGenerated()){
			
				if (Application.platform == RuntimePlatform.WindowsEditor || 
					Application.platform == RuntimePlatform.WindowsPlayer){
						
					//skip this part
					
					currentMultiplayerState = multiplayerState.PLAYERINTRO;
					
					waitTimer = 0;
			
					SetLocalMultiplayerData(	QuizScript.PlayerData.name,
												NetworkingGetCurrentLevel( QuizScript.currentCategory ),
												QuizScript.PlayerData.badge,
												QuizScript.PlayerData.title,
												( int ) QuizScript.PlayerData.country,
												QuizScript.GetMaxEasyScore(),
												QuizScript.GetMaxMedScore(),
												QuizScript.GetMaxHardScore());
					
					QuizScript.PlayFoundAMatchSound();
	
				} else if ( Application.platform == RuntimePlatform.IPhonePlayer ){
					if (_matchmakeSucceeded){
						
						currentMultiplayerState = multiplayerState.IN_ROOM_WAITING;
						ResetAllMessageIds();
					}
					
				} else{
					// Other platforms move on as soon as the room is either created by us or
					// joined.
					if (_roomCreated){
						
						
						currentMultiplayerState = multiplayerState.IN_ROOM_WAITING;
						ResetAllMessageIds();
					}else if (_roomJoined){
						currentMultiplayerState = multiplayerState.IN_ROOM_WAITING;
						ResetAllMessageIds();
					}
				}
			}
			break;
		case multiplayerState.MATCHMAKING_TIMEOUT:
			break;
		case multiplayerState.IN_ROOM_WAITING:

			QuizScript.DebugPrint ("Room connected = " + _roomConnected, QuizScript.debugprintType.MULTIPLAYER);

			// Waits for NetworkingConnectedARoom before reading participants.
			if (_roomConnected == true && currentMultiplayerState == multiplayerState.IN_ROOM_WAITING){
				 roomPlayers = GPGMultiplayer.getParticipants(false);
                 if (roomPlayers.Count >= 1 ){
					 DoTickerUpdate();
                    if (done_intro_message == false){
						done_intro_message = true;
						timeSinceMessageReceived = 0.0f;
						timeSinceMessageSent = 0.0f;
						
						// Host and client are chosen by comparing hash codes of the two
						// participant ids; each side sees the same pair reversed, so the greater
						// hash hosts. If no other participant is found the other hash stays
						// myIdhash + 1, making this side the client, except when myIdhash is
						// int.MaxValue, where the addition wraps to int.MinValue.
						string myId = GPGMultiplayer.getCurrentPlayerParticipantId();
						int myIdhash = myId.GetHashCode();
						int otherPlayerIdhash = myIdhash + 1;
						for (int i = 0; i < roomPlayers.Count; i++){
							if ( myId != roomPlayers[i].participantId){
                        		otherPlayerIdhash = roomPlayers[i].participantId.GetHashCode();
								QuizScript.DebugPrint ("my id= " + myId + " roomplayers[" + i + "].id = " + roomPlayers[i].participantId, QuizScript.debugprintType.MULTIPLAYER);
							}
						}
						QuizScript.DebugPrint ("theirhash= " + otherPlayerIdhash, QuizScript.debugprintType.MULTIPLAYER);
						
						// waitTimer restarts here, so IN_ROOM_CONNECTED's 10 s limit counts from
						// the Intro send.
						waitTimer = 0;
			
						SetLocalMultiplayerData(	QuizScript.PlayerData.name,
													NetworkingGetCurrentLevel( QuizScript.currentCategory ),
													QuizScript.PlayerData.badge,
													QuizScript.PlayerData.title,
													( int ) QuizScript.PlayerData.country,
													QuizScript.GetMaxEasyScore(),
													QuizScript.GetMaxMedScore(),
													QuizScript.GetMaxHardScore());
						
						// Both branches send the same Intro, which ConstructIntroMessage has
						// already queued for confirmation; only _i_am_client differs.
						if (myIdhash > otherPlayerIdhash)
                        {
							_i_am_client = false;
							QuizScript.DebugPrint ("myIdhash > otherplayerIdhash - i am host", QuizScript.debugprintType.MULTIPLAYER);
                            byte[] messge= Encoding.UTF8.GetBytes(ConstructIntroMessage());
                        	GPGMultiplayer.sendReliableRealtimeMessageToAll(messge);
                            
                        }
                        else if (myIdhash < otherPlayerIdhash)
                        {
							_i_am_client = true;
							QuizScript.DebugPrint ("myIdhash < otherplayerIdhash - i am client", QuizScript.debugprintType.MULTIPLAYER);
							byte[] messge2= Encoding.UTF8.GetBytes(ConstructIntroMessage());
                        	GPGMultiplayer.sendReliableRealtimeMessageToAll(messge2);
                            
                        }
						// Moves on right after sending; a lost Intro is resent by the confirm
						// queue.
						currentMultiplayerState = multiplayerState.IN_ROOM_CONNECTED;
						}
				}
			}
			break;
				
		case multiplayerState.IN_ROOM_CONNECTED:
			
			// Gives the opponent 10 s of waitTimer to deliver its Intro before the match times
			// out.
			if (waitTimer > 10){
				currentMultiplayerState = multiplayerState.MATCHMAKING_TIMEOUT;
				
				// clear the match
				NetworkingClearTheMatch(false);	
			}
			else if (_gotplayerinfo == true){
				currentMultiplayerState = multiplayerState.PLAYERINTRO;
				QuizScript.PlayFoundAMatchSound();
				waitTimer = 0;
				// Only the client clears the QuizScript puzzle-generation flags; the host keeps
				// the puzzle it generated.
				if (_i_am_client){
					ResetMultiPuzzleGenVars();
					QuizScript.DebugPrint ("i am client - reset multi puzzle gen vars", QuizScript.debugprintType.MULTIPLAYER);
				}

				FlurryEvents.FlurryLogEvents ( FlurryEvents.flurryEventId.PLAYED_Play_StartMultiplayer.ToString(), null );
			}

			break;
	
		case multiplayerState.PLAYERINTRO:
			checkRoomTimer += Time.deltaTime;
		// Windows builds fill both slots with test profiles every frame, since no real opponent
		// exists.
		if (Application.platform == RuntimePlatform.WindowsEditor || 
			Application.platform == RuntimePlatform.WindowsPlayer){
			
			playersInRoom[1].name = "Bruce Wayne";
			playersInRoom[1].level = QuizScript.PlayerData.trainingLevel;
			playersInRoom[1].badge = ( QuizScript.Badges ) ( ( int ) QuizScript.Badges.BADGE_TRAINER_EASY + QuizScript.PlayerData.trainingLevel );
			playersInRoom[1].title = botTitles[QuizScript.PlayerData.trainingLevel];    
			playersInRoom[1].country = 0 + QuizScript.PlayerData.trainingLevel;
			playersInRoom[1].maxEasy = 0;
			playersInRoom[1].maxMed = 0;
			playersInRoom[1].maxHard = 0;
			playersInRoom[1].difficulty = ( int ) GetTrainingDifficulty();
			
			playersInRoom[0].name = "Tempname";
			playersInRoom[0].level = QuizScript.PlayerData.trainingLevel;
			playersInRoom[0].badge = ( QuizScript.Badges ) ( ( int ) QuizScript.Badges.BADGE_TRAINER_EASY + QuizScript.PlayerData.trainingLevel );
			
			
			tempplayersInRoom[0].name = "Hermione";
			SetupTempPlayersInRoom();
			}
	
			if (Application.platform != RuntimePlatform.WindowsEditor && 
			    Application.platform != RuntimePlatform.WindowsPlayer){
		
				// Room and internet state are checked once per second, not every frame.
				if (checkRoomTimer > 1.0f){
					checkRoomTimer = 0.0f;
					
					List<GPGMultiplayerParticipant> tempplayers = GPGMultiplayer.getParticipants(false);
					if (room == null){
					}else if(tempplayers == null){
						NetworkingPlayerHasDisconected(false,false);
					} else if ( tempplayers.Count == 0 ) {
						NetworkingPlayerHasDisconected ( false, false );
					}
					
					if ( Application.internetReachability == NetworkReachability.NotReachable ) {
						if ( QuizScript.CanIPrint() ) {
							print ( "Internet connected - NO CONNECTION _" );
						}
						NetworkingPlayerHasDisconected ( true, true );
					}
				}
			}
			// In training the bot's score is advanced every frame during PLAYERINTRO.
			if (doingTrainingMatch == true){
				DoPracticeMatchScoreUpdate (false);
			}
			break;
		}
	}
	
	
	/// <summary>
	/// Field order must match the Intro parser: 1 name, 2 level, 3 badge, 4 title, 5 country, 6
	/// difficulty, 7 seed, 8-10 max easy/med/hard, 11 theme, 12 message id. The message is queued
	/// but not sent here; the caller sends the returned string.
	/// </summary>
	static string ConstructIntroMessage(){
       
		string message = headerIntro + stringSeparators[0];
		
		// A null name is sent as "Noname" so the field positions stay fixed.
		if (QuizScript.PlayerData.name != null) {
			message += QuizScript.PlayerData.name + stringSeparators [0];
		} else {
			message += "Noname" + stringSeparators [0];
		}
		
		
		
		// Adding "" turns the int into text before the separator.
		message += NetworkingGetCurrentLevel( QuizScript.currentCategory ) + "" + stringSeparators[0];
		
		message += (int) QuizScript.PlayerData.badge + "" + stringSeparators[0];
		
		message += (int) QuizScript.PlayerData.title + "" + stringSeparators[0];
		
		message += (int) QuizScript.PlayerData.country + "" + stringSeparators[0];
		
		message += (int) multidifficultyselected + "" + stringSeparators[0];
		
		message += playersInRoom[0].seed + "" + stringSeparators[0];
		
		message += playersInRoom[0].maxEasy + "" + stringSeparators[0];
		
		message += playersInRoom[0].maxMed + "" + stringSeparators[0];
		
		message += playersInRoom[0].maxHard + "" + stringSeparators[0];
		
		message += (int)QuizScript.currentTheme + "" + stringSeparators[0];

		message += currentMessageId + "" + stringSeparators[0];
		
		AddMessageToQueue(message);

		timeSinceMessageSent = 0.0f;
		
		return message;
	}

    /// <summary>
    /// Sent reliably and also queued, so it is repeated each second until the peer confirms its id.
    /// </summary>
    public static void ConstructScoreMessage(int score)
    {
		if (DoingMultiplayerMatch()){
        string message = headerScore + stringSeparators[0];
			message += (score) + "" + stringSeparators[0];
		
				byte[] messge;
		        
				
				message += currentMessageId + "" + stringSeparators[0];

				messge = Encoding.UTF8.GetBytes(message);
				
				GPGMultiplayer.sendReliableRealtimeMessageToAll(messge);
				
				AddMessageToQueue(message);
				
				timeSinceMessageSent = 0.0f;
		}
    }

    public static void ConstructDifficultyMessage(int difficulty)
    {
		if (DoingMultiplayerMatch()){
			string message = headerDifficulty + stringSeparators[0];
				message += (difficulty) + "" + stringSeparators[0];
			
					byte[] messge;
			        
					
				message += currentMessageId + "" + stringSeparators[0];

					messge = Encoding.UTF8.GetBytes(message);
					
					GPGMultiplayer.sendReliableRealtimeMessageToAll(messge);
					// From id 20 on, a Difficulty message is sent once and not queued, and
					// currentMessageId does not advance for it.
					if ( currentMessageId < 20 )
					{
						AddMessageToQueue(message);
					}
					timeSinceMessageSent = 0.0f;
		}
    }

    /// <summary>
    /// Stores our time left, sends it with our score, and in training ends the bot's round by
    /// scoring every answer it has left.
    /// </summary>
    public static void ConstructFinishEarlyMessage(int timeLeft){
		
		if (DoingMultiplayerMatch()){
			string message = headerFinishEarly + stringSeparators[0];
				message += (timeLeft) + "" + stringSeparators[0];
				message += (multiRoundScores.scoreP1) + "" + stringSeparators[0];
				
				multiRoundScores.finishtimeLeftP1 = timeLeft;
			
		
					byte[] messge;
			        
					
				message += currentMessageId + "" + stringSeparators[0];

					messge = Encoding.UTF8.GetBytes(message);
					
					GPGMultiplayer.sendReliableRealtimeMessageToAll(messge);
					AddMessageToQueue(message);
				
					timeSinceMessageSent = 0.0f;
		}
		
		if (doingTrainingMatch == true){
			
			_gotOpponentEndMessage = true;
			DoPracticeMatchScoreUpdate (true);
		}

    }

    /// <summary>
    /// Carries only the id; in training it just marks the opponent as finished.
    /// </summary>
    public static void ConstructTimeUpMessage(){
		if (DoingMultiplayerMatch()){
			string message = headerTimeUp + stringSeparators[0];
			
		        
			
		
				byte[] messge;
		        
				
				message += currentMessageId + "" + stringSeparators[0];

				messge = Encoding.UTF8.GetBytes(message);
				
				GPGMultiplayer.sendReliableRealtimeMessageToAll(messge);
				AddMessageToQueue(message);

				timeSinceMessageSent = 0.0f;
		}
		
		if (doingTrainingMatch == true){
			
			_gotOpponentEndMessage = true;
		}
    }

    /// <summary>
    /// Asks the peer to treat us as gone; queued like other reliable messages.
    /// </summary>
    public static void ConstructDisconnectMessage()
    {
		if ( DoingMultiplayerMatch() ) {
			
			string message = headerDisconnect + stringSeparators[0];
				
		
					byte[] messge;
					
					message += currentMessageId + "" + stringSeparators[0];
		
					messge = Encoding.UTF8.GetBytes(message);
					
					GPGMultiplayer.sendReliableRealtimeMessageToAll(messge);
					
					AddMessageToQueue(message);
					
					timeSinceMessageSent = 0.0f;
		}
    }

	/// <summary>
	/// Sent unreliably, with no id and no queue entry; the peer uses it only to reset its receive
	/// timer.
	/// </summary>
	public static void ConstructTickerMessage(){
		if ( DoingMultiplayerMatch() ) {
			
			string message = headerTicker + stringSeparators[0];
				
		
					byte[] messge;
					
					messge = Encoding.UTF8.GetBytes(message);
					
					GPGMultiplayer.sendUnreliableRealtimeMessageToAll(messge);
					
					timeSinceMessageSent = 0.0f;
		}
	}

	/// <summary>
	/// Confirms are not queued themselves, so a lost Confirm is covered by the sender's next
	/// resend, which produces another Confirm.
	/// </summary>
	public static void ConstructConfirmMessage(int messageId){

		if ( DoingMultiplayerMatch() ) {
			
			string message = headerConfirm + stringSeparators[0];
			
		    message += (messageId) + "" + stringSeparators[0];
		
			byte[] messge;
			
			messge = Encoding.UTF8.GetBytes(message);
			
			GPGMultiplayer.sendReliableRealtimeMessageToAll(messge);
			
			timeSinceMessageSent = 0.0f;
		}

	}
	
	/// <summary>
	/// Also sets lastSeed so the next GenerateSeed avoids this value.
	/// </summary>
	public static void SetTestSeed(int seed){
		lastSeed = seed;
		playersInRoom[0].seed = seed;
		tempplayersInRoom[0].seed = seed;
	}
	
	/// <summary>
	/// Reseeds Unity's random generator from the current second plus millisecond, then picks an
	/// index below the PuzzleSeeds length, since Random.Range's int upper bound is exclusive. Up to
	/// 10 redraws avoid repeating lastSeed; with one seed available every draw is 0 and the repeat
	/// stands.
	/// </summary>
	static void GenerateSeed(){
		  	UnityEngine.Random.seed = DateTime.Now.Second + DateTime.Now.Millisecond;
		
        int newSeed = UnityEngine.Random.Range(0, QuizScript.PuzzleSeeds[(int) QuizLanguage.languageUsed, (int) QuizScript.currentCategory,(int)QuizScript.currentTheme].Length);

        for (int i =0; i < 10; i++){
            if (newSeed == lastSeed){
                newSeed = UnityEngine.Random.Range(0, QuizScript.PuzzleSeeds[(int)QuizLanguage.languageUsed, (int)QuizScript.currentCategory, (int)QuizScript.currentTheme].Length);
            }else{
                break;
            }
        }
        lastSeed = newSeed;
        playersInRoom[0].seed = newSeed;
		tempplayersInRoom[0].seed = newSeed;
    }
	
	
	/// <summary>
	/// Clears forfeits and message ids, picks a seed and starts puzzle generation before
	/// matchmaking, so MATCHMAKING_WAIT can move on as soon as the puzzle and room are both ready.
	/// </summary>
	public static void NetworkingFindMeAMatch(){
		
		multiplay_forfeit_opponent = false;
		multiplay_forfeit_me = false;
		
		_matchmakePlayerId = string.Empty;
		ResetAllMessageIds();
		
		waitTimer = 0;
		
		GenerateSeed();
		QuizScript.GenerateMultiPuzzle(0);
	
		
		if (Application.platform == RuntimePlatform.WindowsEditor || 
			Application.platform == RuntimePlatform.WindowsPlayer){
			currentMultiplayerState = multiplayerState.MATCHMAKING_WAIT;
			waitTimer = 0;
		} else{
			uint bitMaskValue = 1;
			Prime31.GPGMultiplayer.createRoomProgrammatically(1, 1, 0, (int)(bitMaskValue));
					
			currentMultiplayerState = multiplayerState.MATCHMAKING_WAIT;
		}	

	}
	
	
	/// <summary>
	/// Callbacks store the room and status; the flags they set are what NetworkingUpdate polls.
	/// </summary>
	public static void NetworkingCreatedARoom( GPGRoom roomFound, GPGRoomUpdateStatus statusCodeFound) {
		room = roomFound;
		statusCode = statusCodeFound;
       
        _roomCreated = true;
	}
	
	public static void NetworkingConnectaRoom(GPGRoom roomFound) {
		room = roomFound;
	}
	
	public static void NetworkingJoinedARoom(GPGRoom roomFound, GPGRoomUpdateStatus statusCodeFound)
	{
		room = roomFound;
		statusCode = statusCodeFound;
        
		_roomJoined = true;
	}
	
	
	public static void NetworkingConnectedARoom(GPGRoom roomFound, GPGRoomUpdateStatus statusCodeFound){
		room = roomFound;
		statusCode = statusCodeFound;
		
		_roomConnected = true;
	}

    /// <summary>
    /// Clears the bot's seven answer flags, fixes EASY difficulty, sets up the puzzle and enters
    /// PLAYERINTRO.
    /// </summary>
    public static void SetupTrainingPlayers()
    {
		doneAnswer1 = false;
		doneAnswer2 = false;
		doneAnswer3 = false;
		doneAnswer4 = false;
		doneAnswer5 = false;
		doneAnswer6 = false;
		doneAnswer7 = false;
		SetMultiDifficultySelected (multiDifficulty.EASY);
    
		QuizScript.SetupPuzzle();

		currentMultiplayerState = multiplayerState.PLAYERINTRO;
    }

	/// <summary>
	/// Same as SetupTrainingPlayers but with HARD difficulty, and the state changes before the
	/// puzzle setup.
	/// </summary>
	public static void SetupAutobotMultiPlayers(){
		doneAnswer1 = false;
		doneAnswer2 = false;
		doneAnswer3 = false;
		doneAnswer4 = false;
		doneAnswer5 = false;
		doneAnswer6 = false;
		doneAnswer7 = false;
		SetMultiDifficultySelected (multiDifficulty.HARD);
    
		currentMultiplayerState = multiplayerState.PLAYERINTRO;
    	QuizScript.SetupPuzzle();
	}


	/// <summary>
	/// Setting doingTrainingMatch turns off resends and liveness checks in NetworkingUpdate and
	/// makes NetworkingPlayerHasDisconected return at once; the state then waits in
	/// MATCHMAKING_WAIT_TRAINING for the puzzle.
	/// </summary>
	public static void SetupTrainingMode()
	{

		doingTrainingMatch = true;
		ResetAllMessageIds();
		
        waitTimer = 0;
        GenerateSeed();

		ResetMultiPuzzleGenVars();
		QuizScript.DoMultiPuzzleGenerate(0);
		currentMultiplayerState = multiplayerState.MATCHMAKING_WAIT_TRAINING;
    }
	
	/// <summary>
	/// Counts non-zero cells in the player's trainerTimes row: 7 gives HARD, 5 or 6 MED, fewer
	/// EASY. Row 0 has 3 (EASY), row 7 {50, 44.25, 38.5, 32.75, 27, 0, 0} has 5 (MED) and row 14
	/// has 7 (HARD).
	/// </summary>
	static multiDifficulty GetTrainingDifficulty( )
	{
		multiDifficulty difficulty = multiDifficulty.EASY;
		int numTimerSet = 0;
		
		for ( int i = 0, j = trainerTimes.GetLength ( 1 ); i < j; ++i ) {
			if ( trainerTimes[QuizScript.PlayerData.trainingLevel, i] != 0.0f ) {
				numTimerSet++;
			}
		}
		
		if ( numTimerSet >= 7 ) {
			difficulty = multiDifficulty.HARD;
		} else if ( numTimerSet >= 5 ) {
			difficulty = multiDifficulty.MED;
		}
		
		return difficulty;
	}

	/// <summary>
	/// One flag per trainerTimes column, so each bot answer is scored at most once per match.
	/// </summary>
	static bool doneAnswer1 = false;
	static bool doneAnswer2 = false;
	static bool doneAnswer3 = false;
	static bool doneAnswer4 = false;
	static bool doneAnswer5 = false;
	static bool doneAnswer6 = false;
	static bool doneAnswer7 = false;


	/// <summary>
	/// Scores each bot answer whose time threshold has passed, or all remaining ones when finish is
	/// true. At level 0 with multitime 29.5, answers 0 and 1 (thresholds 50 and 30) are scored on
	/// that call if not done.
	/// </summary>
	static void DoPracticeMatchScoreUpdate(bool finish){
		bool updateScore = false;

		if (multiRoundScores.multitime < trainerTimes[QuizScript.PlayerData.trainingLevel,0] || finish)
		{
			if (!doneAnswer1)
			{
				doneAnswer1 = true;
				multiRoundScores.scoreP2 += QuizScript.GetScoreForAnswer(0);
				updateScore = true;
			}
		}

		if (multiRoundScores.multitime < trainerTimes[QuizScript.PlayerData.trainingLevel,1] || finish)
		{
			if (!doneAnswer2)
			{
				doneAnswer2 = true;
				multiRoundScores.scoreP2 += QuizScript.GetScoreForAnswer(1);
				updateScore = true;
			}
		}

		if (multiRoundScores.multitime < trainerTimes[QuizScript.PlayerData.trainingLevel,2] || finish)
		{
			if (!doneAnswer3)
			{
				doneAnswer3 = true;
				multiRoundScores.scoreP2 += QuizScript.GetScoreForAnswer(2);
				updateScore = true;
			}
		}

		if (multiRoundScores.multitime < trainerTimes[QuizScript.PlayerData.trainingLevel,3] || finish)
		{
			if (!doneAnswer4)
			{
				doneAnswer4 = true;
				// A 0.0 cell marks the answer done without scoring it, which matters when finish
				// forces every column.
				if (trainerTimes[QuizScript.PlayerData.trainingLevel,3] != 0.0f)
				{
					multiRoundScores.scoreP2 += QuizScript.GetScoreForAnswer(3);
					updateScore = true;
				}
			}
		}

		if (multiRoundScores.multitime < trainerTimes[QuizScript.PlayerData.trainingLevel,4] || finish)
		{
			if (!doneAnswer5)
			{
				doneAnswer5 = true;
				if (trainerTimes[QuizScript.PlayerData.trainingLevel,4] != 0.0f)
				{
					multiRoundScores.scoreP2 += QuizScript.GetScoreForAnswer(4);
					updateScore = true;
				}
			}
		}

		if (multiRoundScores.multitime < trainerTimes[QuizScript.PlayerData.trainingLevel,5] || finish)
		{
			if (!doneAnswer6)
			{
				doneAnswer6 = true;
				if (trainerTimes[QuizScript.PlayerData.trainingLevel,5] != 0.0f)
				{
					multiRoundScores.scoreP2 += QuizScript.GetScoreForAnswer(5);
					updateScore = true;
				}
			}
		}

		if (multiRoundScores.multitime < trainerTimes[QuizScript.PlayerData.trainingLevel,6] || finish)
		{
			if (!doneAnswer7)
			{
				doneAnswer7 = true;
				if (trainerTimes[QuizScript.PlayerData.trainingLevel,6] != 0.0f)
				{
					multiRoundScores.scoreP2 += QuizScript.GetScoreForAnswer(6);
					updateScore = true;
				}
			}
		}

		// On finish the bot's time left is the last non-zero cell in its row (10 for row 0);
		// otherwise it is the current round time truncated to an int.
		if (updateScore)
		{
			if (finish)
			{
				int timeToFill = 0;
				for ( int i = 0, j = trainerTimes.GetLength ( 1 ); i < j; ++i ) {
					if ( trainerTimes[QuizScript.PlayerData.trainingLevel, i] != 0.0f ) {
						timeToFill = ( int ) trainerTimes[QuizScript.PlayerData.trainingLevel, i];
					}
				}
				multiRoundScores.finishtimeLeftP2 = timeToFill;
			}
			else
			{
				QuizScript.PlayMultiOpponentScoredSound();
				multiRoundScores.finishtimeLeftP2 = ( int ) multiRoundScores.multitime;
			}
		}


	}

	/// <summary>
	/// Clears the QuizScript flags and counter so the multiplayer puzzle is generated and set up
	/// again from the start.
	/// </summary>
	public static void ResetMultiPuzzleGenVars()
	{
		QuizScript.multigeneratedpuzzle = false;
		QuizScript.multisetuppuzzle = false;
		QuizScript.multistartgeneratingpuzzle = false;
		QuizScript.puzzleGenCounter = 0;
	}
	

	
	/// <summary>
	/// Leaves the room and resets match flags, forfeits, hints and slot data to defaults; the
	/// mirror is untouched. While QuizScript is on a results screen, multitime and
	/// doingTrainingMatch are left as they are.
	/// </summary>
	public static void NetworkingClearTheMatch(bool forceClear){
		
       	if (_roomJoined == true){
			Prime31.GPGMultiplayer.leaveRoom();
		}
		
		Prime31.GPGMultiplayer.leaveRoom();
        Prime31.GPGMultiplayer.leaveRoom();
        Prime31.GPGMultiplayer.leaveRoom();
        Prime31.GPGMultiplayer.leaveRoom();
        Prime31.GPGMultiplayer.leaveRoom();

		// Returns to INIT only from PLAYERINTRO or when forced; other states, such as
		// MATCHMAKING_TIMEOUT, stay.
		if (currentMultiplayerState == multiplayerState.PLAYERINTRO || forceClear)
		{
			currentMultiplayerState = multiplayerState.INIT;
		}

		waitTimer = 0;

		_matchmakePlayerId = string.Empty;
		
			_roomCreated = false;
			_roomJoined = false;
			_roomConnected = false;
		
			_i_am_client = false;
			_gotplayerinfo = false;
			
			_donetimeup = false;
			_gotOpponentEndMessage = false;
			
		done_intro_message = false;

		ResetMultiPuzzleGenVars();

		doneBadgeRewardToken = false;


		multiplay_forfeit_me = false;
		multiplay_forfeit_opponent = false;
		
		if (QuizScript.currentQuizState != QuizScript.NewQuizState.MULTIPLAY_RESULTS && 
			QuizScript.currentQuizState != QuizScript.NewQuizState.MULTIPLAY_RESULTS_DISCONNECT_OPPONENT){
			multiRoundScores.multitime = MAX_ROUND_TIME;
		}
		
		for ( int i = 0; i < 2; ++i ) {
			playersInRoom[i].badge = QuizScript.Badges.BADGE_INITITAL;
			playersInRoom[i].country = 0;
			playersInRoom[i].difficulty = 0;
			playersInRoom[i].level = 0;
			playersInRoom[i].name = "Noname";
			playersInRoom[i].seed = 0;
			playersInRoom[i].title = QuizData.Titles.TITLE_INITIAL_TITLE;
			playersInRoom[i].maxEasy = 0;
			playersInRoom[i].maxMed = 0;
			playersInRoom[i].maxHard = 0;
			playersInRoom[i].theme = QuizData.Theme.MAX;
		}
		
		currentMultiHints = 0;
		room = new GPGRoom();
		roomPlayers = new List<GPGMultiplayerParticipant>();
		
		if (QuizScript.currentQuizState != QuizScript.NewQuizState.MULTIPLAY_RESULTS && 
			QuizScript.currentQuizState != QuizScript.NewQuizState.MULTIPLAY_RESULTS_DISCONNECT_OPPONENT){
			doingTrainingMatch = false;
		}
	}
	
	/// <summary>
	/// Does nothing when doDisconnect is false, in training, or when QuizScript is already on or
	/// heading to a results, rewards or disconnect screen, so one disconnect is not reported twice.
	/// Otherwise it acts only during the puzzle or the player intro.
	/// </summary>
	public static void NetworkingPlayerHasDisconected( bool me, bool doDisconnect )
	{
		if ( !doDisconnect || doingTrainingMatch ) {
			return;
		} 
	
		if (QuizScript.currentQuizState == QuizScript.NewQuizState.MULTIPLAY_RESULTS ||
		    QuizScript.currentQuizState == QuizScript.NewQuizState.MULTIPLAY_RESULTS_DISCONNECT_OPPONENT ||
		    QuizScript.currentQuizState == QuizScript.NewQuizState.MULTIPLAY_REWARDS ||
		    QuizScript.currentQuizState == QuizScript.NewQuizState.MULTIPLAY_DISCONNECT_ME ||
		    QuizScript.currentQuizState == QuizScript.NewQuizState.MULTIPLAY_DISCONNECT_OPPONENT 	||
		    QuizScript.currentQuizState == QuizScript.NewQuizState.MULTIPLAY_DISCONNECT_OPPONENT_INLOBBY 	||
		    QuizScript.wantedQuizState == QuizScript.NewQuizState.MULTIPLAY_DISCONNECT_ME 	||
		    QuizScript.wantedQuizState == QuizScript.NewQuizState.MULTIPLAY_DISCONNECT_OPPONENT 	||
		    QuizScript.wantedQuizState == QuizScript.NewQuizState.MULTIPLAY_DISCONNECT_OPPONENT_INLOBBY ) {
			return;
		} 
	
		if(QuizScript.currentQuizState == QuizScript.NewQuizState.PLAY_MULTIPLAYER_DOPUZZLE || 
		   currentMultiplayerState == multiplayerState.PLAYERINTRO){
			
			// An opponent drop picks the in-lobby screen unless the puzzle is being played, and
			// returns the state to INIT; a local drop keeps the state. Neither branch resets
			// player data or _roomConnected.
			if(!me){
				if (QuizScript.currentQuizState != QuizScript.NewQuizState.PLAY_MULTIPLAYER_DOPUZZLE){
					QuizScript.SetWantedQuizState(QuizScript.NewQuizState.MULTIPLAY_DISCONNECT_OPPONENT_INLOBBY);
				}else{
					QuizScript.SetWantedQuizState(QuizScript.NewQuizState.MULTIPLAY_DISCONNECT_OPPONENT);
				}

				if (_roomJoined == true){
					Prime31.GPGMultiplayer.leaveRoom();
				}
				currentMultiplayerState = multiplayerState.INIT;
				
				//clear the room
				waitTimer = 0;
			
				_roomCreated = false;
				_roomJoined = false;
				
				_donetimeup = false;
				_gotOpponentEndMessage = false;
		
			}else{
				QuizScript.SetWantedQuizState(QuizScript.NewQuizState.MULTIPLAY_DISCONNECT_ME);
				
				if(_roomJoined == true){
					Prime31.GPGMultiplayer.leaveRoom();
				}
				
				//clear the room
				waitTimer = 0;
				
				_roomCreated = false;
				_roomJoined = false;
				
				_donetimeup = false;
				_gotOpponentEndMessage = false;
				
			}
			
		}
	}
	
	/// <summary>
	/// Any category not listed, including the tenth, falls to multi10Level.
	/// </summary>
	public static int NetworkingGetCurrentLevel( QuizData.Category category ) {
		switch ( category ) {
		case QuizData.Category.GEOGRAPHY_1: 			return QuizScript.PlayerData.multi1Level;
		case QuizData.Category.GENERAL_KNOWLEDGE_2: 	return QuizScript.PlayerData.multi2Level;
		case QuizData.Category.LIFESTYLE_3: 			return QuizScript.PlayerData.multi3Level;
		case QuizData.Category.LITERATURE_4: 			return QuizScript.PlayerData.multi4Level;
		case QuizData.Category.MOVIES_5: 				return QuizScript.PlayerData.multi5Level;
		case QuizData.Category.MUSIC_6: 				return QuizScript.PlayerData.multi6Level;
		case QuizData.Category.SCIENCE_AND_NATURE_7: 	return QuizScript.PlayerData.multi7Level;
		case QuizData.Category.SPORTS_8: 				return QuizScript.PlayerData.multi8Level;
		case QuizData.Category.TOYS_AND_GAMES_9: 		return QuizScript.PlayerData.multi9Level;
		default: 										return QuizScript.PlayerData.multi10Level;
		}
	}

	public static int NetworkingGetCurrentPoints( QuizData.Category category ) {
		switch ( category ) {
		case QuizData.Category.GEOGRAPHY_1: 			return QuizScript.PlayerData.multi1Points;
		case QuizData.Category.GENERAL_KNOWLEDGE_2: 	return QuizScript.PlayerData.multi2Points;
		case QuizData.Category.LIFESTYLE_3: 			return QuizScript.PlayerData.multi3Points;
		case QuizData.Category.LITERATURE_4: 			return QuizScript.PlayerData.multi4Points;
		case QuizData.Category.MOVIES_5: 				return QuizScript.PlayerData.multi5Points;
		case QuizData.Category.MUSIC_6: 				return QuizScript.PlayerData.multi6Points;
		case QuizData.Category.SCIENCE_AND_NATURE_7: 	return QuizScript.PlayerData.multi7Points;
		case QuizData.Category.SPORTS_8: 				return QuizScript.PlayerData.multi8Points;
		case QuizData.Category.TOYS_AND_GAMES_9: 		return QuizScript.PlayerData.multi9Points;
		default: 										return QuizScript.PlayerData.multi10Points;
		}
	}
	
	/// <summary>
	/// Uses QuizScript.currentCategory instead of taking a parameter.
	/// </summary>
	public static int NetworkingGetGamesLeft() {
		switch ( QuizScript.currentCategory ) {
		case QuizData.Category.GEOGRAPHY_1: 			return QuizScript.PlayerData.multi1Games;
		case QuizData.Category.GENERAL_KNOWLEDGE_2: 	return QuizScript.PlayerData.multi2Games;
		case QuizData.Category.LIFESTYLE_3: 			return QuizScript.PlayerData.multi3Games;
		case QuizData.Category.LITERATURE_4: 			return QuizScript.PlayerData.multi4Games;
		case QuizData.Category.MOVIES_5: 				return QuizScript.PlayerData.multi5Games;
		case QuizData.Category.MUSIC_6: 				return QuizScript.PlayerData.multi6Games;
		case QuizData.Category.SCIENCE_AND_NATURE_7: 	return QuizScript.PlayerData.multi7Games;
		case QuizData.Category.SPORTS_8: 				return QuizScript.PlayerData.multi8Games;
		case QuizData.Category.TOYS_AND_GAMES_9: 		return QuizScript.PlayerData.multi9Games;
		default: 										return QuizScript.PlayerData.multi10Games;
		}
	}
	
	/// <summary>
	/// Maps indices 0-8 to the first nine levels; any other value, negative or larger, returns
	/// multi10Level.
	/// </summary>
	public static int GetMultiplayerLevel( int category ) {
		switch ( category ) {
		case 0: 										return QuizScript.PlayerData.multi1Level;
		case 1: 										return QuizScript.PlayerData.multi2Level;
		case 2: 										return QuizScript.PlayerData.multi3Level;
		case 3: 										return QuizScript.PlayerData.multi4Level;
		case 4: 										return QuizScript.PlayerData.multi5Level;
		case 5: 										return QuizScript.PlayerData.multi6Level;
		case 6: 										return QuizScript.PlayerData.multi7Level;
		case 7: 										return QuizScript.PlayerData.multi8Level;
		case 8: 										return QuizScript.PlayerData.multi9Level;
		default: 										return QuizScript.PlayerData.multi10Level;
		}
	}
	
}
