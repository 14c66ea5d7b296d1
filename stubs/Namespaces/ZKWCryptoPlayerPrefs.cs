// Stand-in for the namespace of the encrypted PlayerPrefs plugin: the game imports it
// with a using line but names no type from it, so only the namespace has to exist.
namespace ZKWCryptoPlayerPrefs
{
	internal static class Placeholder
	{
	}
}
