// Stand-in for NGUI's UISlider, written from src's calls (BossHp: value, from UIProgressBar).
public class UISlider : UIProgressBar
{
}
