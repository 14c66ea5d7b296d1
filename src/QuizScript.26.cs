using UnityEngine;

//
// main Quiz script
// the menu pages: news, store, options, badge machine and profile
//

public partial class QuizScript : MonoBehaviour
{
	private void DrawMenuScreen(bool drawUpdate)
	{
		switch (currentQuizState)
		{
		case NewQuizState.NEWS_PAGE:
			DrawHeadingAndBackButton("NEWS", NewQuizState.FRONT_PAGE, drawUpdate);
			break;
		case NewQuizState.STORE_PAGE:
			DrawHeadingAndBackButton("STORE", NewQuizState.FRONT_PAGE, drawUpdate);
			break;
		case NewQuizState.OPTIONS_PAGE:
			DrawHeadingAndBackButton("OPTIONS", NewQuizState.FRONT_PAGE, drawUpdate);
			break;
		case NewQuizState.BADGE_MACHINE:
			DrawHeadingAndBackButton("BADGE MACHINE", NewQuizState.FRONT_PAGE, drawUpdate);
			break;
		}
	}
}
