using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Plays the game's sounds. Clips come by AudioModel id from GameAssetPool.GetAudioClip, the
/// background tracks from the fields set in the scene. Background music plays while
/// PlayerInfo.IsPlayAudio is 1, every other sound (UI clicks, effects, voices) while
/// PlayerInfo.IsPlayVoice is 1. Scripts with their own AudioSource register it here so pausing
/// and the switches reach them too.
/// </summary>
public class MusicManager : MonoBehaviour
{
	private static MusicManager instance = null;

	public AudioSource bgAudioSource;
	public AudioSource uiAudioSource;
	public AudioSource voiceAudioSource;

	public AudioClip homeBGM;
	public AudioClip battleBGM;
	public AudioClip bossWarBGM;
	public AudioClip loadingBGM;

	private List<AudioSource> audioSourceList = new List<AudioSource>();

	/// <summary>
	/// The scene's MusicManager; one is made (kept across scenes) when the scene has none.
	/// </summary>
	public static MusicManager GetInstance()
	{
		if (instance == null)
		{
			instance = FindObjectOfType<MusicManager>();
		}
		if (instance == null)
		{
			GameObject go = new GameObject("MusicManager");
			DontDestroyOnLoad(go);
			instance = go.AddComponent<MusicManager>();
		}
		return instance;
	}

	void Awake()
	{
		if (instance == null)
		{
			instance = this;
		}
		if (bgAudioSource == null)
		{
			bgAudioSource = gameObject.AddComponent<AudioSource>();
		}
		if (uiAudioSource == null)
		{
			uiAudioSource = gameObject.AddComponent<AudioSource>();
		}
		if (voiceAudioSource == null)
		{
			voiceAudioSource = gameObject.AddComponent<AudioSource>();
		}
		bgAudioSource.loop = true;
	}

	public GameObject GetMusicGameObject()
	{
		return gameObject;
	}

	public void AddAudioSourceToMusicManager(AudioSource audioSource)
	{
		if (!audioSourceList.Contains(audioSource))
		{
			audioSourceList.Add(audioSource);
		}
	}

	public void RemoveAudioSourceFromManager(AudioSource audioSource)
	{
		audioSourceList.Remove(audioSource);
	}

	bool IsMusicOn()
	{
		return PlayerSession.getInstance().PlayerInfo.IsPlayAudio == 1;
	}

	bool IsVoiceOn()
	{
		return PlayerSession.getInstance().PlayerInfo.IsPlayVoice == 1;
	}

	void Play(AudioSource source, AudioClip clip)
	{
		if (clip == null || !IsVoiceOn())
		{
			return;
		}
		source.volume = 1f;
		source.clip = clip;
		source.Play();
	}

	/// <summary>
	/// A UI sound by its AudioModel id (14024 is the button click).
	/// </summary>
	public void PlayUIAudio(int id)
	{
		Play(uiAudioSource, GameAssetPool.GetInstance().GetAudioClip(id));
	}

	public void PlayAudio(AudioClip clip)
	{
		Play(uiAudioSource, clip);
	}

	public void PlayMyAudioAtPoint(AudioClip clip)
	{
		Play(uiAudioSource, clip);
	}

	public void PlayHeroAudio(AudioClip audioClip)
	{
		Play(voiceAudioSource, audioClip);
	}

	public void PlayAudioById(int id)
	{
		Play(voiceAudioSource, GameAssetPool.GetInstance().GetAudioClip(id));
	}

	/// <summary>
	/// The hero's boss-war line: one of the hero's third voice group (HeroModel audio3).
	/// </summary>
	public void PlayBossWarBossVoice(int heroId)
	{
		HeroModel heroModel = ConfigContext.GetInstance().GetHeroByID(heroId);
		if (heroModel != null)
		{
			PlayAudioById(heroModel.getRandomAudioId3());
		}
	}

	/// <summary>
	/// A rolling obstacle (the bucket) hitting the hero.
	/// </summary>
	public void PlayObstructs()
	{
		PlayUIAudio((int)AudioTypeEnum.Box);
	}

	public void ChangeBGMusic(BGMType type)
	{
		bgAudioSource.Stop();
		switch (type)
		{
			case BGMType.HomeBGM:
				bgAudioSource.clip = homeBGM;
				break;
			case BGMType.BattleBGM:
				bgAudioSource.clip = battleBGM;
				break;
			case BGMType.BossWarBGM:
				bgAudioSource.clip = bossWarBGM;
				break;
			case BGMType.LoadingBGM:
				bgAudioSource.clip = loadingBGM;
				break;
		}
		OnPlayBGMusic();
	}

	/// <summary>
	/// Starts the current background track again when music is on.
	/// </summary>
	public void OnPlayBGMusic()
	{
		if (IsMusicOn())
		{
			OnChangeVolume();
			bgAudioSource.Play();
		}
	}

	public void StopBGAudio()
	{
		bgAudioSource.Stop();
	}

	public void StopVoiceAudio()
	{
		uiAudioSource.Stop();
		voiceAudioSource.Stop();
		foreach (AudioSource source in audioSourceList)
		{
			if (source != null)
			{
				source.Stop();
			}
		}
	}

	/// <summary>
	/// Applies the music switch to the background track.
	/// </summary>
	public void OnChangeVolume()
	{
		bgAudioSource.volume = IsMusicOn() ? 1f : 0f;
	}

	/// <summary>
	/// Applies the voice switch to the other sounds.
	/// </summary>
	public void OnChangeVoiceVolume()
	{
		float volume = IsVoiceOn() ? 1f : 0f;
		uiAudioSource.volume = volume;
		voiceAudioSource.volume = volume;
		foreach (AudioSource source in audioSourceList)
		{
			if (source != null)
			{
				source.volume = volume;
			}
		}
	}

	/// <summary>
	/// Mutes or unmutes every source: the start screen plays its music muted until the first
	/// tap, and a pause or purchase mutes the run.
	/// </summary>
	public void MuteAudioSource(bool isMute)
	{
		bgAudioSource.mute = isMute;
		uiAudioSource.mute = isMute;
		voiceAudioSource.mute = isMute;
		foreach (AudioSource source in audioSourceList)
		{
			if (source != null)
			{
				source.mute = isMute;
			}
		}
	}

	public void OpenAllAudioSource()
	{
		MuteAudioSource(false);
	}
}
