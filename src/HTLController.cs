using UnityEngine;

/// <summary>
/// Harry, the chaser of the endless run: he shows up behind the hero when the hero is hurt
/// (HarryCatch) and walks off again after a while, and he catches the hero when the hero dies
/// (ResetHTLRun).
/// </summary>
public class HTLController : MonoBehaviour
{
    public static HTLController main;

    // How far behind the hero Harry runs, and how long he chases after a hit.
    public float followDistance = 3f;
    public float chaseTime = 5f;

    private bool isWalk;

    void Awake()
    {
        main = this;
    }

    void Start()
    {
        // Hidden until the hero is hurt.
        gameObject.SetActive(false);
    }

    void LateUpdate()
    {
        if (isWalk)
        {
            Transform hero = PlayerSession.getInstance().heroController.transform;
            transform.position = hero.position - hero.forward * followDistance;
            transform.rotation = hero.rotation;
        }
    }

    public void HarryCatch()
    {
        isWalk = true;
        CancelInvoke("CanelWalkHTL");
        Invoke("CanelWalkHTL", chaseTime);
    }

    /// <summary>
    /// The hero is dead: Harry runs up to him and stays; when he has caught him, the hero's death
    /// panel (the revive pop) follows, as the other deaths' tweens end in displayPanel.
    /// </summary>
    public void ResetHTLRun()
    {
        CancelInvoke("CanelWalkHTL");
        gameObject.SetActive(true);
        isWalk = true;
        Invoke("CatchOver", 1f);
    }

    void CatchOver()
    {
        PlayerSession.getInstance().heroMoveController.displayPanel();
    }

    public void StopWalkHTL()
    {
        CancelInvoke("CanelWalkHTL");
        isWalk = false;
    }

    public void CanelWalkHTL()
    {
        CancelInvoke("CanelWalkHTL");
        isWalk = false;
        gameObject.SetActive(false);
    }
}
