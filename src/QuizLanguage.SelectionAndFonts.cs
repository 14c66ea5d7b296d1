/*
 * Chooses the quiz's display language and the player's country from the device language, then
 * picks and loads fonts and scales GUI padding to fit the screen. InitQuizLanguage sets the static
 * languageUsed, either from Application.systemLanguage on the first run or from saved player data.
 * GetFontUsed, LoadUsedFont, GetFontTypeUsed and SetupFontPadding all read languageUsed, so it
 * must be set before them. Each frame, Update sorts the screen width into a font size and loads a
 * font only when that size changes. The helpers below scale padding and borders and mirror text
 * alignment.
 */
using UnityEngine;
using System;

public partial class QuizLanguage : MonoBehaviour
{
	public static void InitQuizLanguage()
	{
		QuizScript.SetTimedItem ("Quizscript Start\nInitQuizLanguage");
		// The system language is used only until a selection has been made; after that, the stored
		// choice wins.
		if(!QuizScript.doneLanguageSelect)
		{
		switch (Application.systemLanguage)
		{
		// Basque and Catalan fall through to Spanish. Of the languages listed, only Spanish,
		// German, Portuguese, Italian and French get their own text; every other language uses
		// English text but still sets a matching country.
		case SystemLanguage.Basque:
		case SystemLanguage.Catalan:
		case SystemLanguage.Spanish:		{languageUsed = Language.Espanol;		QuizScript.SetPlayerCounty(QuizScript.Country.SPAIN_08);break;}
		case SystemLanguage.German:		{languageUsed = Language.Deutsche;		QuizScript.SetPlayerCounty(QuizScript.Country.GERMANY_07);break;}
		case SystemLanguage.Portuguese:	{languageUsed = Language.Portugues;	QuizScript.SetPlayerCounty(QuizScript.Country.PORTUGAL_05);break;}
		case SystemLanguage.Italian:		{languageUsed = Language.Italiano;		QuizScript.SetPlayerCounty(QuizScript.Country.ITALY_04);break;}
		case SystemLanguage.French:		{languageUsed = Language.Francais;		QuizScript.SetPlayerCounty(QuizScript.Country.FRANCE_03);break;}
			
		case SystemLanguage.Chinese:		{
				languageUsed = Language.English;
				QuizScript.SetPlayerCounty(QuizScript.Country.CHINA_22);
			}break;
		case SystemLanguage.Afrikaans:		{
				languageUsed = Language.English;
				QuizScript.SetPlayerCounty(QuizScript.Country.SOUTHAFRICA_20);
			}break;
		case SystemLanguage.Danish:			{
				languageUsed = Language.English;
				QuizScript.SetPlayerCounty(QuizScript.Country.DENMARK_16);
			}break;
		case SystemLanguage.Dutch:			{
				languageUsed = Language.English;
				QuizScript.SetPlayerCounty(QuizScript.Country.NETHERLANDS_17);
			}break;
		case SystemLanguage.Norwegian:		{
				languageUsed = Language.English;
				QuizScript.SetPlayerCounty(QuizScript.Country.NORWAY_14);
			}break;
		case SystemLanguage.Russian:		{
				languageUsed = Language.English;
				QuizScript.SetPlayerCounty(QuizScript.Country.RUSSIA_23);
			}break;
		case SystemLanguage.Swedish:		{
				languageUsed = Language.English; 
				QuizScript.SetPlayerCounty(QuizScript.Country.SWEEDEN_15);
			}break;
		default:
		{
			languageUsed = Language.English;
			QuizScript.SetPlayerCounty(QuizScript.Country.USA_02);
		}break;
		}
		// Clamps any language above MAXLANGUAGE back to English, so later lookups never go past
		// the supported languages.
		if (languageUsed >MAXLANGUAGE)
		{
			languageUsed = Language.English;
		}
		}
		else
		{
			// Restores the saved language, which is stored as an int in player data.
			languageUsed = (Language)QuizScript.PlayerData.languageUsed;
		}

		// The country key is written only when it is missing, so later launches keep the value
		// already saved.
		if(!PlayerPrefs.HasKey("country"))
		{
			PlayerPrefs.SetInt("country",Convert.ToInt32(QuizScript.PlayerData.country));
		}

		if(QuizScript.CanIPrint())	print ("resize fonts 2");
		// Runs after languageUsed is settled, because font choice depends on it.
		QuizScript.ResizeFonts();
		QuizScript.resetFontAlignmentsLeft =true;
		QuizScript.resetFontAligntmentsPadding =false;
		if(QuizScript.CanIPrint()) print ("at end of quiz language_");

		
	}
	
