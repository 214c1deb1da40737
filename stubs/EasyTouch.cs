// Stand-in for the EasyTouch gesture library (EasyTouch, Gesture), written from src's calls (the swipe handlers of HeroSelect and GamePlay).
public class EasyTouch
{
	public enum SwipeType { Left, Right, Up, Down }

	public delegate void SwipeStartHandler(Gesture gesture);
	public delegate void SwipeHandler(Gesture gesture);
	public delegate void SwipeEndHandler(Gesture gesture);

	public static event SwipeStartHandler On_SwipeStart;
	public static event SwipeHandler On_Swipe;
	public static event SwipeEndHandler On_SwipeEnd;

	// Input hook for start/ and tests: one swipe in direction dir, as start, swipe, end.
	public static void Swipe(SwipeType dir)
	{
		Gesture gesture = new Gesture();
		gesture.swipe = dir;
		if (On_SwipeStart != null) On_SwipeStart(gesture);
		if (On_Swipe != null) On_Swipe(gesture);
		if (On_SwipeEnd != null) On_SwipeEnd(gesture);
	}
}
