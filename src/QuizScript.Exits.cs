/*
 * Prepares the exit transition for the screen being left by filling shared static animation state:
 * timers, per-slot target offsets and per-slot start times. Every slot is first reset to zero,
 * slot 0 and the last slot get a fixed vertical move, and then a switch on the screen state marks
 * which numbered slots slide off and how their starts are staggered. backbuttonExit flips the
 * horizontal direction through a sign multiplier. The method returns nothing, so its whole effect
 * is the values it leaves in the static fields, and it needs every offsets array to be at least
 * MAXTRANSITIONS long and, for PLAY_DOPUZZLE, longer than 28.
 */
using UnityEngine;

public partial class QuizScript : MonoBehaviour {
	
	/// <summary>
	/// The method is static, so every field it writes is a static shared by all QuizScript
	/// instances. substate is read only for AUTHENTICATE_SUCCESS and dopuzzlestate only for
	/// PLAY_DOPUZZLE; any other state ignores them.
	/// </summary>
	private static void SetupExits (NewQuizState state,authenticateSubstate substate, dopuzzleSubtstate dopuzzlestate)
	{
		// Sign for every "-Screen.width*2*mymult" target below. It is 1 for a normal exit, so a
		// target of -2160 on a 1080-pixel-wide screen sends an element two screen widths to the
		// left. It is -1 for a back-button exit, giving +2160, so the same element leaves to the
		// right.
		float mymult = 1.0f;
		if (backbuttonExit)
			mymult = -1;
		// Exit duration is a fixed 0.3 plus delayTime. With delayTime 0.5 this gives exitTimer
		// 0.8.
		exitTimer = 0.3f + delayTime;
		offsetTime = 0.0f;
		
		// This overwrites the zero set just above with a negative value. With delayTime 0.5,
		// offsetTime becomes -0.4.
		offsetTime= -delayTime*0.8f;
		// Each button scale timer restarts at 1.0 and the shared direction is set to 1.0, whatever
		// values were left over from the previous screen.
		for (int cnt2 = 0; cnt2 < buttonScaleTimer.Length; cnt2++) 
		{
			buttonScaleTimer[cnt2] = 1.0f;
		}
		buttonScaleTimerDirection = 1.0f;
		
		// Clears start, target and current offsets and start times for slots 0 to
		// MAXTRANSITIONS-1. Because of this, any slot that a case below does not touch stays put,
		// with zero target and zero start time. Each of these seven arrays must hold at least
		// MAXTRANSITIONS entries.
		for (int cnt = 0; cnt < MAXTRANSITIONS; cnt++) {
			offsetsStartPosX[cnt] = 0;
			offsetsStartPosY[cnt] = 0;
			offsetsStartTime[cnt] = 0;
			offsetsTargetPosX[cnt] = 0;
			offsetsTargetPosY[cnt] = 0;
			offsetsPosX[cnt] = 0;
			offsetsPosY[cnt] = 0;
		}
		offsetsStartPosY[0] = 0;
		// Slot 0 is the same in every state. It moves only vertically, to minus a fifth of the
		// screen height, starting at time 0. On a 1920-pixel-high screen that is -384.
		offsetsTargetPosY[0] = -Screen.height*0.2f;
		
		offsetsTargetPosX[0] = 0;
		offsetsStartPosX[0] = 0;
		offsetsStartTime[0] = 0;
		// fadescreen scrolling
		offsetsStartPosY[MAXTRANSITIONS - 1] = 0;
		// The last slot, named fadescreen, always moves down by 1.2 screen heights (2304 on a
		// 1920-pixel screen) with a 0.1 start. This target does not use mymult, so a back-button
		// exit does not change it.
		offsetsTargetPosY[MAXTRANSITIONS - 1] = Screen.height*1.2f;
		offsetsStartTime[MAXTRANSITIONS - 1] = 0.1f;
		
		
		// Each case only writes targets and start times for slots numbered from 1 up. In most
		// cases the last staggered slot starts at about 0.15, because the per-slot delay times the
		// slot count comes to 0.15. For example, 10 × 0.015, 12 × 0.0125 and 28 × (0.15/28).
		switch (state) 
		{
		case NewQuizState.AUTHENTICATE_SUCCESS:
				// Substate values other than the six listed match no case, so only slot 0 and the
				// last slot move.
				switch (substate) 
				{
				case authenticateSubstate.INIT:
				case authenticateSubstate.NEW_PUZZLE_PACK:
					// This loop runs over the full length of offsetsTargetPosX. When that length
					// equals MAXTRANSITIONS, the loop also overwrites the fadescreen slot's start
					// time with the same 0.1 and gives it a horizontal target.
					for (int cnt1 = 1;
					     cnt1 < offsetsTargetPosX.Length;
					     cnt1++) {
							offsetsTargetPosX [cnt1] = -Screen.width*2*mymult;
						offsetsStartTime [cnt1] = 0.1f;
					}
					break;
				case authenticateSubstate.DAILY_PUZZLE:
				case authenticateSubstate.NO_DAILY_PUZZLE:
				case authenticateSubstate.DAILY_REWARD:
				case authenticateSubstate.NO_DAILY_REWARD:
					// Only slot 1 leaves, sliding two screen widths sideways after 0.075.
					offsetsTargetPosX [1] = -Screen.width*2*mymult;
					offsetsStartTime [1] = 0.075f;
					break;
				}
				break;
        case NewQuizState.ATTEMPT_AUTHENTICATE:
        case NewQuizState.CONNECT_GOOGLEPLAY:
        case NewQuizState.CONNECT_GUEST:
        case NewQuizState.NEVER_CONNECTED:
                // Slots 1 and 2 both start at 0.075 and move two screen widths and two screen
                // heights at once. Both axes use mymult, so a back-button exit reverses the
                // vertical direction as well as the horizontal one.
                offsetsTargetPosX[1] = -Screen.width*2*mymult;
                offsetsStartTime[1] = 0.075f;
                offsetsTargetPosX[2] = -Screen.width*2*mymult;
                offsetsStartTime[2] = 0.075f;

                offsetsTargetPosY[1] = -Screen.height*2*mymult;
                offsetsTargetPosY[2] = -Screen.height*2*mymult;
                
		break;
		case NewQuizState.FRONT_PAGE:
			// Slots 1 to 3 drop by 30% of the screen height together. These targets have no
			// mymult, so they are the same for back-button exits.
			offsetsTargetPosY[1] = -Screen.height*0.3f;
			offsetsTargetPosY[2] = -Screen.height*0.3f;
			offsetsTargetPosY[3] = -Screen.height*0.3f;
			offsetsTargetPosX[4] = -Screen.width*2*mymult;
			offsetsTargetPosX[5] = -Screen.width*2*mymult;
			offsetsTargetPosX[6] = -Screen.width*2*mymult;
			
			// Slots 1 to 3 all start at 0.0375. Slots 4, 5 and 6 then follow at 0.075, 0.1125 and
			// 0.15.
			float frontdelay = 0.0375f;
			
			offsetsStartTime[1] = 1.0f*(frontdelay);
			offsetsStartTime[2] = 1.0f*(frontdelay);
			offsetsStartTime[3] = 1.0f*(frontdelay);
			
			offsetsStartTime[4] = 2.0f*(frontdelay);
			offsetsStartTime[5] = 3.0f*(frontdelay);
			offsetsStartTime[6] = 4.0f*(frontdelay);
			
			break;
		case NewQuizState.PROFILE_PAGE:
			// Five slots slide off sideways. Slot 2 also moves up by 35% of the height, so it
			// travels diagonally.
			offsetsTargetPosX[1] = -Screen.width*2*mymult;
			offsetsTargetPosX[2] = -Screen.width*2*mymult;
			offsetsTargetPosX[3] = -Screen.width*2*mymult;
			offsetsTargetPosX[4] = -Screen.width*2*mymult;
			offsetsTargetPosX[5] = -Screen.width*2*mymult;
			offsetsTargetPosY[2] = -Screen.height*0.35f;
			
			// Slot n starts at n × 0.03, so slot 5 starts at about 0.15.
			float profiledelay = 0.030000001f;
			
			offsetsStartTime[1] = 1.0f*(profiledelay);
			offsetsStartTime[2] = 2.0f*(profiledelay);
			offsetsStartTime[3] = 3.0f*(profiledelay);
			offsetsStartTime[4] = 4.0f*(profiledelay);
			offsetsStartTime[5] = 5.0f*(profiledelay);
			break;
		case NewQuizState.GET_COINS:
			offsetsTargetPosX[1] = -Screen.width*2*mymult;
			offsetsTargetPosX[2] = -Screen.width*2*mymult;
			
			offsetsTargetPosX[3] = -Screen.width*2*mymult;
			
			offsetsTargetPosX[4] = -Screen.width*2*mymult;
			
			// Slots 1 to 4 start 0.0375 apart, from 0.0375 to 0.15.
			float coinsdelay = 0.0375f;
			
			offsetsStartTime[1] = 1.0f*(coinsdelay);
			offsetsStartTime[2] = 2.0f*(coinsdelay);
			offsetsStartTime[3] = 3.0f*(coinsdelay);
			offsetsStartTime[4] = 4.0f*(coinsdelay);
			break;
		case NewQuizState.PROFILE_AVATAR:
		case NewQuizState.PROFILE_COUNTRY:
			// Slot 1 gets a vertical target of -35% of the height as well as the horizontal one.
			offsetsTargetPosY[1] = -Screen.height*0.35f;
			offsetsTargetPosX[1] = -Screen.width*2*mymult;
			offsetsTargetPosX[2] = -Screen.width*2*mymult;
			// The loop sets horizontal targets for slots 1 through 27 only. Slot 28 keeps the zero
			// from the reset.
			for (int cnt1 = 1; cnt1 < 28; cnt1++) {
				offsetsTargetPosX [cnt1] = -Screen.width*2*mymult;
			}
			offsetsTargetPosX[3] = -Screen.width*2*mymult;
			offsetsTargetPosX[4] = -Screen.width*2*mymult;
			offsetsTargetPosX[5] = -Screen.width*2*mymult;
			
			// Slot n starts at n × 0.15/28, about 0.00536 per slot. The last slot, 27, starts near
			// 0.1446.
			float avatardelay = 0.15f/28.0f; // new 28 element profile avatars
			for (int cnt1cnt = 1;
			     cnt1cnt < 28;
			     cnt1cnt++) {
				offsetsStartTime [cnt1cnt] = avatardelay * cnt1cnt;
			}
			break;
		case NewQuizState.PROFILE_TITLE:
			// Slots 1 to 14 all slide off sideways.
			offsetsTargetPosX[1] = -Screen.width*2*mymult;
			offsetsTargetPosX[2] = -Screen.width*2*mymult;
			offsetsTargetPosX[3] = -Screen.width*2*mymult;
			offsetsTargetPosX[4] = -Screen.width*2*mymult;
			offsetsTargetPosX[5] = -Screen.width*2*mymult;
			
			offsetsTargetPosX[6] = -Screen.width*2*mymult;
			offsetsTargetPosX[7] = -Screen.width*2*mymult;
			offsetsTargetPosX[8] = -Screen.width*2*mymult;
			offsetsTargetPosX[9] = -Screen.width*2*mymult;
			offsetsTargetPosX[10] = -Screen.width*2*mymult;
			
			offsetsTargetPosX[11] = -Screen.width*2*mymult;
			offsetsTargetPosX[12] = -Screen.width*2*mymult;
			offsetsTargetPosX[13] = -Screen.width*2*mymult;
			offsetsTargetPosX[14] = -Screen.width*2*mymult;
			
			// The loop runs for slots 1 through 14 with a step of 0.15/14 (about 0.0107), so slot
			// 14 starts at 0.15.
			float titledelay = 0.15f / 14f;
			for (int cnt1 = 1; cnt1 < 15; cnt1++) {
				offsetsStartTime [cnt1] = titledelay * cnt1 ;
			}
			break;
		case NewQuizState.PROFILE_ACHIEVEMENTS:
			// The targets and timing here are the same as for PROFILE_TITLE: 14 slots, with starts
			// from about 0.0107 to 0.15.
			offsetsTargetPosX[1] = -Screen.width*2*mymult;
			offsetsTargetPosX[2] = -Screen.width*2*mymult;
			offsetsTargetPosX[3] = -Screen.width*2*mymult;
			offsetsTargetPosX[4] = -Screen.width*2*mymult;
			offsetsTargetPosX[5] = -Screen.width*2*mymult;
			
			offsetsTargetPosX[6] = -Screen.width*2*mymult;
			offsetsTargetPosX[7] = -Screen.width*2*mymult;
			offsetsTargetPosX[8] = -Screen.width*2*mymult;
			offsetsTargetPosX[9] = -Screen.width*2*mymult;
			offsetsTargetPosX[10] = -Screen.width*2*mymult;
			
			offsetsTargetPosX[11] = -Screen.width*2*mymult;
			offsetsTargetPosX[12] = -Screen.width*2*mymult;
			offsetsTargetPosX[13] = -Screen.width*2*mymult;
			offsetsTargetPosX[14] = -Screen.width*2*mymult;
			
			float achievementsdelay = 0.15f / 14.0f;
			for (int cnt1 = 1; cnt1 < 15; cnt1++) {
				offsetsStartTime [cnt1] = achievementsdelay * cnt1 ;
			}
			break;
		case NewQuizState.STORE_PAGE:
			// Four slots slide off with a 0.0375 stagger, ending at 0.15.
			offsetsTargetPosX[1] = -Screen.width*2*mymult;
			offsetsTargetPosX[2] = -Screen.width*2*mymult;
			offsetsTargetPosX[3] = -Screen.width*2*mymult;
			offsetsTargetPosX[4] = -Screen.width*2*mymult;
			
			float storedelay = 0.0375f;
			
			offsetsStartTime[1] = 1.0f*(storedelay);
			offsetsStartTime[2] = 2.0f*(storedelay);
			offsetsStartTime[3] = 3.0f*(storedelay);
			offsetsStartTime[4] = 4.0f*(storedelay);
			break;
		case NewQuizState.STORE_COINS:
			// Only slots 1 to 3 get a horizontal target here. Start times are still set for slots
			// 1 to 4, from 0.0375 to 0.15.
			offsetsTargetPosX[1] = -Screen.width*2*mymult;
			offsetsTargetPosX[2] = -Screen.width*2*mymult;
			offsetsTargetPosX[3] = -Screen.width*2*mymult;
			
			float storecoinsdelay = 0.0375f;
			
			offsetsStartTime[1] = 1.0f*(storecoinsdelay);
			offsetsStartTime[2] = 2.0f*(storecoinsdelay);
			offsetsStartTime[3] = 3.0f*(storecoinsdelay);
			offsetsStartTime[4] = 4.0f*(storecoinsdelay);
			break;	
		case NewQuizState.STORE_TIER:
			// Ten slots slide off sideways.
			offsetsTargetPosX[1] = -Screen.width*2*mymult;
			offsetsTargetPosX[2] = -Screen.width*2*mymult;
			offsetsTargetPosX[3] = -Screen.width*2*mymult;
			offsetsTargetPosX[4] = -Screen.width*2*mymult;
			
			offsetsTargetPosX[5] = -Screen.width*2*mymult;
			offsetsTargetPosX[6] = -Screen.width*2*mymult;
			offsetsTargetPosX[7] = -Screen.width*2*mymult;
			offsetsTargetPosX[8] = -Screen.width*2*mymult;
			offsetsTargetPosX[9] = -Screen.width*2*mymult;
			
			offsetsTargetPosX[10] = -Screen.width*2*mymult;
			
			// Start times go up 0.015 per slot, from 0.015 for slot 1 to about 0.15 for slot 10.
			float tierdelay = 0.015000001f;
			
			offsetsStartTime[1] = 1.0f*(tierdelay);
			offsetsStartTime[2] = 2.0f*(tierdelay);
			offsetsStartTime[3] = 3.0f*(tierdelay);
			offsetsStartTime[4] = 4.0f*(tierdelay);
			offsetsStartTime[5] = 5.0f*(tierdelay);
			offsetsStartTime[6] = 6.0f*(tierdelay);
			offsetsStartTime[7] = 7.0f*(tierdelay);
			offsetsStartTime[8] = 8.0f*(tierdelay);
			offsetsStartTime[9] = 9.0f*(tierdelay);
			offsetsStartTime[10] = 10.0f*(tierdelay);
			break;	
		case NewQuizState.STORE_TIER_SHOWDESC:
			// Two slots leave 0.075 apart, at 0.075 and 0.15.
			offsetsTargetPosX[1] = -Screen.width*2*mymult;
			offsetsTargetPosX[2] = -Screen.width*2*mymult;
			
			float showdescdelay = 0.075f;
			
			offsetsStartTime[1] = 1.0f*(showdescdelay);
			offsetsStartTime[2] = 2.0f*(showdescdelay);
			break;		
		case NewQuizState.STORE_EXTRAS:
			// Two slots leave 0.075 apart, at 0.075 and 0.15.
			offsetsTargetPosX[1] = -Screen.width*2*mymult;
			offsetsTargetPosX[2] = -Screen.width*2*mymult;
			
			float extrasdelay = 0.075f;
			
			offsetsStartTime[1] = 1.0f*(extrasdelay);
			offsetsStartTime[2] = 2.0f*(extrasdelay);
			break;		
		case NewQuizState.STORE_FREE:
			// Three slots leave 0.05 apart, at 0.05, 0.1 and 0.15.
			offsetsTargetPosX[1] = -Screen.width*2*mymult;
			offsetsTargetPosX[2] = -Screen.width*2*mymult;
			offsetsTargetPosX[3] = -Screen.width*2*mymult;
			
			float freedelay = 0.05f;
			
			offsetsStartTime[1] = 1.0f*(freedelay);
			offsetsStartTime[2] = 2.0f*(freedelay);
			offsetsStartTime[3] = 3.0f*(freedelay);
			break;

		case NewQuizState.BADGE_MACHINE:
			// Ten slots leave with the same 0.015 stagger used for STORE_TIER.
			offsetsTargetPosX[1] = -Screen.width*2*mymult;
			offsetsTargetPosX[2] = -Screen.width*2*mymult;
			offsetsTargetPosX[3] = -Screen.width*2*mymult;
			offsetsTargetPosX[4] = -Screen.width*2*mymult;
			offsetsTargetPosX[5] = -Screen.width*2*mymult;
			
			offsetsTargetPosX[6] = -Screen.width*2*mymult;
			offsetsTargetPosX[7] = -Screen.width*2*mymult;
			offsetsTargetPosX[8] = -Screen.width*2*mymult;
			offsetsTargetPosX[9] = -Screen.width*2*mymult;
			offsetsTargetPosX[10] = -Screen.width*2*mymult;
			
			float badgedelay = 0.015000001f;
			
			offsetsStartTime[1] = 1.0f*(badgedelay);
			offsetsStartTime[2] = 2.0f*(badgedelay);
			offsetsStartTime[3] = 3.0f*(badgedelay);
			offsetsStartTime[4] = 4.0f*(badgedelay);
			offsetsStartTime[5] = 5.0f*(badgedelay);
			offsetsStartTime[6] = 6.0f*(badgedelay);
			offsetsStartTime[7] = 7.0f*(badgedelay);
			offsetsStartTime[8] = 8.0f*(badgedelay);
			offsetsStartTime[9] = 9.0f*(badgedelay);
			offsetsStartTime[10] = 10.0f*(badgedelay);
			break;	
		case NewQuizState.SHOW_DAILY_PUZZLE_HIGHSCORE:
			// Twelve slots slide off sideways.
			offsetsTargetPosX[1] = -Screen.width*2*mymult;
			offsetsTargetPosX[2] = -Screen.width*2*mymult;
			offsetsTargetPosX[3] = -Screen.width*2*mymult;
			offsetsTargetPosX[4] = -Screen.width*2*mymult;
			offsetsTargetPosX[5] = -Screen.width*2*mymult;
			
			offsetsTargetPosX[6] = -Screen.width*2*mymult;
			offsetsTargetPosX[7] = -Screen.width*2*mymult;
			offsetsTargetPosX[8] = -Screen.width*2*mymult;
			offsetsTargetPosX[9] = -Screen.width*2*mymult;
			offsetsTargetPosX[10] = -Screen.width*2*mymult;
			
			offsetsTargetPosX[11] = -Screen.width*2*mymult;
			offsetsTargetPosX[12] = -Screen.width*2*mymult;
			
			// A step of 0.0125 across twelve slots puts the last start at 0.15.
			float highscoredelay = 0.0125f;
			
			offsetsStartTime[1] = 1.0f*(highscoredelay);
			offsetsStartTime[2] = 2.0f*(highscoredelay);
			offsetsStartTime[3] = 3.0f*(highscoredelay);
			offsetsStartTime[4] = 4.0f*(highscoredelay);
			offsetsStartTime[5] = 5.0f*(highscoredelay);
			offsetsStartTime[6] = 6.0f*(highscoredelay);
			offsetsStartTime[7] = 7.0f*(highscoredelay);
			offsetsStartTime[8] = 8.0f*(highscoredelay);
			offsetsStartTime[9] = 9.0f*(highscoredelay);
			offsetsStartTime[10] = 10.0f*(highscoredelay);
			offsetsStartTime[11] = 11.0f*(highscoredelay);			
			offsetsStartTime[12] = 12.0f*(highscoredelay);
			break;		
			case NewQuizState.NEWS_PAGE:
			// Three slots slide off sideways with a 0.05 stagger.
			offsetsTargetPosX[1] = -Screen.width*2*mymult;
			offsetsTargetPosX[2] = -Screen.width*2*mymult;
			offsetsTargetPosX[3] = -Screen.width*2*mymult;
			
			float newsdelay = 0.05f;
			
			// Slot 1 also gets a vertical target of 1.2 screen heights. Unlike the fadescreen
			// slot, this target is scaled by mymult, so on a back-button exit it becomes -1.2
			// heights.
			offsetsTargetPosY[1] = Screen.height*1.2f*mymult;
			
			offsetsStartTime[1] = 1.0f*(newsdelay);
			offsetsStartTime[2] = 2.0f*(newsdelay);
			offsetsStartTime[3] = 3.0f*(newsdelay);
			break;	
		case NewQuizState.OPTIONS_PAGE:
			// Four slots leave with a 0.0375 stagger, ending at 0.15.
			offsetsTargetPosX[1] = -Screen.width*2*mymult;
			offsetsTargetPosX[2] = -Screen.width*2*mymult;
			offsetsTargetPosX[3] = -Screen.width*2*mymult;
			offsetsTargetPosX[4] = -Screen.width*2*mymult;			
			
			float optionsdelay = 0.0375f;
			
			offsetsStartTime[1] = 1.0f*(optionsdelay);
			offsetsStartTime[2] = 2.0f*(optionsdelay);
			offsetsStartTime[3] = 3.0f*(optionsdelay);
			offsetsStartTime[4] = 4.0f*(optionsdelay);
			break;	
		case NewQuizState.OPTIONS_FEEDBACK:
			// Three slots leave with a 0.05 stagger, ending at 0.15.
			offsetsTargetPosX[1] = -Screen.width*2*mymult;
			offsetsTargetPosX[2] = -Screen.width*2*mymult;
			offsetsTargetPosX[3] = -Screen.width*2*mymult;
			
			float feedbackdelay = 0.05f;
			
			offsetsStartTime[1] = 1.0f*(feedbackdelay);
			offsetsStartTime[2] = 2.0f*(feedbackdelay);
			offsetsStartTime[3] = 3.0f*(feedbackdelay);
			break;	
		case NewQuizState.OPTIONS_ABOUT:
			// Three slots leave with a 0.05 stagger, ending at 0.15.
			offsetsTargetPosX[1] = -Screen.width*2*mymult;
			offsetsTargetPosX[2] = -Screen.width*2*mymult;
			offsetsTargetPosX[3] = -Screen.width*2*mymult;
			
			float aboutdelay = 0.05f;
			
			offsetsStartTime[1] = 1.0f*(aboutdelay);
			offsetsStartTime[2] = 2.0f*(aboutdelay);
			offsetsStartTime[3] = 3.0f*(aboutdelay);
			break;	
		case NewQuizState.OPTIONS_FRIENDS:
			// Three slots leave with a 0.05 stagger, ending at 0.15.
			offsetsTargetPosX[1] = -Screen.width*2*mymult;
			offsetsTargetPosX[2] = -Screen.width*2*mymult;
			offsetsTargetPosX[3] = -Screen.width*2*mymult;
			
			float friendsdelay = 0.05f;
			
			offsetsStartTime[1] = 1.0f*(friendsdelay);
			offsetsStartTime[2] = 2.0f*(friendsdelay);
			offsetsStartTime[3] = 3.0f*(friendsdelay);
			break;	
			
		case NewQuizState.OPTIONS_ABOUT_CREDITS:
			// Three slots leave with a 0.05 stagger, ending at 0.15.
			offsetsTargetPosX[1] = -Screen.width*2*mymult;
			offsetsTargetPosX[2] = -Screen.width*2*mymult;
			offsetsTargetPosX[3] = -Screen.width*2*mymult;
			
			float creditsdelay = 0.05f;
			
			offsetsStartTime[1] = 1.0f*(creditsdelay);
			offsetsStartTime[2] = 2.0f*(creditsdelay);
			offsetsStartTime[3] = 3.0f*(creditsdelay);
			break;	
		case NewQuizState.UNLOCK_DAILY_PUZZLE:
			// Three slots leave with a 0.05 stagger, ending at 0.15.
			offsetsTargetPosX[1] = -Screen.width*2*mymult;
			offsetsTargetPosX[2] = -Screen.width*2*mymult;
			offsetsTargetPosX[3] = -Screen.width*2*mymult;
			
			float unlockdelay = 0.05f;
			
			offsetsStartTime[1] = 1.0f*(unlockdelay);
			offsetsStartTime[2] = 2.0f*(unlockdelay);
			offsetsStartTime[3] = 3.0f*(unlockdelay);
			break;
		case NewQuizState.PLAY_DAILY_PUZZLE_SELECT:
		case NewQuizState.PLAY_DAILY_PUZZLE_SELECT_GENERATE_MULTI:
			// Both daily-select states share this case: slots 1 to 8 slide off sideways.
			offsetsTargetPosX[1] = -Screen.width*2*mymult;
			offsetsTargetPosX[2] = -Screen.width*2*mymult;
			offsetsTargetPosX[3] = -Screen.width*2*mymult;
			
			offsetsTargetPosX[4] = -Screen.width*2*mymult;
			offsetsTargetPosX[5] = -Screen.width*2*mymult;
			offsetsTargetPosX[6] = -Screen.width*2*mymult;
			
			offsetsTargetPosX[7] = -Screen.width*2*mymult;
			offsetsTargetPosX[8] = -Screen.width*2*mymult;
			
			// 0.15/8 gives a step of 0.01875, so slot 8 starts at 0.15.
			float dailydelay = 0.15f/(8.0f);
			
			
			offsetsStartTime[1] = 1.0f*(dailydelay);
			offsetsStartTime[2] = 2.0f*(dailydelay);
			offsetsStartTime[3] = 3.0f*(dailydelay);
			
			offsetsStartTime[4] = 4.0f*(dailydelay);
			offsetsStartTime[5] = 5.0f*(dailydelay);
			offsetsStartTime[6] = 6.0f*(dailydelay);
			offsetsStartTime[7] = 7.0f*(dailydelay);
			offsetsStartTime[8] = 8.0f*(dailydelay);
			
			break;
			
		case NewQuizState.PLAY_CATEGORY_SELECT:
		case NewQuizState.MULTIPLAY_CATEGORY_SELECT:
			// The single-player and multiplayer category screens share ten sideways slots.
			offsetsTargetPosX[1] = -Screen.width*2*mymult;
			offsetsTargetPosX[2] = -Screen.width*2*mymult;
			offsetsTargetPosX[3] = -Screen.width*2*mymult;
			
			offsetsTargetPosX[4] = -Screen.width*2*mymult;
			offsetsTargetPosX[5] = -Screen.width*2*mymult;
			offsetsTargetPosX[6] = -Screen.width*2*mymult;
			
			offsetsTargetPosX[7] = -Screen.width*2*mymult;
			offsetsTargetPosX[8] = -Screen.width*2*mymult;
			offsetsTargetPosX[9] = -Screen.width*2*mymult;
			
			offsetsTargetPosX[10] = -Screen.width*2*mymult;
			
			// A 0.015 step puts slot 10 at about 0.15.
			float categorydelay = 0.015000001f;
			
			offsetsStartTime[1] = 1.0f*(categorydelay);
			offsetsStartTime[2] = 2.0f*(categorydelay);
			offsetsStartTime[3] = 3.0f*(categorydelay);
			
			offsetsStartTime[4] = 4.0f*(categorydelay);
			offsetsStartTime[5] = 5.0f*(categorydelay);
			offsetsStartTime[6] = 6.0f*(categorydelay);
			
			offsetsStartTime[7] = 7.0f*(categorydelay);
			offsetsStartTime[8] = 8.0f*(categorydelay);
			offsetsStartTime[9] = 9.0f*(categorydelay);
			
			offsetsStartTime[10] = 10.0f*(categorydelay);
			break;
		
		
		case NewQuizState.PLAY_THEME_SELECT:
		case NewQuizState.MULTIPLAY_THEME_SELECT:
		  	// The single-player and multiplayer theme screens use the same ten slots and the same
		  	// 0.015 stagger as the category screens.
		  	offsetsTargetPosX[1] = -Screen.width*2*mymult;
			offsetsTargetPosX[2] = -Screen.width*2*mymult;
			offsetsTargetPosX[3] = -Screen.width*2*mymult;
			
			offsetsTargetPosX[4] = -Screen.width*2*mymult;
			offsetsTargetPosX[5] = -Screen.width*2*mymult;
			offsetsTargetPosX[6] = -Screen.width*2*mymult;
			
			offsetsTargetPosX[7] = -Screen.width*2*mymult;
			offsetsTargetPosX[8] = -Screen.width*2*mymult;
			offsetsTargetPosX[9] = -Screen.width*2*mymult;
			
			offsetsTargetPosX[10] = -Screen.width*2*mymult;
			
			float themedelay = 0.015000001f;
			
			offsetsStartTime[1] = 1.0f*(themedelay);
			offsetsStartTime[2] = 2.0f*(themedelay);
			offsetsStartTime[3] = 3.0f*(themedelay);
			
			offsetsStartTime[4] = 4.0f*(themedelay);
			offsetsStartTime[5] = 5.0f*(themedelay);
			offsetsStartTime[6] = 6.0f*(themedelay);
			
			offsetsStartTime[7] = 7.0f*(themedelay);
			offsetsStartTime[8] = 8.0f*(themedelay);
			offsetsStartTime[9] = 9.0f*(themedelay);
			
			offsetsStartTime[10] = 10.0f*(themedelay);
			break;
		case NewQuizState.MULTIPLAY_CHALLENGE_SELECT:
		  	// Six slots slide off sideways.
		  	offsetsTargetPosX[1] = -Screen.width*2*mymult;
			offsetsTargetPosX[2] = -Screen.width*2*mymult;
			offsetsTargetPosX[3] = -Screen.width*2*mymult;
			
			offsetsTargetPosX[4] = -Screen.width*2*mymult;
			offsetsTargetPosX[5] = -Screen.width*2*mymult;
			offsetsTargetPosX[6] = -Screen.width*2*mymult;
			
			
			// A 0.025 step across six slots ends at 0.15.
			float challengedelay = 0.025f;
			
			
			offsetsStartTime[1] = 1.0f*challengedelay;
			offsetsStartTime[2] = 2.0f*challengedelay;
			offsetsStartTime[3] = 3.0f*challengedelay;
			
			offsetsStartTime[4] = 4.0f*challengedelay;
			offsetsStartTime[5] = 5.0f*challengedelay;
			offsetsStartTime[6] = 6.0f*challengedelay;
			
			break;
		case NewQuizState.MULTIPLAY_SETUP_MATCHMAKING:
			// Ten slots with a 0.015 stagger, the same layout as the category and theme cases.
			offsetsTargetPosX[1] = -Screen.width*2*mymult;
			offsetsTargetPosX[2] = -Screen.width*2*mymult;
			offsetsTargetPosX[3] = -Screen.width*2*mymult;
			
			offsetsTargetPosX[4] = -Screen.width*2*mymult;
			offsetsTargetPosX[5] = -Screen.width*2*mymult;
			offsetsTargetPosX[6] = -Screen.width*2*mymult;
			
			offsetsTargetPosX[7] = -Screen.width*2*mymult;
			offsetsTargetPosX[8] = -Screen.width*2*mymult;
			offsetsTargetPosX[9] = -Screen.width*2*mymult;
			
			offsetsTargetPosX[10] = -Screen.width*2*mymult;
			
			float matchmakingdelay = 0.015000001f;
			
			offsetsStartTime[1] = 1.0f*(matchmakingdelay);
			offsetsStartTime[2] = 2.0f*(matchmakingdelay);
			offsetsStartTime[3] = 3.0f*(matchmakingdelay);
			
			offsetsStartTime[4] = 4.0f*(matchmakingdelay);
			offsetsStartTime[5] = 5.0f*(matchmakingdelay);
			offsetsStartTime[6] = 6.0f*(matchmakingdelay);
			
			offsetsStartTime[7] = 7.0f*(matchmakingdelay);
			offsetsStartTime[8] = 8.0f*(matchmakingdelay);
			offsetsStartTime[9] = 9.0f*(matchmakingdelay);
			
			offsetsStartTime[10] = 10.0f*(matchmakingdelay);
			break;
		case NewQuizState.PLAY_PUZZLE_SELECT:
		  	// Six slots with a 0.025 stagger, the same as MULTIPLAY_CHALLENGE_SELECT.
		  	offsetsTargetPosX[1] = -Screen.width*2*mymult;
			offsetsTargetPosX[2] = -Screen.width*2*mymult;
			offsetsTargetPosX[3] = -Screen.width*2*mymult;
			
			offsetsTargetPosX[4] = -Screen.width*2*mymult;
			offsetsTargetPosX[5] = -Screen.width*2*mymult;
			offsetsTargetPosX[6] = -Screen.width*2*mymult;
			
			
			float puzzleselectdelay = 0.025f;
			
			
			offsetsStartTime[1] = 1.0f*(puzzleselectdelay);
			offsetsStartTime[2] = 2.0f*(puzzleselectdelay);
			offsetsStartTime[3] = 3.0f*(puzzleselectdelay);
			
			offsetsStartTime[4] = 4.0f*(puzzleselectdelay);
			offsetsStartTime[5] = 5.0f*(puzzleselectdelay);
			offsetsStartTime[6] = 6.0f*(puzzleselectdelay);
			
			break;
		case NewQuizState.MULTIPLAY_MATCH_SELECT :
			// Three slots leave with a 0.05 stagger, ending at 0.15.
			offsetsTargetPosX[1] = -Screen.width*2*mymult;
			offsetsTargetPosX[2] = -Screen.width*2*mymult;
			offsetsTargetPosX[3] = -Screen.width*2*mymult;
			
			float matchselectdelay = 0.05f;
			
			offsetsStartTime[1] = 1.0f*(matchselectdelay);
			offsetsStartTime[2] = 2.0f*(matchselectdelay);
			offsetsStartTime[3] = 3.0f*(matchselectdelay);
			
			break;
		case NewQuizState.MULTIPLAY_REWARDS :
			// Four slots leave with a 0.0375 stagger, ending at 0.15.
			offsetsTargetPosX[1] = -Screen.width*2*mymult;
			offsetsTargetPosX[2] = -Screen.width*2*mymult;
			offsetsTargetPosX[3] = -Screen.width*2*mymult;
			offsetsTargetPosX[4] = -Screen.width*2*mymult;
			
			float rewardsdelay = 0.0375f;
			
			offsetsStartTime[1] = 1.0f*(rewardsdelay);
			offsetsStartTime[2] = 2.0f*(rewardsdelay);
			offsetsStartTime[3] = 3.0f*(rewardsdelay);
			offsetsStartTime[4] = 4.0f*(rewardsdelay);
			break;
		case NewQuizState.MULTIPLAY_RESULTS : 
			// Three slots leave with a 0.05 stagger, ending at 0.15.
			offsetsTargetPosX[1] = -Screen.width*2*mymult;
			offsetsTargetPosX[2] = -Screen.width*2*mymult;
			offsetsTargetPosX[3] = -Screen.width*2*mymult;
			
			float resultsdelay = 0.05f;
			
			offsetsStartTime[1] = 1.0f*(resultsdelay);
			offsetsStartTime[2] = 2.0f*(resultsdelay);
			offsetsStartTime[3] = 3.0f*(resultsdelay);
			break;
		case NewQuizState.PROFILE_LEVEL:
		case NewQuizState.PROFILE_MULTILEVEL:
          // The two level screens share fifteen sideways slots.
          offsetsTargetPosX[1] = -Screen.width*2*mymult;
			offsetsTargetPosX[2] = -Screen.width*2*mymult;
			offsetsTargetPosX[3] = -Screen.width*2*mymult;
			offsetsTargetPosX[4] = -Screen.width*2*mymult;
			offsetsTargetPosX[5] = -Screen.width*2*mymult;
			
			offsetsTargetPosX[6] = -Screen.width*2*mymult;
			offsetsTargetPosX[7] = -Screen.width*2*mymult;
			offsetsTargetPosX[8] = -Screen.width*2*mymult;
			offsetsTargetPosX[9] = -Screen.width*2*mymult;
			offsetsTargetPosX[10] = -Screen.width*2*mymult;
			
			offsetsTargetPosX[11] = -Screen.width*2*mymult;
			offsetsTargetPosX[12] = -Screen.width*2*mymult;
			offsetsTargetPosX[13] = -Screen.width*2*mymult;
			offsetsTargetPosX[14] = -Screen.width*2*mymult;
			offsetsTargetPosX[15] = -Screen.width*2*mymult;
			
			// A step of about 0.01 across fifteen slots puts the last start at about 0.15.
			float leveldelay = 0.010000001f;
			
			
			offsetsStartTime[1] = 1.0f*(leveldelay);
			offsetsStartTime[2] = 2.0f*(leveldelay);
			offsetsStartTime[3] = 3.0f*(leveldelay);
			offsetsStartTime[4] = 4.0f*(leveldelay);
			offsetsStartTime[5] = 5.0f*(leveldelay);
			
			offsetsStartTime[6] = 6.0f*(leveldelay);
			offsetsStartTime[7] = 7.0f*(leveldelay);
			offsetsStartTime[8] = 8.0f*(leveldelay);
			offsetsStartTime[9] = 9.0f*(leveldelay);
			offsetsStartTime[10] = 10.0f*(leveldelay);
			
			offsetsStartTime[11] = 11.0f*(leveldelay);
			offsetsStartTime[12] = 12.0f*(leveldelay);
			offsetsStartTime[13] = 13.0f*(leveldelay);
			offsetsStartTime[14] = 14.0f*(leveldelay);
			offsetsStartTime[15] = 15.0f*(leveldelay);
			break;
		case NewQuizState.PLAY_DOPUZZLE:
			// Only the PLAY substate sets up element exits. Any other substate leaves slots 1 to
			// 28 at zero, so only slot 0 and the fadescreen slot move.
			switch(dopuzzlestate)
			{
				case dopuzzleSubtstate.PLAY:
					// Slots 1 through 28 are written here, so each offsets array must have more
					// than 28 entries or these writes throw.
					offsetsTargetPosX[1] = -Screen.width*2*mymult;
					offsetsTargetPosX[2] = -Screen.width*2*mymult;
					offsetsTargetPosX[3] = -Screen.width*2*mymult;
					offsetsTargetPosX[4] = -Screen.width*2*mymult;
					offsetsTargetPosX[5] = -Screen.width*2*mymult;
					
					offsetsTargetPosX[6] = -Screen.width*2*mymult;
					offsetsTargetPosX[7] = -Screen.width*2*mymult;
					offsetsTargetPosX[8] = -Screen.width*2*mymult;
					offsetsTargetPosX[9] = -Screen.width*2*mymult;
					offsetsTargetPosX[10] = -Screen.width*2*mymult;
					
					offsetsTargetPosX[11] = -Screen.width*2*mymult;
					offsetsTargetPosX[12] = -Screen.width*2*mymult;
					offsetsTargetPosX[13] = -Screen.width*2*mymult;
					offsetsTargetPosX[14] = -Screen.width*2*mymult;
					offsetsTargetPosX[15] = -Screen.width*2*mymult;
					
					offsetsTargetPosX[16] = -Screen.width*2*mymult;
					offsetsTargetPosX[17] = -Screen.width*2*mymult;
					offsetsTargetPosX[18] = -Screen.width*2*mymult;
					offsetsTargetPosX[19] = -Screen.width*2*mymult;
					offsetsTargetPosX[20] = -Screen.width*2*mymult;
					
					offsetsTargetPosX[21] = -Screen.width*2*mymult;
					offsetsTargetPosX[22] = -Screen.width*2*mymult;
					offsetsTargetPosX[23] = -Screen.width*2*mymult;
					offsetsTargetPosX[24] = -Screen.width*2*mymult;
					offsetsTargetPosX[25] = -Screen.width*2*mymult;
					
					offsetsTargetPosX[26] = -Screen.width*2*mymult;
					offsetsTargetPosX[27] = -Screen.width*2*mymult;
					offsetsTargetPosX[28] = -Screen.width*2*mymult;
					
					// Slot n starts at n × 0.15/28, so slot 1 starts near 0.00536 and slot 28
					// starts at 0.15.
					float puzzledelay = 0.15f/28.0f;
					
					offsetsStartTime[1] = 1.0f*(puzzledelay);
					offsetsStartTime[2] = 2.0f*(puzzledelay);
					offsetsStartTime[3] = 3.0f*(puzzledelay);
					offsetsStartTime[4] = 4.0f*(puzzledelay);
					offsetsStartTime[5] = 5.0f*(puzzledelay);
					
					offsetsStartTime[6] = 6.0f*(puzzledelay);
					offsetsStartTime[7] = 7.0f*(puzzledelay);
					offsetsStartTime[8] = 8.0f*(puzzledelay);
					offsetsStartTime[9] = 9.0f*(puzzledelay);
					offsetsStartTime[10] = 10.0f*(puzzledelay);
					
					offsetsStartTime[11] = 11.0f*(puzzledelay);
					offsetsStartTime[12] = 12.0f*(puzzledelay);
					offsetsStartTime[13] = 13.0f*(puzzledelay);
					offsetsStartTime[14] = 14.0f*(puzzledelay);
					offsetsStartTime[15] = 15.0f*(puzzledelay);
					
					
					offsetsStartTime[16] = 16.0f*(puzzledelay);
					offsetsStartTime[17] = 17.0f*(puzzledelay);
					offsetsStartTime[18] = 18.0f*(puzzledelay);
					offsetsStartTime[19] = 19.0f*(puzzledelay);
					offsetsStartTime[20] = 20.0f*(puzzledelay);
					
					
					offsetsStartTime[21] = 21.0f*(puzzledelay);
					offsetsStartTime[22] = 22.0f*(puzzledelay);
					offsetsStartTime[23] = 23.0f*(puzzledelay);
					offsetsStartTime[24] = 24.0f*(puzzledelay);
					offsetsStartTime[25] = 25.0f*(puzzledelay);
					
					offsetsStartTime[26] = 26.0f*(puzzledelay);
					offsetsStartTime[27] = 27.0f*(puzzledelay);
					offsetsStartTime[28] = 28.0f*(puzzledelay);
					
					
					break;
				default:break;
			}
			break;
		// States not listed get no element targets. Only the fixed slot 0 and fadescreen moves set
		// before the switch apply.
		default:
			break;
		}
		
		
		// Copies start positions into current positions. No case writes a start position, so every
		// current offset is zero on return. The loop runs to offsetsPosX.Length, so offsetsPosY
		// and both start arrays must be at least that long.
		for (int cnt = 0; cnt < offsetsPosX.Length; cnt++) {
			offsetsPosX [cnt] = offsetsStartPosX [cnt];
			offsetsPosY [cnt] = offsetsStartPosY [cnt];
		}
	}
}
