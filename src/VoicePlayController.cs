/*
 * Plays its AudioSource delyPlayAudioTime seconds after each enable and stops it on disable, both
 * only while PlayerInfo.IsPlayVoice is 1. The source is registered with MusicManager from Awake
 * until the object is destroyed.
 */
using UnityEngine;
public class VoicePlayController : MonoBehaviour
{
    public AudioSource audioSource;

    public float delyPlayAudioTime = 1f;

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
        Invoke("StartPlayVoice", delyPlayAudioTime);
    }

    void StartPlayVoice()
    {
        if (audioSource != null && PlayerSession.getInstance().PlayerInfo.IsPlayVoice == 1)
            audioSource.Play();
    }

    void OnDisable()
    {
        
        if (audioSource != null && PlayerSession.getInstance().PlayerInfo.IsPlayVoice == 1)
            audioSource.Stop();
    }
}
