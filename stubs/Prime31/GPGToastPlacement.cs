// Stand-in for the Prime31 Play Game Services plugin's toast placement enum (where
// sign-in and achievement toasts appear). Only the members the game names.
namespace Prime31
{
	public enum GPGToastPlacement
	{
		Top,
		Bottom
	}
}
