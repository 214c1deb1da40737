// Stand-in for EasyTouch's Gesture, written from src's calls (HeroSelect reads gesture.swipe).
public class Gesture
{
	public EasyTouch.SwipeType swipe;
}
