// Stand-in for NGUI's UIButtonColor (UIButton's base), written from src's calls; src uses it only through UIButton.
public class UIButtonColor : UIWidgetContainer
{
}
