/*
 * Hides its object lifeTime seconds after each enable. It can also play its sound and blink
 * flashObject during the last two seconds. Awake and OnDestroy register and unregister the
 * AudioSource with MusicManager, and OnEnable and OnDisable reset the Invoke timers so each enable
 * starts fresh.
 */
using UnityEngine;

public class DestroySelf : MonoBehaviour {
    public int id;
    public GameObject flashObject;
    private bool isFlash;
    public AudioSource audioSource;

    public float lifeTime = 2; //生命时间

    private void Awake()
    {
        if (audioSource != null)
        {
            MusicManager.GetInstance().AddAudioSourceToMusicManager(audioSource);
        }
    }

    private void OnDestroy()
    {
        if (audioSource != null)
        {
            MusicManager.GetInstance().RemoveAudioSourceFromManager(audioSource);
        }
    }

    void OnEnable()
    {
        if (audioSource != null&& PlayerSession.getInstance().PlayerInfo.IsPlayVoice == 1)
            audioSource.Play();
        CancelInvoke("Dispose");
        StopCoroutine("Dispose");
        // Any pending Dispose is cancelled first, so re-enabling the object restarts the full
        // lifeTime.
        Invoke("Dispose", lifeTime);

        if (flashObject != null)
        {
            isFlash = true;
            CancelInvoke("FlashHideObject");
            StopCoroutine("FlashHideObject");
            // With the default lifeTime of 2, blinking starts at once. The object stays hidden for
            // 0.3 s and shown for 0.2 s, repeating until Dispose clears isFlash.
            Invoke("FlashHideObject", lifeTime-2);
        }
    }

    void OnDisable()
    {
        CancelInvoke("Dispose");
        StopCoroutine("Dispose");
        CancelInvoke("FlashHideObject");
        StopCoroutine("FlashHideObject");
        if (audioSource != null&& PlayerSession.getInstance().PlayerInfo.IsPlayVoice == 1) 
            audioSource.Stop();
    }

    public void Dispose()
    {
        // flashObject is left active, so the next enable starts with it visible.
        if (flashObject != null)
        {
            isFlash = false;
            flashObject.SetActive(true);
        }
        gameObject.SetActive(false);
    }

    private void FlashShowObject()
    {
        if (isFlash)
        {
            flashObject.SetActive(true);
            Invoke("FlashHideObject", 0.2f);
        }
    }

    private void FlashHideObject()
    {
        if (isFlash)
        {
            flashObject.SetActive(false);
            Invoke("FlashShowObject", 0.3f);
        }
    }

}
