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
		case NewQuizState.STORE_PAGE:
			DrawHeadingAndBackButton("STORE", NewQuizState.FRONT_PAGE, drawUpdate);
			break;
		case NewQuizState.NEWS_PAGE:
			DrawHeadingAndBackButton("NEWS", NewQuizState.FRONT_PAGE, drawUpdate);
			break;
		case NewQuizState.OPTIONS_PAGE:
			DrawHeadingAndBackButton("OPTIONS", NewQuizState.FRONT_PAGE, drawUpdate);
			break;
		case NewQuizState.BADGE_MACHINE:
			DrawHeadingAndBackButton("BADGE MACHINE", NewQuizState.FRONT_PAGE, drawUpdate);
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
