using UnityEngine;

/// <summary>
/// On the game-play panel: at the start of a normal run the double-star and wing buttons are shown
/// for showTime seconds (using one hides it at once, see GamePlayPanel).
/// </summary>
public class FlashStarAndWing : MonoBehaviour
{
    public float showTime = 5f;

    public void ShowFlashStarAndWingButton()
    {
        GamePlayPanel panel = GetComponent<GamePlayPanel>();
        panel.doubleGoldCoinButton.gameObject.SetActive(true);
        panel.wingButton.gameObject.SetActive(true);
        CancelInvoke("HideFlashStarAndWingButton");
        Invoke("HideFlashStarAndWingButton", showTime);
    }

    private void HideFlashStarAndWingButton()
    {
        GamePlayPanel panel = GetComponent<GamePlayPanel>();
        panel.doubleGoldCoinButton.gameObject.SetActive(false);
        panel.wingButton.gameObject.SetActive(false);
    }
}
