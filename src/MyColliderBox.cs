/*
 * Reacts when a collider tagged as the hero enters this trigger. The clip chosen by audioType
 * always plays. A Hurt box then applies one point of hurt through the hero controller, and a Death
 * box calls the wall-death handler; any other type only plays the sound.
 */
using UnityEngine;

public class MyColliderBox : MonoBehaviour
{
    public ColliderType colliderType;
    public AudioTypeEnum audioType = AudioTypeEnum.Iron;

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag(HeroController.HERO))
        {
            PlayObstructsVoice();
            if (colliderType == ColliderType.Hurt)
            {
                PlayerSession.getInstance().heroController.OnHeroWithHurt(1);
            }
            if (colliderType == ColliderType.Death)
            {
                PlayerSession.getInstance().heroController.OnHeroMustDeadWithWall();
            }
        }
    }

    private void PlayObstructsVoice()
    {
        int id = (int)audioType;

        AudioClip clip = GameAssetPool.GetInstance().GetAudioClip(id);
        MusicManager.GetInstance().PlayAudio(clip);
    }
}
