using UnityEngine;

//
// main Quiz script
// the multiplayer pages
//

public partial class QuizScript : MonoBehaviour
{
	private void DrawMultiplayerScreen(bool drawUpdate)
	{
		DrawHeadingAndBackButton("MULTIPLAYER", NewQuizState.FRONT_PAGE, drawUpdate);
	}
}
