using UnityEngine;

/// <summary>
/// The signed-in player: set by GPGSCustomEventListener when sign-in succeeds.
/// </summary>
public class QuizProfile : MonoBehaviour
{
	public class PlayerInfo
	{
		public string name;

		public PlayerInfo(string name)
		{
			this.name = name;
		}
	}

	// null until a sign-in succeeded.
	public static PlayerInfo LocalPlayerInfo;
	public static bool UserSignedIn;
	public static bool UserFailedSignedIn;
}
