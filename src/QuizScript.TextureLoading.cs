/*
 * Loads the quiz UI's textures from Unity Resources in seven stages, picking an art folder and a
 * file-name size suffix from the screen width or the resolution setting. A coroutine advances the
 * shared counter uiTextureLoad once per pass, runs the matching stage and then waits one second,
 * so the synchronous loads are spread over separate frames. Stages share the dir field, and stage
 * 3 reads the UIpics folder that stage 1 left in it. Theme and badge arrays are reloaded in place,
 * with each existing texture's name used as the key for its replacement. The last stage sets
 * replacedUITextures, which ends the loop and starts InitialiseBadgeTextures.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public partial class QuizScript : MonoBehaviour {

    /// <summary>
    /// Runs as a Unity coroutine, so it advances only when started through StartCoroutine. It
    /// returns no value: its results are the texture fields and arrays it assigns, which other code
    /// reads later. uiPics must have at least 51 entries, categoryPics at least 10 and countryPics
    /// at least 24, because the fixed indexes below would otherwise throw IndexOutOfRangeException.
    /// </summary>
    private IEnumerator ReplaceUITextureByResolution()
    {
        // The flag is both the loop's exit and the sign that stage 7 has run. If it is already
        // true on entry, the coroutine ends at once and loads nothing.
        while (!replacedUITextures)
        {
            SetTimedItem("Quizscript Start\nReplaceUITextures");

            // The counter is advanced before the switch, so a counter of 0 on entry runs stage 1
            // first, then 2 through 7 on later passes. A value outside 1 to 7 after the increment
            // matches no case, and that pass only waits.
            uiTextureLoad++;
            string nameAdd = "_64";
            string iconDir = string.Empty;

            // Widths of 580 and up choose high art. This test comes first, so the medium branch
            // covers only widths from 480 up to 579, and anything narrower falls to
            // low.
            if (Screen.width >= 580)
            {
                nameAdd = "_128";
                iconDir = "UI_Icons/High/";
            }
            else if (Screen.width >= 480)
            {
                nameAdd = "_64";
                iconDir = "UI_Icons/Med/";
            }
            else
            {
                nameAdd = "_32";
                iconDir = "UI_Icons/Lo/";
            }

            // Each pass runs exactly one stage, and no case falls through. Locals are rebuilt on
            // every pass, but dir is a field, so its value carries over from one pass to the next.
            switch (uiTextureLoad)
            {
                case 1:
                    // Stage 1 uses the same width thresholds to pick the UIpics folder. For
                    // example, a screen 540 pixels wide fails the 580 test, passes the 480 test
                    // and gets UIpics/Med/.
                    if (Screen.width >= 580)
                    {

                        dir = "UIpics/High/";
                    }
                    else if (Screen.width >= 480)
                    {
                        dir = "UIpics/Med/";
                    }
                    else
                    {
                        dir = "UIpics/Lo/";
                    }

                    // Any of these can end up null. Resources.Load returns null for a path with no
                    // asset, and the as cast gives null when the asset is not a Texture2D.
                    transparentPage = Resources.Load(dir + "pageTransparent") as Texture2D;
                    leaderboardLogo = Resources.Load(dir + "gplayleaderboards") as Texture2D;
                    achievementLogo = Resources.Load(dir + "gplayachievements") as Texture2D;

                    // Slots 39 and 50 both receive the same logowordcrafttwitter asset. Stages 2
                    // and 3 fill further uiPics slots, and this method never assigns indexes 5,
                    // 16, 18, 19, 25 or 48.
                    uiPics[39] = Resources.Load(dir + "logowordcrafttwitter") as Texture2D;
                    uiPics[49] = Resources.Load(dir + "logotwitteroutline") as Texture2D;
                    uiPics[50] = Resources.Load(dir + "logowordcrafttwitter") as Texture2D;

                    
                    break;
                case 2:
                    // Stage 2 sets its own folder and suffix for the small icons. On a
                    // 540-pixel-wide screen the first load reads UI_Icons/Med/commenting_64, and
                    // on a 400-pixel one it reads UI_Icons/Lo/commenting_32.
                    if (Screen.width >= 580)
                    {
                        nameAdd = "_128";
                        iconDir = "UI_Icons/High/";
                    }
                    else if (Screen.width >= 480)
                    {
                        nameAdd = "_64";
                        iconDir = "UI_Icons/Med/";
                    }
                    else
                    {
                        nameAdd = "_32";
                        iconDir = "UI_Icons/Lo/";
                    }

                    uiPics[7] = Resources.Load(iconDir + "commenting" + nameAdd) as Texture2D;
                    uiPics[8] = Resources.Load(iconDir + "Computer_Security_Shield" + nameAdd) as Texture2D;
                    uiPics[14] = Resources.Load(iconDir + "Piggy_Shaped_Bank" + nameAdd) as Texture2D;
                    uiPics[23] = Resources.Load(iconDir + "Award_badge" + nameAdd) as Texture2D;
                    uiPics[24] = Resources.Load(iconDir + "settings-work-tool" + nameAdd) as Texture2D;
                    uiPics[29] = Resources.Load(iconDir + "Left_arrow_button" + nameAdd) as Texture2D;
                    uiPics[30] = Resources.Load(iconDir + "Right_arrow_button" + nameAdd) as Texture2D;
                    uiPics[34] = Resources.Load(iconDir + "checked" + nameAdd) as Texture2D;
                    uiPics[36] = Resources.Load(iconDir + "back57" + nameAdd) as Texture2D;
                    uiPics[37] = Resources.Load(iconDir + "star129" + nameAdd) as Texture2D;
                    // No size suffix is added to this path, so the same bare name is looked up in
                    // whichever icon folder the width chose.
                    uiPics[38] = Resources.Load(iconDir + "trophy56") as Texture2D;

                    uiPics[40] = Resources.Load(iconDir + "tag80" + nameAdd) as Texture2D;
                    uiPics[44] = Resources.Load(iconDir + "tick" + nameAdd) as Texture2D;
                    uiPics[45] = Resources.Load(iconDir + "X" + nameAdd) as Texture2D;
                    break;
                case 3:
                    // Stage 3 uses one size step above stage 2 within the same folder. A 540-pixel
                    // screen now loads UI_Icons/Med/arrows_128, a 600-pixel screen
                    // UI_Icons/High/arrows_256 and a 400-pixel screen UI_Icons/Lo/arrows_64.
                    if (Screen.width >= 580)
                    {
                        nameAdd = "_256";
                        iconDir = "UI_Icons/High/";
                    }
                    else if (Screen.width >= 480)
                    {
                        nameAdd = "_128";
                        iconDir = "UI_Icons/Med/";
                    }
                    else
                    {
                        nameAdd = "_64";
                        iconDir = "UI_Icons/Lo/";
                    }

                    uiPics[31] = Resources.Load(iconDir + "arrows" + nameAdd) as Texture2D;
                    uiPics[32] = Resources.Load(iconDir + "arrowsflip" + nameAdd) as Texture2D;
                    uiPics[33] = Resources.Load(iconDir + "arrowsupside" + nameAdd) as Texture2D;
                    uiPics[35] = Resources.Load(iconDir + "undo5" + nameAdd) as Texture2D;

                    // These paths use dir, which stage 3 does not set. It still holds the UIpics
                    // folder written in stage 1, because stage 2 leaves dir alone. So stage 1 must
                    // run before stage 3, and nothing between them may change dir.
                    uiPics[0] = Resources.Load(dir + "uimenu_selectcircle") as Texture2D;
                    uiPics[1] = Resources.Load(dir + "uimenu_backdrop") as Texture2D;
                    uiPics[4] = Resources.Load(dir + "lock24") as Texture2D;
                    uiPics[6] = Resources.Load(dir + "icon_options") as Texture2D;
                    uiPics[9] = Resources.Load(dir + "sharebutton") as Texture2D;
                    uiPics[10] = Resources.Load(dir + "twitter") as Texture2D;
                    uiPics[11] = Resources.Load(dir + "googleplay") as Texture2D;
                    uiPics[12] = Resources.Load(dir + "google-play-badge") as Texture2D;
                    uiPics[13] = Resources.Load(dir + "Available_on_the_App_Store") as Texture2D;
                    uiPics[15] = Resources.Load(dir + "videoad") as Texture2D;
                    uiPics[17] = Resources.Load(dir + "gamecenter") as Texture2D;

                    // The select-circle art comes in four sizes that are part of the asset names,
                    // and all four are loaded whatever the width; the width only chooses the
                    // UIpics folder. Inner circles at 512, 256, 128 and 64 go to slots 2, 20, 21
                    // and 22, and outer circles at the same sizes go to slots 3, 26, 27 and 28.
                    uiPics[2] = Resources.Load(dir + "uimenu_selectinnercircle_512") as Texture2D;
                    uiPics[3] = Resources.Load(dir + "uimenu_selectoutercircle_512") as Texture2D;
                    uiPics[20] = Resources.Load(dir + "uimenu_selectinnercircle_256") as Texture2D;
                    uiPics[26] = Resources.Load(dir + "uimenu_selectoutercircle_256") as Texture2D;
                    uiPics[21] = Resources.Load(dir + "uimenu_selectinnercircle_128") as Texture2D;
                    uiPics[27] = Resources.Load(dir + "uimenu_selectoutercircle_128") as Texture2D;
                    uiPics[28] = Resources.Load(dir + "uimenu_selectoutercircle_64") as Texture2D; 
                    
                    uiPics[22] = Resources.Load(dir + "uimenu_selectinnercircle_64") as Texture2D;
                    uiPics[41] = Resources.Load(dir + "pointer") as Texture2D;
                    uiPics[42] = Resources.Load(dir + "press-button") as Texture2D;
                    uiPics[43] = Resources.Load(dir + "pointerupside") as Texture2D;
                    uiPics[46] = Resources.Load(dir + "twitterquestionmarks") as Texture2D;
                    uiPics[47] = Resources.Load(dir + "twittercupholder") as Texture2D;
                    break;
                case 4:
                    nameAdd = "_64";

                    // From stage 4 on, the folder comes from the resolution setting instead of
                    // Screen.width. These stages can therefore use a different tier from stages 1
                    // to 3 if the setting does not match the width thresholds.
                    if (resolution == resUsed.HIGH)
                    {
                        dir = "UI_Category/High/";
                        nameAdd = "_128";
                    }
                    else if (resolution == resUsed.MED)
                    {
                        dir = "UI_Category/Med/";
                        nameAdd = "_64";
                    }
                    else
                    {
                        dir = "UI_Category/Lo/";
                        nameAdd = "_32";
                    }

                    // Category slots 0 to 9 are filled by position. For example, with resolution
                    // MED slot 0 reads UI_Category/Med/Earth_64, and with any value other than
                    // HIGH or MED it reads UI_Category/Lo/Earth_32.
                    categoryPics[0] = Resources.Load(dir + "Earth" + nameAdd) as Texture2D;
                    categoryPics[1] = Resources.Load(dir + "Students_cap" + nameAdd) as Texture2D;
                    categoryPics[2] = Resources.Load(dir + "Cheers" + nameAdd) as Texture2D;
                    categoryPics[3] = Resources.Load(dir + "Open_book_top_view" + nameAdd) as Texture2D;
                    categoryPics[4] = Resources.Load(dir + "Film_Taking" + nameAdd) as Texture2D;
                    categoryPics[5] = Resources.Load(dir + "Musical_note" + nameAdd) as Texture2D;
                    categoryPics[6] = Resources.Load(dir + "Plant_with_two_leaves_on_a_pot_side_view" + nameAdd) as Texture2D;
                    categoryPics[7] = Resources.Load(dir + "Trophy_cup_silhouette" + nameAdd) as Texture2D;
                    categoryPics[8] = Resources.Load(dir + "Television_screen_with_antenna" + nameAdd) as Texture2D;
                    categoryPics[9] = Resources.Load(dir + "Gamepad_with_joystick" + nameAdd) as Texture2D;
                    break;
                case 5:

                    // Stage 5 uses the same tiers and suffixes as stage 4, now in the UI_Theme
                    // folders. All ten theme arrays below are handled the same way.
                    if (resolution == resUsed.HIGH)
                    {
                        dir = "UI_Theme/High/";
                        nameAdd = "_128";
                    }
                    else if (resolution == resUsed.MED)
                    {
                        dir = "UI_Theme/Med/";
                        nameAdd = "_64";                        
                    }
                    else
                    {
                        dir = "UI_Theme/Lo/";
                        nameAdd = "_32";                        
                    }

                    for (int i = 0; i < themePics_01_Geography.Length; i++)
                    {
                        // A slot that is null or whose texture has an empty name is skipped and
                        // keeps its current value. The null test uses Unity's overloaded equality,
                        // so a destroyed texture also counts as null here.
                        if (themePics_01_Geography[i] != null && themePics_01_Geography[i].name != string.Empty)
                        {
                            // The slot's current texture supplies the name, and the loaded asset
                            // overwrites that same slot, so the array must already hold named
                            // textures before this stage runs. For example, at HIGH a slot holding
                            // a texture named N is replaced by UI_Theme/High/N_128.
                            themePics_01_Geography[i] = Resources.Load(dir + themePics_01_Geography[i].name + nameAdd) as Texture2D;
                            if (themePics_01_Geography[i] == null)
                            {
                                // A failed load is printed, and the loop goes on to the next slot.
                                // The slot is left null, not restored to its earlier texture, so
                                // later readers of the array find null there.
                                print("NOT LOADED");
                            }
                        }
                    }

                    for (int i = 0; i < themePics_02_General.Length; i++)
                    {
                        if (themePics_02_General[i] != null && themePics_02_General[i].name != string.Empty)
                        {
                            themePics_02_General[i] = Resources.Load(dir + themePics_02_General[i].name + nameAdd) as Texture2D;
                            if (themePics_02_General[i] == null)
                            {
                                print("NOT LOADED");
                            }
                        }
                    }

                    for (int i = 0; i < themePics_03_Lifestyle.Length; i++)
                    {
                        if (themePics_03_Lifestyle[i] != null && themePics_03_Lifestyle[i].name != string.Empty)
                        {
                            themePics_03_Lifestyle[i] = Resources.Load(dir + themePics_03_Lifestyle[i].name + nameAdd) as Texture2D;
                            if (themePics_03_Lifestyle[i] == null)
                            {
                                print("NOT LOADED");
                            }
                        }
                    }

                    for (int i = 0; i < themePics_04_Literature.Length; i++)
                    {
                        if (themePics_04_Literature[i] != null && themePics_04_Literature[i].name != string.Empty)
                        {
                            themePics_04_Literature[i] = Resources.Load(dir + themePics_04_Literature[i].name + nameAdd) as Texture2D;
                            if (themePics_04_Literature[i] == null)
                            {
                                print("NOT LOADED");
                            }
                        }
                    }

                    for (int i = 0; i < themePics_05_Movies.Length; i++)
                    {
                        if (themePics_05_Movies[i] != null && themePics_05_Movies[i].name != string.Empty)
                        {
                            // Of the theme arrays, only the movies array logs each attempted path,
                            // through DebugPrint with the LOADSAVE type, before it loads.
                            DebugPrint("trying to load " + dir + themePics_05_Movies[i].name + nameAdd, debugprintType.LOADSAVE);
                            themePics_05_Movies[i] = Resources.Load(dir + themePics_05_Movies[i].name + nameAdd) as Texture2D;
                            if (themePics_05_Movies[i] == null)
                            {
                                print("NOT LOADED");
                            }
                        }
                    }

                    for (int i = 0; i < themePics_06_Music.Length; i++)
                    {
                        if (themePics_06_Music[i] != null && themePics_06_Music[i].name != string.Empty)
                        {
                            themePics_06_Music[i] = Resources.Load(dir + themePics_06_Music[i].name + nameAdd) as Texture2D;
                            if (themePics_06_Music[i] == null)
                            {
                                print("NOT LOADED");
                            }
                        }
                    }

                    for (int i = 0; i < themePics_07_ScienceAndNature.Length; i++)
                    {
                        if (themePics_07_ScienceAndNature[i] != null && themePics_07_ScienceAndNature[i].name != string.Empty)
                        {
                            themePics_07_ScienceAndNature[i] = Resources.Load(dir + themePics_07_ScienceAndNature[i].name + nameAdd) as Texture2D;
                            if (themePics_07_ScienceAndNature[i] == null)
                            {
                                print("NOT LOADED");
                            }
                        }
                    }

                    for (int i = 0; i < themePics_08_Sports.Length; i++)
                    {
                        if (themePics_08_Sports[i] != null && themePics_08_Sports[i].name != string.Empty)
                        {
                            themePics_08_Sports[i] = Resources.Load(dir + themePics_08_Sports[i].name + nameAdd) as Texture2D;
                            if (themePics_08_Sports[i] == null)
                            {
                                print("NOT LOADED");
                            }
                        }
                    }

                    for (int i = 0; i < themePics_09_Television.Length; i++)
                    {
                        if (themePics_09_Television[i] != null && themePics_09_Television[i].name != string.Empty)
                        {
                            themePics_09_Television[i] = Resources.Load(dir + themePics_09_Television[i].name + nameAdd) as Texture2D;
                            if (themePics_09_Television[i] == null)
                            {
                                print("NOT LOADED");
                            }
                        }
                    }

                    for (int i = 0; i < themePics_10_ToysAndGames.Length; i++)
                    {
                        if (themePics_10_ToysAndGames[i] != null && themePics_10_ToysAndGames[i].name != string.Empty)
                        {
                            themePics_10_ToysAndGames[i] = Resources.Load(dir + themePics_10_ToysAndGames[i].name + nameAdd) as Texture2D;
                            if (themePics_10_ToysAndGames[i] == null)
                            {
                                print("NOT LOADED");
                            }
                        }
                    }
                    break;
                case 6:
                    // Badge assets carry no size suffix: every tier sets nameAdd to empty. The
                    // path is therefore just the badge folder plus the slot's current name, for
                    // example UI_Badges/Lo/ followed by that name.
                    if (resolution == resUsed.HIGH)
                    {
                        dir = "UI_Badges/High/";
                        nameAdd = string.Empty;
                    }
                    else if (resolution == resUsed.MED)
                    {
                        dir = "UI_Badges/Med/";
                        nameAdd = string.Empty;
                    }
                    else
                    {
                        dir = "UI_Badges/Lo/";
                        nameAdd = string.Empty;
                    }
                   
                    // The fifteen badge arrays follow the same reload-by-name rule as the theme
                    // arrays in stage 5, including leaving a slot null when its load fails.
                    for (int i = 0; i < badgepics_01_geography.Length; i++)
                    {
                        if (badgepics_01_geography[i] != null && badgepics_01_geography[i].name != string.Empty)
                        {
                            badgepics_01_geography[i] = Resources.Load(dir + badgepics_01_geography[i].name + nameAdd) as Texture2D;                            
                            // For the ten category badge arrays, a failed load is printed only at
                            // indexes 0 to 10. A failure at index 11 or above still leaves the
                            // slot null but prints nothing.
                            if (badgepics_01_geography[i] == null && i <= 10)
                            {                                
                                print("NOT LOADED");
                            }
                        }
                    }
                    for (int i = 0; i < badgepics_02_genknowledge.Length; i++)
                    {
                        if (badgepics_02_genknowledge[i] != null && badgepics_02_genknowledge[i].name != string.Empty)
                        {
                            badgepics_02_genknowledge[i] = Resources.Load(dir + badgepics_02_genknowledge[i].name + nameAdd) as Texture2D;

                            if (badgepics_02_genknowledge[i] == null && i <= 10)
                            {
                                print("NOT LOADED");
                            }
                        }
                    }
                    for (int i = 0; i < badgepics_03_lifestyle.Length; i++)
                    {
                        if (badgepics_03_lifestyle[i] != null && badgepics_03_lifestyle[i].name != string.Empty)
                        {
                            badgepics_03_lifestyle[i] = Resources.Load(dir + badgepics_03_lifestyle[i].name + nameAdd) as Texture2D;
                            if (badgepics_03_lifestyle[i] == null && i <= 10)
                            {
                                print("NOT LOADED");
                            }
                        }
                    }
                    for (int i = 0; i < badgepics_04_literature.Length; i++)
                    {
                        if (badgepics_04_literature[i] != null && badgepics_04_literature[i].name != string.Empty)
                        {
                            badgepics_04_literature[i] = Resources.Load(dir + badgepics_04_literature[i].name + nameAdd) as Texture2D;

                            if (badgepics_04_literature[i] == null && i <= 10)
                            {
                                print("NOT LOADED");
                            }
                        }
                    }
                    for (int i = 0; i < badgepics_05_movies.Length; i++)
                    {
                        if (badgepics_05_movies[i] != null && badgepics_05_movies[i].name != string.Empty)
                        {
                            badgepics_05_movies[i] = Resources.Load(dir + badgepics_05_movies[i].name + nameAdd) as Texture2D;

                            if (badgepics_05_movies[i] == null && i <= 10)
                            {
                                print("NOT LOADED");
                            }
                        }
                    }
                    for (int i = 0; i < badgepics_06_music.Length; i++)
                    {
                        if (badgepics_06_music[i] != null && badgepics_06_music[i].name != string.Empty)
                        {
                            badgepics_06_music[i] = Resources.Load(dir + badgepics_06_music[i].name + nameAdd) as Texture2D;

                            if (badgepics_06_music[i] == null && i <= 10)
                            {
                                print("NOT LOADED");
                            }
                        }
                    }
                    for (int i = 0; i < badgepics_07_scienceandnature.Length; i++)
                    {
                        if (badgepics_07_scienceandnature[i] != null && badgepics_07_scienceandnature[i].name != string.Empty)
                        {
                            badgepics_07_scienceandnature[i] = Resources.Load(dir + badgepics_07_scienceandnature[i].name + nameAdd) as Texture2D;

                            if (badgepics_07_scienceandnature[i] == null && i <= 10)
                            {
                                print("NOT LOADED");
                            }
                        }
                    }
                    for (int i = 0; i < badgepics_08_sports.Length; i++)
                    {
                        if (badgepics_08_sports[i] != null && badgepics_08_sports[i].name != string.Empty)
                        {
                            badgepics_08_sports[i] = Resources.Load(dir + badgepics_08_sports[i].name + nameAdd) as Texture2D;

                            if (badgepics_08_sports[i] == null && i <= 10)
                            {
                                print("NOT LOADED");
                            }
                        }
                    }
                    for (int i = 0; i < badgepics_09_tv.Length; i++)
                    {
                        if (badgepics_09_tv[i] != null && badgepics_09_tv[i].name != string.Empty)
                        {
                            badgepics_09_tv[i] = Resources.Load(dir + badgepics_09_tv[i].name + nameAdd) as Texture2D;

                            if (badgepics_09_tv[i] == null && i <= 10)
                            {
                                print("NOT LOADED");
                            }
                        }
                    }
                    for (int i = 0; i < badgepics_10_toysandgames.Length; i++)
                    {
                        if (badgepics_10_toysandgames[i] != null && badgepics_10_toysandgames[i].name != string.Empty)
                        {
                            badgepics_10_toysandgames[i] = Resources.Load(dir + badgepics_10_toysandgames[i].name + nameAdd) as Texture2D;

                            if (badgepics_10_toysandgames[i] == null && i <= 10)
                            {
                                print("NOT LOADED");
                            }
                        }
                    }
                    for (int i = 0; i < badgepics_11_common.Length; i++)
                    {
                        if (badgepics_11_common[i] != null && badgepics_11_common[i].name != string.Empty)
                        {
                            badgepics_11_common[i] = Resources.Load(dir + badgepics_11_common[i].name + nameAdd) as Texture2D;

                            // Unlike the ten arrays above, the common, rare, epic, achieve and
                            // twitter badge arrays print for a failed load at any index.
                            if (badgepics_11_common[i] == null)
                            {
                                print("NOT LOADED");
                            }
                        }
                    }
                    for (int i = 0; i < badgepics_12_rare.Length; i++)
                    {
                        if (badgepics_12_rare[i] != null && badgepics_12_rare[i].name != string.Empty)
                        {
                            badgepics_12_rare[i] = Resources.Load(dir + badgepics_12_rare[i].name + nameAdd) as Texture2D;

                            if (badgepics_12_rare[i] == null)
                            {
                                print("NOT LOADED");
                            }
                        }
                    }
                    for (int i = 0; i < badgepics_13_epic.Length; i++)
                    {
                        if (badgepics_13_epic[i] != null && badgepics_13_epic[i].name != string.Empty)
                        {
                            badgepics_13_epic[i] = Resources.Load(dir + badgepics_13_epic[i].name + nameAdd) as Texture2D;

                            if (badgepics_13_epic[i] == null)
                            {
                                print("NOT LOADED");
                            }
                        }
                    }
                    for (int i = 0; i < badgepics_14_achieve.Length; i++)
                    {
                        if (badgepics_14_achieve[i] != null && badgepics_14_achieve[i].name != string.Empty)
                        {
                            badgepics_14_achieve[i] = Resources.Load(dir + badgepics_14_achieve[i].name + nameAdd) as Texture2D;

                            if (badgepics_14_achieve[i] == null)
                            {
                                print("NOT LOADED");
                            }
                        }
                    }
                    
                    for (int i = 0; i < badgepics_15_twitter.Length; i++)
                    {
                        if (badgepics_15_twitter[i] != null && badgepics_15_twitter[i].name != string.Empty)
                        {
                            badgepics_15_twitter[i] = Resources.Load(dir + badgepics_15_twitter[i].name + nameAdd) as Texture2D;

                            if (badgepics_15_twitter[i] == null)
                            {
                                print("NOT LOADED");
                            }
                        }
                    }                    
                    break;
                case 7:
                    // Country art uses only the resolution-chosen folder, with no suffix.
                    if (resolution == resUsed.HIGH)
                    {
                        dir = "UI_Country/High/";
                    }
                    else if (resolution == resUsed.MED)
                    {
                        dir = "UI_Country/Med/";
                    }
                    else
                    {
                        dir = "UI_Country/Lo/";
                    }

                    // Slots count from 0 while the asset names count from 1, so countryPics[k]
                    // reads countrypics followed by k+1. For example, countryPics[23] reads
                    // countrypics24.
                    countryPics[0] = Resources.Load(dir + "countrypics1") as Texture2D;
                    countryPics[1] = Resources.Load(dir + "countrypics2") as Texture2D;
                    countryPics[2] = Resources.Load(dir + "countrypics3") as Texture2D;
                    countryPics[3] = Resources.Load(dir + "countrypics4") as Texture2D;
                    countryPics[4] = Resources.Load(dir + "countrypics5") as Texture2D;
                    countryPics[5] = Resources.Load(dir + "countrypics6") as Texture2D;
                    countryPics[6] = Resources.Load(dir + "countrypics7") as Texture2D;
                    countryPics[7] = Resources.Load(dir + "countrypics8") as Texture2D;
                    countryPics[8] = Resources.Load(dir + "countrypics9") as Texture2D;
                    countryPics[9] = Resources.Load(dir + "countrypics10") as Texture2D;
                    countryPics[10] = Resources.Load(dir + "countrypics11") as Texture2D;
                    countryPics[11] = Resources.Load(dir + "countrypics12") as Texture2D;
                    countryPics[12] = Resources.Load(dir + "countrypics13") as Texture2D;
                    countryPics[13] = Resources.Load(dir + "countrypics14") as Texture2D;
                    countryPics[14] = Resources.Load(dir + "countrypics15") as Texture2D;
                    countryPics[15] = Resources.Load(dir + "countrypics16") as Texture2D;
                    countryPics[16] = Resources.Load(dir + "countrypics17") as Texture2D;
                    countryPics[17] = Resources.Load(dir + "countrypics18") as Texture2D;
                    countryPics[18] = Resources.Load(dir + "countrypics19") as Texture2D;
                    countryPics[19] = Resources.Load(dir + "countrypics20") as Texture2D;
                    countryPics[20] = Resources.Load(dir + "countrypics21") as Texture2D;
                    countryPics[21] = Resources.Load(dir + "countrypics22") as Texture2D;
                    countryPics[22] = Resources.Load(dir + "countrypics23") as Texture2D;
                    countryPics[23] = Resources.Load(dir + "countrypics24") as Texture2D;                    

                    // Setting the flag after the stage-7 loads makes the while condition false at
                    // its next check, so this is the final pass. The one-second wait below still
                    // runs before the coroutine ends.
                    replacedUITextures = true;
                    break;
            }
            // Within this loop only stage 7 sets the flag, so InitialiseBadgeTextures starts in
            // that pass, after stage 6 has reloaded the badge arrays it may read. Starting it as a
            // separate coroutine lets it run alongside this one during the last wait.
            if (replacedUITextures)
            {
                StartCoroutine(InitialiseBadgeTextures());
            }

            // Each stage is followed by a one-second wait, so a full run from counter 0 takes
            // seven passes and about seven seconds. WaitForSeconds uses scaled time, so while
            // Time.timeScale is 0 the next stage does not begin.
            yield return new WaitForSeconds(1);
        }
    }


}