	// the text tables hold their rows, and the puzzles built from them, before anything reads them
	void Awake()
	{
		QuizLanguageInitNames();
		QuizData.BuildPuzzleData();
	}

	void Update()
	{
	
		// While a viral share is in progress, the size check is skipped and the current font stays
		// in place.
		if (QuizScript.isDoingViralShare())
		{
		
		}
		else
		{
		
		// Width buckets: a width of 320 gives Small; 500 gives Med, through either the
		// fontSetupWidth branch or the 600 branch; 700 and anything wider give Large.
		if (Screen.width <= 340) 
		{
			fontSizeUsed = FontSizes.Small;
		}

		else if (Screen.width <= fontSetupWidth) 
		{
			fontSizeUsed = FontSizes.Med;
		}	
		else if (Screen.width <= 600) 
		{
			fontSizeUsed = FontSizes.Med;
		}
		
		else if (Screen.width <= 800) 
		{
			fontSizeUsed = FontSizes.Large;
		}
		else if (Screen.width <= 1000) 
		{
			fontSizeUsed = FontSizes.Large;
		}
		else
		{
			fontSizeUsed = FontSizes.Large;
		}
		
		// The font is reloaded only when the size bucket changes, so Resources.Load is not called
		// every frame.
		if (fontSizeUsed != lastfontSizeUsed)
		{
			usedFont = GetFontUsed(fontSizeUsed);
			
			lastfontSizeUsed = fontSizeUsed;
		}
		}
	}
	
	public static Font GetFontUsed(FontSizes size)
	{
		
		// For English, once fontMedComic is set it is returned for every size; other languages
		// load their own font.
		usedFont = (languageUsed == Language.English) ? fontMedComic : null;
		
		// For non-English languages usedFont is always null at this point, so every call loads
		// from Resources.
		if (usedFont==null) 
		{
			usedFont = LoadUsedFont(size);
		}
		
		return usedFont;
	}

	/// <summary>
	/// Stores the loaded font in the table and in the matching per-size static field, then returns
	/// it. An English size that matches no case breaks out and returns null.
	/// </summary>
	public static Font LoadUsedFont(FontSizes size)
	{
			
		switch (languageUsed)
			{
				case Language.English:
				{
					switch (size)
					{
						case FontSizes.Small: 
						{
                          fontSmallMedLargeTable[(int)FontStylesUsed.Comic,(int)fontSizeUsed] = Resources.Load("Fonts/comic-relief/ComicRelieft") as Font; // Load new Font
							fontSmallComic = fontSmallMedLargeTable[(int)FontStylesUsed.Comic,(int)size];
							return fontSmallComic;
						}
						case FontSizes.Med: 
						{
							fontSmallMedLargeTable[(int)FontStylesUsed.Comic,(int)fontSizeUsed] = Resources.Load("Fonts/comic-relief/ComicRelieft") as Font; // Load new Font
							fontMedComic = fontSmallMedLargeTable[(int)FontStylesUsed.Comic,(int)size];
							return fontMedComic;
						}
						case FontSizes.Large: 
						{
							fontSmallMedLargeTable[(int)FontStylesUsed.Comic,(int)fontSizeUsed] = Resources.Load("Fonts/comic-relief/ComicRelieft") as Font; // Load new Font
							fontLargeComic = fontSmallMedLargeTable[(int)FontStylesUsed.Comic,(int)size];
							return fontLargeComic;
						}
					}
				}break;
				// Every non-English language shares the DejaVu fonts, with one asset for each size
				// and Large as the fallback.
				default:
				{

					switch (size)
					{
						case FontSizes.Small: 
						{
							fontSmallMedLargeTable[(int)FontStylesUsed.RestOfWorld,(int)fontSizeUsed] = Resources.Load("Fonts/DejaVu/DejaVuSansSmall") as Font; // Load new Font
							fontSmallRestOfWorld = fontSmallMedLargeTable[(int)FontStylesUsed.RestOfWorld,(int)fontSizeUsed];
							return fontSmallRestOfWorld;
						}
						case FontSizes.Med: 
						{
							fontSmallMedLargeTable[(int)FontStylesUsed.RestOfWorld,(int)fontSizeUsed] = Resources.Load("Fonts/DejaVu/DejaVuSansMed") as Font; // Load new Font
							fontMedRestOfWorld = fontSmallMedLargeTable[(int)FontStylesUsed.RestOfWorld,(int)fontSizeUsed];
							return fontMedRestOfWorld;
						}
						default: 
						
						{
							fontSmallMedLargeTable[(int)FontStylesUsed.RestOfWorld,(int)fontSizeUsed]= Resources.Load("Fonts/DejaVu/DejaVuSansLarge") as Font; // Load new Font
							fontLargeRestOfWorld = fontSmallMedLargeTable[(int)FontStylesUsed.RestOfWorld,(int)fontSizeUsed];
							return fontLargeRestOfWorld;
						}
					}
				}
				
			}
		 
		return null;
	}
/// <summary>
/// Only two styles are returned: Comic for English and RestOfWorld for every other language.
/// </summary>
public static FontStylesUsed GetFontTypeUsed()
	{
		 
			switch (languageUsed)
		{
			case Language.English:
			
				{	
					return FontStylesUsed.Comic;
				}
			default:{
					return FontStylesUsed.RestOfWorld;
				}
		}
	}
	
