// Stand-in for NGUI's UIPanel, written from src's calls (clipping).
public class UIPanel : UIRect
{
	public UIDrawCall.Clipping clipping { get; set; }
}
