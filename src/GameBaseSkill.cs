using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Base of the skills SkillController adds to a skill owner. A trigger runs UpdateInformation,
/// PlayStartEffect, Release and StartTime in that order; a skill with a life time then gets
/// StartPersistLife, and EndPersistLife when the time (not counted while paused) has run out.
/// </summary>
public class GameBaseSkill : MonoBehaviour
{
    public SkillModel information;
    // True from StartPersistLife until EndPersistLife.
    public bool persistLife;
    // Seconds the skill lasts; set from the model, a skill may scale it in Release.
    protected float persistTime;
    private float usedTime;
    private List<GameObject> effects = new List<GameObject>();
    private AudioSource audioSource;

    public virtual void Release()
    {
    }

    public virtual void StartPersistLife()
    {
    }

    public virtual void EndPersistLife()
    {
    }

    public void UpdateInformation(SkillModel model)
    {
        // A copy, because the config model is shared and the next trigger rewrites it.
        information = (SkillModel)model.Clone();
        persistTime = information.getLeftTime();
    }

    /// <summary>
    /// A new trigger while the skill lasts starts its time again from zero.
    /// </summary>
    public void StartTime()
    {
        if (persistTime <= 0)
            return;
        usedTime = 0;
        if (persistLife)
            return;
        persistLife = true;
        StartPersistLife();
        StartCoroutine("PersistLife");
    }

    private IEnumerator PersistLife()
    {
        while (usedTime < persistTime)
        {
            if (GamePlay.main.gameStatus != GameStatusEnum.Pause)
            {
                usedTime += Time.deltaTime;
            }
            yield return null;
        }
        persistLife = false;
        EndPersistLife();
        CloseAllEffect();
    }

    /// <summary>
    /// Effect ids of the model are indexed by EffectType: Life (0) is the skill's effect, Start (1)
    /// the one shown when it is triggered.
    /// </summary>
    public void PlayEffect(Transform parent, Vector3 position, Quaternion rotation)
    {
        PlayEffectByType(EffectType.Life, parent, position, rotation);
    }

    public void PlayStartEffect()
    {
        PlayEffectByType(EffectType.Start, information.getEffectParent(), information.getPositionSkill(), Quaternion.identity);
    }

    private void PlayEffectByType(EffectType type, Transform parent, Vector3 position, Quaternion rotation)
    {
        int[] ids = information.getEffectList();
        if (ids == null || ids.Length <= (int)type)
            return;
        EffectModel model = ConfigContext.GetInstance().GetEffectByID(ids[(int)type]);
        if (model == null)
            return;
        GameObject prefab = GameAssetPool.GetInstance().GetPrefab(model.getName(), model.getAssetPath());
        GameObject effect = Instantiate(prefab) as GameObject;
        effect.transform.parent = parent;
        effect.transform.localPosition = position;
        effect.transform.localRotation = rotation;
        effect.SetActive(true);
        // An effect with a life time removes itself; the others stay until CloseAllEffect.
        if (model.getLifeTime() > 0)
        {
            StartCoroutine(DestroyEffect(effect, model.getLifeTime()));
        }
        else
        {
            effects.Add(effect);
        }
    }

    private IEnumerator DestroyEffect(GameObject effect, float lifeTime)
    {
        yield return new WaitForSeconds(lifeTime);
        Destroy(effect);
    }

    public void CloseAllEffect()
    {
        for (int i = 0; i < effects.Count; i++)
        {
            if (effects[i] != null)
                Destroy(effects[i]);
        }
        effects.Clear();
    }

    public void PlayAudio(int audioId, bool loop)
    {
        if (audioSource == null)
        {
            audioSource = gameObject.AddComponent<AudioSource>();
            MusicManager.GetInstance().AddAudioSourceToMusicManager(audioSource);
        }
        audioSource.clip = GameAssetPool.GetInstance().GetAudioClip(audioId);
        audioSource.loop = loop;
        audioSource.Play();
    }

    /// <summary>
    /// Plays the first audio id of the model's row, if it has one.
    /// </summary>
    protected void PlaySkillAudio(bool loop)
    {
        int[] ids = information.getAudioList();
        if (ids != null && ids.Length > 0)
            PlayAudio(ids[0], loop);
    }

    public void StopAudio()
    {
        if (audioSource != null)
            audioSource.Stop();
    }

    void OnDestroy()
    {
        if (audioSource != null)
            MusicManager.GetInstance().RemoveAudioSourceFromManager(audioSource);
    }
}
