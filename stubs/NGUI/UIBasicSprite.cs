// Stand-in for NGUI's UIBasicSprite, written from src's calls (fillAmount).
public class UIBasicSprite : UIWidget
{
	private float mFillAmount = 1f;

	public float fillAmount
	{
		get { return mFillAmount; }
		set { mFillAmount = value < 0f ? 0f : (value > 1f ? 1f : value); }
	}
}
