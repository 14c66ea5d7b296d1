/*
 * Sets up the staggered entrance animation for the widgets of each quiz screen, using 64 shared
 * slots stored in parallel static arrays (start X/Y, target X/Y, start time, current X/Y).
 * SetupOffsets clears every slot, always gives slot 0 a vertical drop-in, and then, depending on
 * the screen state (and substate for authentication and puzzle play), puts chosen slots two screen
 * widths off to one side with delays that grow by slot index. It finishes by copying each start
 * position into the current position and clearing the one-shot back-button flag. It reads
 * Screen.width and Screen.height at call time, so all offsets are in pixels for the screen size at
 * that moment.
 */
using UnityEngine;

public partial class QuizScript : MonoBehaviour
{
	#region internal vars
	private const int TWEETCHANCEPERCENTAGE = 20;
	private const float HINT_APPEAR_TIME = 10;
	/// <summary>
	/// Used as the start delay of slot 29 on the front page. It equals 0.15, which is also the
	/// delay most other screens give their last slot.
	/// </summary>
	private const float pageTransitionTime = 0.15f;
	private const float PLAYER_INTRO_TIME = 15;

	private const int MAXCOLOURS = 18;

	/// <summary>
	/// Static, so every QuizScript instance shares it. SetupOffsets reads it to choose the
	/// puzzle-play layout.
	/// </summary>
	private static dopuzzleSubtstate dopuzzlestate;

	/// <summary>
	/// All eight offset arrays are parallel and indexed by the same slot number, with 64 slots
	/// each. SetupOffsets uses slots 0 through 29 at most, and the reset and copy loops run over
	/// the length of offsetsPosX, so every array must stay at least that long.
	/// </summary>
	private static float[] offsetsPosX = new float[64];
	private static float[] offsetsStartPosX = new float[64];
	private static float[] offsetsTargetPosX = new float[64];
	private static float[] offsetsPosY = new float[64];
	private static float[] offsetsStartPosY = new float[64];
	private static float[] offsetsTargetPosY = new float[64];
	/// <summary>
	/// The delay in seconds before each slot starts to move, measured from the moment SetupOffsets
	/// resets offsetTime to zero.
	/// </summary>
	private static float[] offsetsStartTime = new float[64];
	/// <summary>
	/// A shared animation clock. SetupOffsets resets it to zero, so start times count from the last
	/// setup.
	/// </summary>
	private static float offsetTime = 0.0f;
	/// <summary>
	/// A one-shot flag. If it is set before SetupOffsets runs, that call flips the horizontal start
	/// side to negative X, and the flag is cleared when the call ends.
	/// </summary>
	private static bool backbuttonExit = false;


	private const int TwitterShareFontSize = 22;
	#endregion
	

