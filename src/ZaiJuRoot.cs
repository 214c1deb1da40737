/*
 * Controls an animated object that plays its sound 0.5 s after each enable. If flashObject is set,
 * it starts blinking it one second before lifeTime runs out. Start sets the Animator speed to 1,
 * and Awake and OnDestroy register and unregister the AudioSource with MusicManager. id is a plain
 * value read and written through getId and setId.
 */
using UnityEngine;

public class ZaiJuRoot : MonoBehaviour
{
    private int id; //事件id

    public Animator ZaiJu;

    public AudioSource audioSource;

    public float lifeTime = 5f; //生命时间
    private bool isFlash;
    public GameObject flashObject;
    public void setLifeTime(float time)
    {
        lifeTime = time;
    }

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
        Invoke("StartPlayVoice", 0.5f);
        // isFlash is reset, so flashObject stays visible until StartFlash runs. After that it
        // alternates 0.15 s hidden and 0.15 s shown.
        this.isFlash = false;
        if (this.flashObject != null)
        {
            this.flashObject.SetActive(true);
            // With the default lifeTime of 5, blinking starts 4 s after enable. setLifeTime only
            // affects enables that happen after it is called.
            Invoke("StartFlash", lifeTime - 1f);
        }


    }

    void OnDisable()
    {
        if (audioSource != null && PlayerSession.getInstance().PlayerInfo.IsPlayVoice == 1)
            audioSource.Stop();
    }

    void StartPlayVoice()
    {
        if (audioSource != null && PlayerSession.getInstance().PlayerInfo.IsPlayVoice == 1)
            audioSource.Play();
    }

    void Start()
    {
        StartRun();
    }

    public int getId()
    {
        return id;
    }

    public void setId(int id)
    {
        this.id = id;
    }



    private void StartRun()
    {
        ZaiJu.speed = 1;
    }

    private void StartFlash()
    {
        this.isFlash = true;
        FlashHideObject();
    }

    private void FlashShowObject()
    {
        if (this.isFlash)
        {
            this.flashObject.SetActive(true);
            Invoke("FlashHideObject", 0.15f);
        }

    }

    private void FlashHideObject()
    {
        if (this.isFlash)
        {
            this.flashObject.SetActive(false);
            Invoke("FlashShowObject", 0.15f);
        }
    }
}
