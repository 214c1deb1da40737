/*
 * Runs a three-second countdown each time the object is enabled. OnEnable blocks item use and
 * starts TimeCountDown, which changes the digit sprite once per elapsed second. When the count
 * ends, it hides the object, sets Time.timeScale to 1, unpauses GamePlay.main, and allows item use
 * and UI panels again.
 */
using UnityEngine;
using System.Collections;

public class CountDown : MonoBehaviour {
    public UISprite timeSprite;
	// Use this for initialization
	void Start () {
	}

    void OnEnable()
    {
        PlayerSession.getInstance().IsCanUseItem = false;
        StartCoroutine(TimeCountDown(3));
    }

    IEnumerator TimeCountDown(int count)
    {
        // Time.realtimeSinceStartup ignores Time.timeScale, so the count keeps running even while
        // the game is paused.
        float startTime = Time.realtimeSinceStartup;
        float endTime = Time.realtimeSinceStartup - startTime;
        int oldPic = 0;
        this.timeSprite.spriteName = "FightNumber0_" + count;
        while (endTime < count)
        {
            int min = Mathf.FloorToInt(endTime / 60);
            int sec = Mathf.FloorToInt(endTime - min * 60);
            // With count 3, at 1.2 s elapsed sec is 1, which is above oldPic 0. The sprite becomes
            // FightNumber0_2 and oldPic moves to 1, so each digit changes only once.
            if (sec > oldPic)
            {
                this.timeSprite.spriteName = "FightNumber0_"+(count - sec);
                oldPic++ ;
            }
            endTime = Time.realtimeSinceStartup - startTime;
            yield return null;
        }
        this.gameObject.SetActive(false);
        Time.timeScale = 1;
        GamePlay.main.GamePause(false);
        PlayerSession.getInstance().IsCanUseItem = true;
        PlayerSession.getInstance().IsShowUIPanel = true;
    }
}