	#region internal methods
	/// <summary>
	/// Builds the start state for a screen transition. Slots that no case touches keep start,
	/// target and time all at zero, so they sit in place and never move. States with no case at all
	/// animate only slot 0.
	/// </summary>
	private void SetupOffsets( NewQuizState state, authenticateSubstate substate, dopuzzleSubtstate puzzlesubstate )
	{
		offsetTime = 0.0f;
		// Multiplies only the horizontal slide-ins that use Screen.width*2.0f*direction. The
		// authentication slide-ins have no direction factor, so they always come from the positive
		// side. For example, with a width of 1080 the start X is 2160 normally and -2160 after a
		// back-button exit.
		float direction = 1.0f;
		if( backbuttonExit == true )
		{
			direction = -1.0f;
		}
		
		// The base stagger step. At 0.075, slot i starts 0.075*i seconds after setup on the
		// screens that use it directly.
		float animspeed		= 0.075f;

		// reset offstets
		for( int s = 0; s < offsetsPosX.Length; s++ )
		{
			// The full reset must come before the switch, because each case writes only its own
			// slots. Without it, offsets left from the previous screen would stay on slots the new
			// screen does not set.
			offsetsStartPosX[s] = 0.0f;
			offsetsStartPosY[s] = 0.0f;
			offsetsStartTime[s] = 0.0f;
			offsetsTargetPosX[s] = 0.0f;
			offsetsTargetPosY[s] = 0.0f;
			
			offsetsPosX[s] = 0.0f;
			offsetsPosY[s] = 0.0f;
		}

		// Slot 0 is set the same way for every state: it starts 20% of the screen height in
		// negative Y and returns to zero with no delay. With a height of 1920 it starts at -384.
		// The next four lines only restate the reset values.
		offsetsStartPosY[0] = -Screen.height*0.2f;
		offsetsTargetPosY[0] = 0.0f;
		offsetsStartPosX[0] = 0.0f;
		offsetsTargetPosX[0] = 0.0f;
		offsetsStartTime[0] = 0.0f;

		switch( state )
		{
		// The authentication-success screen has substates. A substate that no case lists leaves
		// only slot 0 animated.
		case NewQuizState.AUTHENTICATE_SUCCESS:
			switch( substate )
			{
			case authenticateSubstate.INIT:
			case authenticateSubstate.NEW_PUZZLE_PACK:
				// Slots 1 through 13 (i < 14) slide in from two screen widths, 0.075 s apart. Slot
				// 13 starts at 0.975 s.
				for( int i = 1; i < 14;i++)
				{
					offsetsStartPosX[i] =  Screen.width*2;
					offsetsStartTime[i] = animspeed*i;
				}
				break;
			case authenticateSubstate.DAILY_PUZZLE:
			case authenticateSubstate.NO_DAILY_PUZZLE:
			case authenticateSubstate.DAILY_REWARD:
			case authenticateSubstate.NO_DAILY_REWARD:
				// Only slot 1 slides in, after one animspeed step (0.075 s).
				offsetsStartPosX[1] =  Screen.width*2;
				offsetsStartTime[1] = animspeed;
				break;
			}
			break;

		case NewQuizState.ATTEMPT_AUTHENTICATE:
		case NewQuizState.CONNECT_GOOGLEPLAY:
		case NewQuizState.CONNECT_GUEST:
		case NewQuizState.NEVER_CONNECTED:
			// Slots 1 and 2 start off-screen on both axes, at two widths and two heights, with the
			// same 0.075 s delay, so they move diagonally together rather than in a stagger.
			offsetsStartPosX[1] =  Screen.width*2;
			offsetsStartTime[1] = animspeed;
			offsetsStartPosX[2] =  Screen.width*2;
			offsetsStartTime[2] = animspeed;
			
			offsetsStartPosY[1] = Screen.height*2f;
			offsetsStartPosY[2] =  Screen.height*2f;
			break;

		case NewQuizState.FRONT_PAGE:
			// Slots 1 to 3 drop in from 30% of the screen height in negative Y with no delay.
			// Their targets are assigned zero here, which matches the reset value.
			offsetsStartPosY[1] = -Screen.height*0.3f;
			offsetsTargetPosY[1] = 0.0f;
			
			offsetsStartPosY[2] = -Screen.height*0.3f;
			offsetsTargetPosY[2] = 0.0f;
			
			offsetsStartPosY[3] = -Screen.height*0.3f;
			offsetsTargetPosY[3] = 0.0f;

			// Slots 4 to 6 slide in horizontally. Slot 4 starts at 0.05 s, and slots 5 and 6 both
			// start at 0.075 s, so they move as a pair.
			offsetsStartPosX[4] = Screen.width*2.0f*direction;
			offsetsTargetPosX[4] = 0.0f;
			offsetsStartTime[4] = 0.05f;
			
			offsetsStartPosX[5] = Screen.width*2.0f*direction;
			offsetsTargetPosX[5] = 0.0f;
			offsetsStartTime[5] = 0.075f;
			
			offsetsStartPosX[6] = Screen.width*2.0f*direction;
			offsetsTargetPosX[6] = 0.0f;
			offsetsStartTime[6] = 0.075f;

			// Slot 29 starts 1.2 screen heights along positive Y and waits pageTransitionTime
			// (0.15 s), so it comes from the opposite vertical side to slots 1 to 3 and moves
			// last.
			offsetsStartPosY[29] = Screen.height*1.2f;
			offsetsTargetPosY[29] =  0f;
			offsetsStartTime[29] = pageTransitionTime;

			break;

		case NewQuizState.PROFILE_PAGE:
			// Slot 2 gets both a vertical drop from 20% of the height and, in the loop below, a
			// horizontal slide, so it moves diagonally.
			offsetsStartPosY[2] = -Screen.height*0.2f;
			offsetsTargetPosY[2] = 0.0f;
			
			
			float p_anim = 0.03f;
			// Slots 1 to 5 use a 0.03 s step, so slot 5 starts at 0.15 s.
			for( int i = 1; i < 6;i++)
			{
				offsetsStartTime[i] =  p_anim*i;
				offsetsStartPosX[i] = Screen.width*2.0f*direction;
			}
			break;
			
			
		case NewQuizState.GET_COINS:
			// The step is half of animspeed, 0.0375 s, over slots 1 to 4, so slot 4 starts at 0.15
			// s.
			float g_anim = animspeed*0.5f;
			for( int i = 1; i < 5;i++)
			{
				offsetsStartTime[i] =  g_anim*i;
				offsetsStartPosX[i] = Screen.width*2.0f*direction;
			}
			break;
			
			
		case NewQuizState.PROFILE_AVATAR:
		case NewQuizState.PROFILE_COUNTRY:
			// Slot 1 combines a vertical drop with the horizontal slide from the loop below.
			offsetsStartPosY[1] = -Screen.height*0.2f;
			offsetsTargetPosY[1] = 0.0f;
			
			float colour_anim = 0.15f/28.0f;
			// The step is 0.15/28, but the loop stops at i < 28, so only slots 1 to 27 move and
			// the last one starts at about 0.1446 s.
			for( int i = 1; i < 28;i++)
			{
				offsetsStartPosX[i] = Screen.width*2.0f*direction;
				offsetsStartTime[i] =  colour_anim*i;
			}
			break;
			
		case NewQuizState.PROFILE_TITLE:
			float title_anim = 0.15f/14.0f;
			
			// The step is 0.15/14 over slots 1 to 14, so slot 14 starts at exactly 0.15 s.
			for( int i = 1; i < 15;i++)
			{
				offsetsStartTime[i] =  title_anim*i;
				offsetsStartPosX[i] = Screen.width*2.0f*direction;
			}
			
			break;
			
		case NewQuizState.PROFILE_ACHIEVEMENTS:
			
			
			float ach_anim = 0.15f/14.0f;
			
			// Uses the same timing as the title screen: slots 1 to 14, about 0.0107 s apart.
			for( int i = 1; i < 15;i++)
			{
				offsetsStartTime[i] =  ach_anim*i;
				offsetsStartPosX[i] = Screen.width*2.0f*direction;
			}
			
			break;
			
		case NewQuizState.STORE_PAGE:
			// Slots 1 to 4 are 0.0375 s apart, the same as the coins screen.
			float at_anim = animspeed*0.5f;
			for( int i = 1; i < 5;i++)
			{
				offsetsStartTime[i] =  at_anim*i;
				offsetsStartPosX[i] = Screen.width*2.0f*direction;
			}
			
			break;
			
		case NewQuizState.STORE_COINS:
			float at2_anim = 0.05f;
			// Slots 1 to 3 are 0.05 s apart, ending at 0.15 s.
			for( int i = 1; i < 4;i++)
			{
				offsetsStartTime[i] =  at2_anim*i;
				offsetsStartPosX[i] = Screen.width*2.0f*direction;
			}
			break;
			
		case NewQuizState.STORE_TIER:
			// Slots 1 to 10 are 0.015 s apart, ending at 0.15 s.
			float at3_anim = 0.15f/10.0f;
			for( int i = 1; i < 11;i++)
			{
				offsetsStartTime[i] =  at3_anim*i;
				offsetsStartPosX[i] = Screen.width*2.0f*direction;
			}
			break;
			
		case NewQuizState.STORE_TIER_SHOWDESC:
			// Two slots, 0.075 s apart, ending at 0.15 s. The extras screen below uses the same
			// layout.
			offsetsStartPosX[1] = Screen.width*2.0f*direction;
			offsetsStartPosX[2] = Screen.width*2.0f*direction;
			float at3_1_anim = 0.15f/2.0f;
			offsetsStartTime[1] = at3_1_anim*1.0f;
			offsetsStartTime[2] = at3_1_anim*2.0f;
			break;
			
			
		case NewQuizState.STORE_EXTRAS:
			offsetsStartPosX[1] = Screen.width*2.0f*direction;
			offsetsStartPosX[2] = Screen.width*2.0f*direction;
			float at4_1_anim = 0.15f/2.0f;
			offsetsStartTime[1] = at4_1_anim*1.0f;
			offsetsStartTime[2] = at4_1_anim*2.0f;
			break;
			
		case NewQuizState.STORE_FREE:
			// Three slots, 0.05 s apart, ending at 0.15 s.
			offsetsStartPosX[1] = Screen.width*2.0f*direction;
			offsetsStartPosX[2] = Screen.width*2.0f*direction;
			offsetsStartPosX[3] = Screen.width*2.0f*direction;
			float at6_1_anim = 0.05f;
			offsetsStartTime[1] = at6_1_anim*1.0f;
			offsetsStartTime[2] = at6_1_anim*2.0f;
			offsetsStartTime[3] = at6_1_anim*3.0f;
			break;
			
		case NewQuizState.BADGE_MACHINE:
			// Ten slots share one horizontal start, with delays in steps of 0.015 s, so slot 10
			// starts at 0.15 s.
			offsetsStartPosX[1] = Screen.width*2.0f*direction;
			offsetsStartPosX[2] = Screen.width*2.0f*direction;
			offsetsStartPosX[3] = Screen.width*2.0f*direction;
			offsetsStartPosX[4] = Screen.width*2.0f*direction;
			offsetsStartPosX[5] = Screen.width*2.0f*direction;
			offsetsStartPosX[6] = Screen.width*2.0f*direction;
			offsetsStartPosX[7] = Screen.width*2.0f*direction;
			offsetsStartPosX[8] = Screen.width*2.0f*direction;
			offsetsStartPosX[9] = Screen.width*2.0f*direction;
			offsetsStartPosX[10] = Screen.width*2.0f*direction;
			float at7_1_anim = 0.15f/10.0f;
			offsetsStartTime[1] = at7_1_anim*1.0f;
			offsetsStartTime[2] = at7_1_anim*2.0f;
			offsetsStartTime[3] = at7_1_anim*3.0f;
			offsetsStartTime[4] = at7_1_anim*4.0f;
			offsetsStartTime[5] = at7_1_anim*5.0f;
			offsetsStartTime[6] = at7_1_anim*6.0f;
			offsetsStartTime[7] = at7_1_anim*7.0f;
			offsetsStartTime[8] = at7_1_anim*8.0f;
			offsetsStartTime[9] = at7_1_anim*9.0f;
			offsetsStartTime[10] = at7_1_anim*10.0f;
			break;
			
			
		case NewQuizState.SHOW_DAILY_PUZZLE_HIGHSCORE:
			// Twelve slots slide in horizontally.
			offsetsStartPosX[1] = Screen.width*2.0f*direction;
			offsetsStartPosX[2] = Screen.width*2.0f*direction;
			offsetsStartPosX[3] = Screen.width*2.0f*direction;
			offsetsStartPosX[4] = Screen.width*2.0f*direction;
			offsetsStartPosX[5] = Screen.width*2.0f*direction;
			offsetsStartPosX[6] = Screen.width*2.0f*direction;
			offsetsStartPosX[7] = Screen.width*2.0f*direction;
			offsetsStartPosX[8] = Screen.width*2.0f*direction;
			offsetsStartPosX[9] = Screen.width*2.0f*direction;
			offsetsStartPosX[10] = Screen.width*2.0f*direction;
			offsetsStartPosX[11] = Screen.width*2.0f*direction;
			offsetsStartPosX[12] = Screen.width*2.0f*direction;
			
			// The step is animspeed/6 = 0.0125 s, so slot 12 starts at 0.15 s.
			float at8_1_anim = animspeed*(1.0f/6.0f);
			offsetsStartTime[1] = at8_1_anim*1.0f;
			offsetsStartTime[2] = at8_1_anim*2.0f;
			offsetsStartTime[3] = at8_1_anim*3.0f;
			offsetsStartTime[4] = at8_1_anim*4.0f;
			offsetsStartTime[5] = at8_1_anim*5.0f;
			offsetsStartTime[6] = at8_1_anim*6.0f;
			offsetsStartTime[7] = at8_1_anim*7.0f;
			offsetsStartTime[8] = at8_1_anim*8.0f;
			offsetsStartTime[9] = at8_1_anim*9.0f;
			offsetsStartTime[10] = at8_1_anim*10.0f;
			offsetsStartTime[11] = at8_1_anim*11.0f;
			offsetsStartTime[12] = at8_1_anim*12.0f;
			break;
			
		case NewQuizState.NEWS_PAGE:
			// Slot 1 both drops 20% of the height and slides horizontally. Slots 2 and 3 only
			// slide.
			offsetsStartPosX[1] = Screen.width*2.0f*direction;
			offsetsStartPosX[2] = Screen.width*2.0f*direction;
			offsetsStartPosX[3] = Screen.width*2.0f*direction;

			offsetsStartPosY[1] = -Screen.height*0.2f;
			offsetsTargetPosY[1] = 0.0f;

			// The step is 0.05 s for slots 1 to 3.
			float itemsanim3 = 0.05f;
			offsetsStartTime[1] = itemsanim3*1.0f;
			offsetsStartTime[2] = itemsanim3*2.0f;
			offsetsStartTime[3] = itemsanim3*3.0f;
			break;
			
			
			
		case NewQuizState.OPTIONS_PAGE:
			offsetsStartPosX[1] = Screen.width*2.0f*direction;
			offsetsStartPosX[2] = Screen.width*2.0f*direction;
			offsetsStartPosX[3] = Screen.width*2.0f*direction;
			offsetsStartPosX[4] = Screen.width*2.0f*direction;
			// The step is half of animspeed, 0.0375 s, over four slots, ending at 0.15 s.
			float itemsanim4 = animspeed*0.5f;
			offsetsStartTime[1] = itemsanim4*1.0f;
			offsetsStartTime[2] = itemsanim4*2.0f;
			offsetsStartTime[3] = itemsanim4*3.0f;
			offsetsStartTime[4] = itemsanim4*4.0f;
			break;
			
		case NewQuizState.OPTIONS_FEEDBACK:
			// The feedback, about, friends, credits and unlock screens all share this pattern:
			// three slots, 0.05 s apart.
			offsetsStartPosX[1] = Screen.width*2.0f*direction;
			offsetsStartPosX[2] = Screen.width*2.0f*direction;
			offsetsStartPosX[3] = Screen.width*2.0f*direction;
			float itemsanim5 = 0.05f;
			offsetsStartTime[1] = itemsanim5*1.0f;
			offsetsStartTime[2] = itemsanim5*2.0f;
			offsetsStartTime[3] = itemsanim5*3.0f;
			break;
			
		case NewQuizState.OPTIONS_ABOUT:
			offsetsStartPosX[1] = Screen.width*2.0f*direction;
			offsetsStartPosX[2] = Screen.width*2.0f*direction;
			offsetsStartPosX[3] = Screen.width*2.0f*direction;
			float itemsanim6 = 0.05f;
			offsetsStartTime[1] = itemsanim6*1.0f;
			offsetsStartTime[2] = itemsanim6*2.0f;
			offsetsStartTime[3] = itemsanim6*3.0f;
			break;
			
		case NewQuizState.OPTIONS_FRIENDS:
			offsetsStartPosX[1] = Screen.width*2.0f*direction;
			offsetsStartPosX[2] = Screen.width*2.0f*direction;
			offsetsStartPosX[3] = Screen.width*2.0f*direction;
			float itemsanim7 = 0.05f;
			offsetsStartTime[1] = itemsanim7*1.0f;
			offsetsStartTime[2] = itemsanim7*2.0f;
			offsetsStartTime[3] = itemsanim7*3.0f;
			break;

		case NewQuizState.OPTIONS_ABOUT_CREDITS:
			offsetsStartPosX[1] = Screen.width*2.0f*direction;
			offsetsStartPosX[2] = Screen.width*2.0f*direction;
			offsetsStartPosX[3] = Screen.width*2.0f*direction;
			float itemsanim8 = 0.05f;
			offsetsStartTime[1] = itemsanim8*1.0f;
			offsetsStartTime[2] = itemsanim8*2.0f;
			offsetsStartTime[3] = itemsanim8*3.0f;
			break;
		case NewQuizState.UNLOCK_DAILY_PUZZLE:
			offsetsStartPosX[1] = Screen.width*2.0f*direction;
			offsetsStartPosX[2] = Screen.width*2.0f*direction;
			offsetsStartPosX[3] = Screen.width*2.0f*direction;
			float itemsanim9 = 0.05f;
			offsetsStartTime[1] = itemsanim9*1.0f;
			offsetsStartTime[2] = itemsanim9*2.0f;
			offsetsStartTime[3] = itemsanim9*3.0f;
			break;
			
		case NewQuizState.PLAY_CATEGORY_SELECT:
		case NewQuizState.MULTIPLAY_CATEGORY_SELECT:
			// The category and theme select screens, in single and multiplayer, use ten slots
			// 0.015 s apart, ending at 0.15 s.
			offsetsStartPosX[1] = Screen.width*2.0f*direction;
			offsetsStartPosX[2] = Screen.width*2.0f*direction;
			offsetsStartPosX[3] = Screen.width*2.0f*direction;
			offsetsStartPosX[4] = Screen.width*2.0f*direction;
			offsetsStartPosX[5] = Screen.width*2.0f*direction;
			offsetsStartPosX[6] = Screen.width*2.0f*direction;
			offsetsStartPosX[7] = Screen.width*2.0f*direction;
			offsetsStartPosX[8] = Screen.width*2.0f*direction;
			offsetsStartPosX[9] = Screen.width*2.0f*direction;
			offsetsStartPosX[10] = Screen.width*2.0f*direction;
			float item_anim = 0.15f/10.0f;
			offsetsStartTime[1] = item_anim*1.0f;
			offsetsStartTime[2] = item_anim*2.0f;
			offsetsStartTime[3] = item_anim*3.0f;
			offsetsStartTime[4] = item_anim*4.0f;
			offsetsStartTime[5] = item_anim*5.0f;
			offsetsStartTime[6] = item_anim*6.0f;
			offsetsStartTime[7] = item_anim*7.0f;
			offsetsStartTime[8] = item_anim*8.0f;
			offsetsStartTime[9] = item_anim*9.0f;
			offsetsStartTime[10] = item_anim*10.0f;
			break;
			
		case NewQuizState.PLAY_THEME_SELECT:
		case NewQuizState.MULTIPLAY_THEME_SELECT:
			offsetsStartPosX[1] = Screen.width*2.0f*direction;
			offsetsStartPosX[2] = Screen.width*2.0f*direction;
			offsetsStartPosX[3] = Screen.width*2.0f*direction;
			offsetsStartPosX[4] = Screen.width*2.0f*direction;
			offsetsStartPosX[5] = Screen.width*2.0f*direction;
			offsetsStartPosX[6] = Screen.width*2.0f*direction;
			offsetsStartPosX[7] = Screen.width*2.0f*direction;
			offsetsStartPosX[8] = Screen.width*2.0f*direction;
			offsetsStartPosX[9] = Screen.width*2.0f*direction;
			offsetsStartPosX[10] = Screen.width*2.0f*direction;
			float item_anim2 = 0.15f/10.0f;
			offsetsStartTime[1] = item_anim2*1.0f;
			offsetsStartTime[2] = item_anim2*2.0f;
			offsetsStartTime[3] = item_anim2*3.0f;
			offsetsStartTime[4] = item_anim2*4.0f;
			offsetsStartTime[5] = item_anim2*5.0f;
			offsetsStartTime[6] = item_anim2*6.0f;
			offsetsStartTime[7] = item_anim2*7.0f;
			offsetsStartTime[8] = item_anim2*8.0f;
			offsetsStartTime[9] = item_anim2*9.0f;
			offsetsStartTime[10] = item_anim2*10.0f;
			break;
			
		case NewQuizState.MULTIPLAY_CHALLENGE_SELECT:
			offsetsStartPosX[1] = Screen.width*2.0f*direction;
			offsetsStartPosX[2] = Screen.width*2.0f*direction;
			offsetsStartPosX[3] = Screen.width*2.0f*direction;
			offsetsStartPosX[4] = Screen.width*2.0f*direction;
			offsetsStartPosX[5] = Screen.width*2.0f*direction;
			offsetsStartPosX[6] = Screen.width*2.0f*direction;
			offsetsStartPosX[7] = Screen.width*2.0f*direction;
			offsetsStartPosX[8] = Screen.width*2.0f*direction;
			offsetsStartPosX[9] = Screen.width*2.0f*direction;
			offsetsStartPosX[10] = Screen.width*2.0f*direction;
			// The step is animspeed/3 = 0.025 s, so slot 10 starts at 0.25 s. That is later than
			// the 0.15 s ending most screens use.
			float item_anim3 = animspeed/3.0f;
			offsetsStartTime[1] = item_anim3*1.0f;
			offsetsStartTime[2] = item_anim3*2.0f;
			offsetsStartTime[3] = item_anim3*3.0f;
			offsetsStartTime[4] = item_anim3*4.0f;
			offsetsStartTime[5] = item_anim3*5.0f;
			offsetsStartTime[6] = item_anim3*6.0f;
			offsetsStartTime[7] = item_anim3*7.0f;
			offsetsStartTime[8] = item_anim3*8.0f;
			offsetsStartTime[9] = item_anim3*9.0f;
			offsetsStartTime[10] = item_anim3*10.0f;
			break;
			
		case NewQuizState.MULTIPLAY_SETUP_MATCHMAKING:
			offsetsStartPosX[1] = Screen.width*2.0f*direction;
			offsetsStartPosX[2] = Screen.width*2.0f*direction;
			offsetsStartPosX[3] = Screen.width*2.0f*direction;
			offsetsStartPosX[4] = Screen.width*2.0f*direction;
			offsetsStartPosX[5] = Screen.width*2.0f*direction;
			
			// Five slots, 0.03 s apart, ending at 0.15 s.
			float item_anim4 = 0.15f/5.0f;
			offsetsStartTime[1] = item_anim4*1.0f;
			offsetsStartTime[2] = item_anim4*2.0f;
			offsetsStartTime[3] = item_anim4*3.0f;
			offsetsStartTime[4] = item_anim4*4.0f; 
			offsetsStartTime[5] = item_anim4*5.0f; 
			break;
			
			
		case NewQuizState.PLAY_PUZZLE_SELECT:
			offsetsStartPosX[1] = Screen.width*2.0f*direction;
			offsetsStartPosX[2] = Screen.width*2.0f*direction;
			offsetsStartPosX[3] = Screen.width*2.0f*direction;
			offsetsStartPosX[4] = Screen.width*2.0f*direction;
			offsetsStartPosX[5] = Screen.width*2.0f*direction;
			offsetsStartPosX[6] = Screen.width*2.0f*direction;
			// The step is 0.025 s over six slots, so slot 6 starts at 0.15 s.
			float item_anim5 = animspeed/3.0f;
			offsetsStartTime[1] = item_anim5*1.0f;
			offsetsStartTime[2] = item_anim5*2.0f;
			offsetsStartTime[3] = item_anim5*3.0f;
			offsetsStartTime[4] = item_anim5*4.0f;

			offsetsStartTime[5] = item_anim5*5.0f;
			offsetsStartTime[5] = item_anim5*5.0f;
			offsetsStartTime[6] = item_anim5*6.0f;
			break;
			
		case NewQuizState.MULTIPLAY_MATCH_SELECT:
			offsetsStartPosX[1] = Screen.width*2.0f*direction;
			offsetsStartPosX[2] = Screen.width*2.0f*direction;
			// The step is the full animspeed, so slots 1 and 2 start at 0.075 s and 0.15 s.
			float item_anim6 = animspeed;
			offsetsStartTime[1] = item_anim6*1.0f;
			offsetsStartTime[2] = item_anim6*2.0f;
			break;
			
		case NewQuizState.MULTIPLAY_RESULTS:
			offsetsStartPosX[1] = Screen.width*2.0f*direction;
			offsetsStartPosX[2] = Screen.width*2.0f*direction;
			offsetsStartPosX[3] = Screen.width*2.0f*direction;
			// Three slots, 0.05 s apart.
			float item_anim7 = 0.05f;
			offsetsStartTime[1] = item_anim7*1.0f;
			offsetsStartTime[2] = item_anim7*2.0f;
			offsetsStartTime[3] = item_anim7*3.0f;
			break;
			
		case NewQuizState.MULTIPLAY_REWARDS:
			offsetsStartPosX[1] = Screen.width*2.0f*direction;
			offsetsStartPosX[2] = Screen.width*2.0f*direction;
			offsetsStartPosX[3] = Screen.width*2.0f*direction;
			offsetsStartPosX[4] = Screen.width*2.0f*direction;

			// Four slots, 0.0375 s apart, ending at 0.15 s.
			float item_anim8 = animspeed*0.5f;
			offsetsStartTime[1] = item_anim8*1.0f;
			offsetsStartTime[2] = item_anim8*2.0f;
			offsetsStartTime[3] = item_anim8*3.0f;
			offsetsStartTime[4] = item_anim8*4.0f;
			break;

		case NewQuizState.PLAY_DAILY_PUZZLE_SELECT_GENERATE_MULTI:
		case NewQuizState.PLAY_DAILY_PUZZLE_SELECT:
			offsetsStartPosX[1] = Screen.width*2.0f*direction;
			offsetsStartPosX[2] = Screen.width*2.0f*direction;
			offsetsStartPosX[3] = Screen.width*2.0f*direction;
			offsetsStartPosX[4] = Screen.width*2.0f*direction;
			offsetsStartPosX[5] = Screen.width*2.0f*direction;
			offsetsStartPosX[6] = Screen.width*2.0f*direction;
			offsetsStartPosX[7] = Screen.width*2.0f*direction;
			offsetsStartPosX[8] = Screen.width*2.0f*direction;
			// The step is animspeed*0.25 = 0.01875 s, so slot 8 starts at 0.15 s. The generate
			// variant shares this layout.
			float item_anim9 = animspeed*(2.0f / 8.0f);

			offsetsStartTime[1] = item_anim9*1.0f;
			offsetsStartTime[2] = item_anim9*2.0f;
			offsetsStartTime[3] = item_anim9*3.0f;
			offsetsStartTime[4] = item_anim9*4.0f;
			offsetsStartTime[5] = item_anim9*5.0f;
			offsetsStartTime[6] = item_anim9*6.0f;
			offsetsStartTime[7] = item_anim9*7.0f;
			offsetsStartTime[8] = item_anim9*8.0f;
			break;
			
		case NewQuizState.PROFILE_LEVEL:
			// Fifteen slots slide in horizontally. The timings below split them into two groups.
			offsetsStartPosX[1] = Screen.width*2.0f*direction;
			offsetsStartPosX[2] = Screen.width*2.0f*direction;
			offsetsStartPosX[3] = Screen.width*2.0f*direction;
			offsetsStartPosX[4] = Screen.width*2.0f*direction;
			offsetsStartPosX[5] = Screen.width*2.0f*direction;
			offsetsStartPosX[6] = Screen.width*2.0f*direction;
			offsetsStartPosX[7] = Screen.width*2.0f*direction;
			offsetsStartPosX[8] = Screen.width*2.0f*direction;
			
			offsetsStartPosX[9] = Screen.width*2.0f*direction;
			offsetsStartPosX[10] = Screen.width*2.0f*direction;
			offsetsStartPosX[11] = Screen.width*2.0f*direction;
			offsetsStartPosX[12] = Screen.width*2.0f*direction;
			offsetsStartPosX[13] = Screen.width*2.0f*direction;
			offsetsStartPosX[14] = Screen.width*2.0f*direction;
			offsetsStartPosX[15] = Screen.width*2.0f*direction;
			float item_anim10 = 0.15f/15.0f;
			
			offsetsStartTime[1] = item_anim10*1.0f;
			offsetsStartTime[2] = item_anim10*2.0f;
			offsetsStartTime[3] = item_anim10*3.0f;
			offsetsStartTime[4] = item_anim10*4.0f;
			offsetsStartTime[5] = item_anim10*5.0f;
			offsetsStartTime[6] = item_anim10*6.0f;
			offsetsStartTime[7] = item_anim10*7.0f;
			offsetsStartTime[8] = item_anim10*8.0f;
			// Slots 9 to 15 reuse the delays of slots 2 to 8 (0.01 s steps). Slot 9 starts
			// together with slot 2 and slot 15 together with slot 8, so the two groups move in
			// matching pairs and the whole set finishes at 0.08 s.
			offsetsStartTime[9] = item_anim10*2.0f;
			offsetsStartTime[10] = item_anim10*3.0f;
			offsetsStartTime[11] = item_anim10*4.0f;
			offsetsStartTime[12] = item_anim10*5.0f;
			offsetsStartTime[13] = item_anim10*6.0f;
			offsetsStartTime[14] = item_anim10*7.0f;
			offsetsStartTime[15] = item_anim10*8.0f;
			break;
			
		case NewQuizState.PROFILE_MULTILEVEL:
			
			offsetsStartPosX[1] = Screen.width*2.0f*direction;
			offsetsStartPosX[2] = Screen.width*2.0f*direction;
			offsetsStartPosX[3] = Screen.width*2.0f*direction;
			offsetsStartPosX[4] = Screen.width*2.0f*direction;
			offsetsStartPosX[5] = Screen.width*2.0f*direction;
			offsetsStartPosX[6] = Screen.width*2.0f*direction;
			offsetsStartPosX[7] = Screen.width*2.0f*direction;
			offsetsStartPosX[8] = Screen.width*2.0f*direction;
			
			offsetsStartPosX[9] = Screen.width*2.0f*direction;
			offsetsStartPosX[10] = Screen.width*2.0f*direction;
			offsetsStartPosX[11] = Screen.width*2.0f*direction;
			offsetsStartPosX[12] = Screen.width*2.0f*direction;
			offsetsStartPosX[13] = Screen.width*2.0f*direction;
			offsetsStartPosX[14] = Screen.width*2.0f*direction;
			offsetsStartPosX[15] = Screen.width*2.0f*direction;
			float item_anim11 = 0.15f/15.0f;
			
			// Same timing as the level screen: slots 1 to 8 are in 0.01 s steps, and slots 9 to 15
			// repeat the delays of slots 2 to 8.
			offsetsStartTime[1] = item_anim11*1.0f;
			offsetsStartTime[2] = item_anim11*2.0f;
			offsetsStartTime[3] = item_anim11*3.0f;
			offsetsStartTime[4] = item_anim11*4.0f;
			offsetsStartTime[5] = item_anim11*5.0f;
			offsetsStartTime[6] = item_anim11*6.0f;
			offsetsStartTime[7] = item_anim11*7.0f;
			offsetsStartTime[8] = item_anim11*8.0f;
			offsetsStartTime[9] = item_anim11*2.0f;
			offsetsStartTime[10] = item_anim11*3.0f;
			offsetsStartTime[11] = item_anim11*4.0f;
			offsetsStartTime[12] = item_anim11*5.0f;
			offsetsStartTime[13] = item_anim11*6.0f;
			offsetsStartTime[14] = item_anim11*7.0f;
			offsetsStartTime[15] = item_anim11*8.0f;
			break;
			
			
		case NewQuizState.PLAY_DOPUZZLE:
			// Branches on the static dopuzzlestate field. Only PLAY sets offsets; other
			// substates animate slot 0 only.
			switch( dopuzzlestate )
			{
			case dopuzzleSubtstate.PLAY:
				
				
				// Puzzle play slides in 28 slots, the most of any screen.
				offsetsStartPosX[1] = Screen.width*2.0f*direction;
				offsetsStartPosX[2] = Screen.width*2.0f*direction;
				offsetsStartPosX[3] = Screen.width*2.0f*direction;
				offsetsStartPosX[4] = Screen.width*2.0f*direction;
				offsetsStartPosX[5] = Screen.width*2.0f*direction;
				offsetsStartPosX[6] = Screen.width*2.0f*direction;
				offsetsStartPosX[7] = Screen.width*2.0f*direction;
				offsetsStartPosX[8] = Screen.width*2.0f*direction;
				offsetsStartPosX[9] = Screen.width*2.0f*direction;
				offsetsStartPosX[10] = Screen.width*2.0f*direction;
				
				offsetsStartPosX[11] = Screen.width*2.0f*direction;
				offsetsStartPosX[12] = Screen.width*2.0f*direction;
				offsetsStartPosX[13] = Screen.width*2.0f*direction;
				offsetsStartPosX[14] = Screen.width*2.0f*direction;
				offsetsStartPosX[15] = Screen.width*2.0f*direction;
				offsetsStartPosX[16] = Screen.width*2.0f*direction;
				offsetsStartPosX[17] = Screen.width*2.0f*direction;
				offsetsStartPosX[18] = Screen.width*2.0f*direction;
				offsetsStartPosX[19] = Screen.width*2.0f*direction;
				offsetsStartPosX[20] = Screen.width*2.0f*direction;
				
				offsetsStartPosX[21] = Screen.width*2.0f*direction;
				offsetsStartPosX[22] = Screen.width*2.0f*direction;
				offsetsStartPosX[23] = Screen.width*2.0f*direction;
				offsetsStartPosX[24] = Screen.width*2.0f*direction;
				offsetsStartPosX[25] = Screen.width*2.0f*direction;
				offsetsStartPosX[26] = Screen.width*2.0f*direction;
				offsetsStartPosX[27] = Screen.width*2.0f*direction;
				offsetsStartPosX[28] = Screen.width*2.0f*direction;

				// The step is 0.15/28, about 0.00536 s, so slot 28 starts at exactly 0.15 s.
				float item_anim12 = 0.15f/28.0f;
				offsetsStartTime[1] = item_anim12*1.0f;
				offsetsStartTime[2] = item_anim12*2.0f;
				offsetsStartTime[3] = item_anim12*3.0f;
				offsetsStartTime[4] = item_anim12*4.0f;
				offsetsStartTime[5] = item_anim12*5.0f;
				offsetsStartTime[6] = item_anim12*6.0f;
				offsetsStartTime[7] = item_anim12*7.0f;
				offsetsStartTime[8] = item_anim12*8.0f;
				offsetsStartTime[9] = item_anim12*9.0f;
				offsetsStartTime[10] = item_anim12*10.0f;
				offsetsStartTime[11] = item_anim12*11.0f;
				offsetsStartTime[12] = item_anim12*12.0f;
				offsetsStartTime[13] = item_anim12*13.0f;
				offsetsStartTime[14] = item_anim12*14.0f;
				offsetsStartTime[15] = item_anim12*15.0f;
				offsetsStartTime[16] = item_anim12*16.0f;
				offsetsStartTime[17] = item_anim12*17.0f;
				offsetsStartTime[18] = item_anim12*18.0f;
				offsetsStartTime[19] = item_anim12*19.0f;
				offsetsStartTime[20] = item_anim12*20.0f;

				offsetsStartTime[21] = item_anim12*21.0f;
				offsetsStartTime[22] = item_anim12*22.0f;
				offsetsStartTime[23] = item_anim12*23.0f;
				offsetsStartTime[24] = item_anim12*24.0f;
				offsetsStartTime[25] = item_anim12*25.0f;
				offsetsStartTime[26] = item_anim12*26.0f;
				offsetsStartTime[27] = item_anim12*27.0f;
				offsetsStartTime[28] = item_anim12*28.0f;
				break;
			}
			break;

		}

		// Copying start into current means the first frame after setup draws each slot at its
		// start position rather than wherever the previous screen left it. Slots with no start
		// value are placed at zero.
		for( int i = 0; i < offsetsPosX.Length;i++)
		{
			offsetsPosX[i] = offsetsStartPosX[i];
			offsetsPosY[i] = offsetsStartPosY[i];
		}

		// Clearing the flag here makes the mirrored direction apply to a single setup only. A
		// later transition slides in from the positive side unless the flag is set again.
		backbuttonExit = false;
	}

	#endregion internal methods
}
