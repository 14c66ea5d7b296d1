// Stand-in for the enumVars namespace: the game imports it with a using line but names no
// type from it, so only the namespace has to exist.
namespace enumVars
{
	internal static class Placeholder
	{
	}
}