	public static void SetupFontPadding(GUIStyle style, GUIStyle initial)
	{
		// Top padding is the initial value plus a fixed offset for each font style, scaled by
		// screen height. For example, an initial top of 10 with RestOfWorld gives 15; at twice
		// STANDARD_SCREEN_HEIGHT, that becomes 30.
		float paddingTop=0;
		
		FontStylesUsed fontUsed = GetFontTypeUsed();
		float HeightScale = Screen.height/(float)STANDARD_SCREEN_HEIGHT;
		switch (fontUsed)
		{
			case FontStylesUsed.Comic  : { paddingTop = initial.padding.top;  
				paddingTop*=HeightScale;break;}
			
			case FontStylesUsed.China  : { paddingTop =  initial.padding.top+9;
				paddingTop*=HeightScale;break;}
			
			case FontStylesUsed.Japan  : { paddingTop =  initial.padding.top+8; 
				paddingTop*=HeightScale;break;}
			
			case FontStylesUsed.Korea  : { paddingTop =  initial.padding.top+8; 
				paddingTop*=HeightScale;break;}
			case FontStylesUsed.RestOfWorld  : { paddingTop =  initial.padding.top+5; 
				paddingTop*=HeightScale;break;}
		}
		style.padding.top = (int)paddingTop;
		
		// Integer arithmetic multiplies before dividing, so the fraction is kept until the end.
		// For example, if fontSetupWidth is 480, a left padding of 5 on a 720-wide screen gives
		// 3600/480 = 7, with the remainder truncated.
		style.padding.left   = initial.padding.left * Screen.width/fontSetupWidth;
		style.padding.right  = initial.padding.right * Screen.width/fontSetupWidth;
		style.border.left     = initial.border.left * Screen.width/fontSetupWidth;
		style.border.right    = initial.border.right * Screen.width/fontSetupWidth;
		style.border.bottom    = initial.border.bottom * Screen.width/fontSetupWidth;
		style.border.top    = initial.border.top * Screen.width/fontSetupWidth;

	}
	
	public static void resetAllFontStyleAlignments(bool left)
	{
		
	}
	
	/// <summary>
	/// Mirrors only the right- and left-anchored cases; centre anchors pass through unchanged. The
	/// same style instance is changed in place and then returned.
	/// </summary>
	public static GUIStyle resetFontStyleAlignments(bool left, GUIStyle style)
	{
		if (left)
		{
				 if (style.alignment == TextAnchor.LowerRight ) style.alignment = TextAnchor.LowerLeft; 
			else if (style.alignment == TextAnchor.MiddleRight) style.alignment = TextAnchor.MiddleLeft;   
			else if (style.alignment == TextAnchor.UpperRight ) style.alignment = TextAnchor.UpperLeft;    		
		}
		else
		{
				 if (style.alignment == TextAnchor.LowerLeft  ) style.alignment = TextAnchor.LowerRight;    
			else if (style.alignment == TextAnchor.MiddleLeft ) style.alignment = TextAnchor.MiddleRight; 
			else if (style.alignment == TextAnchor.UpperLeft  ) style.alignment = TextAnchor.UpperRight;    		
		}
		return style;
	}

}
