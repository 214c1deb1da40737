// Stand-in for NGUI's UIProgressBar, written from src's calls (value, static current).
public class UIProgressBar : UIWidgetContainer
{
	// The bar whose change callbacks are running; nothing here runs them, so it stays null.
	public static UIProgressBar current;

	private float mValue = 1f;

	public float value
	{
		get { return mValue; }
		set { mValue = value < 0f ? 0f : (value > 1f ? 1f : value); }
	}
}
