using UnityEngine;

//
// main Quiz script
// the pages: what each screen draws and which of its buttons do what
//

public partial class QuizScript : MonoBehaviour
{
	private void DrawScreen(bool drawUpdate)
	{
		switch (currentQuizState)
		{
		case NewQuizState.FRONT_PAGE:
			DrawHeadingAndBackButton("WORD QUIZ", NewQuizState.NONE, drawUpdate);
			DoBottomStatusBar(drawUpdate);
			break;
		case NewQuizState.NEWS_PAGE:
		case NewQuizState.STORE_PAGE:
		case NewQuizState.STORE_COINS:
		case NewQuizState.STORE_EXTRAS:
		case NewQuizState.STORE_FREE:
		case NewQuizState.STORE_TIER:
		case NewQuizState.STORE_TIER_SHOWDESC:
		case NewQuizState.GET_COINS:
		case NewQuizState.OPTIONS_PAGE:
		case NewQuizState.OPTIONS_FRIENDS:
		case NewQuizState.OPTIONS_FEEDBACK:
		case NewQuizState.OPTIONS_ABOUT:
		case NewQuizState.OPTIONS_ABOUT_CREDITS:
		case NewQuizState.BADGE_MACHINE:
		case NewQuizState.BADGE_MACHINE_ROLL:
		case NewQuizState.PROFILE_PAGE:
		case NewQuizState.PROFILE_TITLE:
		case NewQuizState.PROFILE_ACHIEVEMENTS:
		case NewQuizState.PROFILE_LEVEL:
		case NewQuizState.PROFILE_MULTILEVEL:
		case NewQuizState.PROFILE_AVATAR:
		case NewQuizState.PROFILE_COUNTRY:
			DrawMenuScreen(drawUpdate);
			break;
		case NewQuizState.MULTIPLAY_MATCH_SELECT:
		case NewQuizState.MULTIPLAY_CATEGORY_SELECT:
		case NewQuizState.MULTIPLAY_CHALLENGE_SELECT:
		case NewQuizState.MULTIPLAY_THEME_SELECT:
		case NewQuizState.MULTIPLAY_SETUP_MATCHMAKING:
		case NewQuizState.PLAY_MULTIPLAYER_DOPUZZLE:
		case NewQuizState.MULTIPLAY_RESULTS:
		case NewQuizState.MULTIPLAY_RESULTS_DISCONNECT_OPPONENT:
		case NewQuizState.MULTIPLAY_REWARDS:
		case NewQuizState.MULTIPLAY_DISCONNECT_OPPONENT:
		case NewQuizState.MULTIPLAY_DISCONNECT_OPPONENT_INLOBBY:
		case NewQuizState.MULTIPLAY_DISCONNECT_ME:
			DrawMultiplayerScreen(drawUpdate);
			break;
		}
	}
}
