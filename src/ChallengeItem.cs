/// <summary>
/// One multiplayer challenge: its kind, the score to reach (shown as "score / limit") and the
/// reward shown under the reward heading.
/// </summary>
public class ChallengeItem
{
	public QuizScript.ChallengeType type;
	public int limit;
	public int reward;
}
