// Stand-in for UnityEngine.SystemLanguage (Unity engine): the device language Application.systemLanguage reports.
namespace UnityEngine
{
	public enum SystemLanguage
	{
		Afrikaans,
		Basque,
		Catalan,
		Chinese,
		Danish,
		Dutch,
		English,
		French,
		German,
		Italian,
		Norwegian,
		Portuguese,
		Russian,
		Spanish,
		Swedish,
		Unknown
	}
}
