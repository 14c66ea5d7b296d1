// Stand-in for the AssemblyCSharp namespace (Unity's default script namespace): the game
// imports it with a using line but names no type from it, so only the namespace has to exist.
namespace AssemblyCSharp
{
	internal static class Placeholder
	{
	}
}
