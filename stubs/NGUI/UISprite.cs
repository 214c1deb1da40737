// Stand-in for NGUI's UISprite, written from src's calls (spriteName).
public class UISprite : UIBasicSprite
{
	public string spriteName { get; set; } = "";
}
