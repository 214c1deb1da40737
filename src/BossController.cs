/*
 * Keeps the boss lined up with the hero during a boss fight. setBossPosition places the boss on
 * the ground at y 0 and turns on following. Each frame, LateUpdate then copies the hero's
 * coordinate along the current direction of travel. BossWarFinish stops the following.
 */
using UnityEngine;

public class BossController : MonoBehaviour {

    private bool isMove;
    
    // Use this for initialization
    void Start()
    {

    }

    public void setBossPosition(Vector3 position)
    {
        // Forward and Back take x from the given position and z from the hero; Right and Left take
        // z from the position and x from the hero. Facing Forward with position (3, 1, 9) and the
        // hero at z 40, the boss goes to (3, 0, 40).
        switch (PlayerSession.getInstance().heroMoveController.getHeroWorldDirection())
        {
            case HeroWorldDirection.Forward:
                transform.position = new Vector3(position.x, 0.0f, PlayerSession.getInstance().heroController.gameObject.transform.position.z);
                break;
            case HeroWorldDirection.Right:
                transform.position = new Vector3(PlayerSession.getInstance().heroController.gameObject.transform.position.x, 0.0f, position.z);
                break;
            case HeroWorldDirection.Back:
                transform.position = new Vector3(position.x, 0.0f, PlayerSession.getInstance().heroController.gameObject.transform.position.z);
                break;
            case HeroWorldDirection.Left:
                transform.position = new Vector3(PlayerSession.getInstance().heroController.gameObject.transform.position.x, 0.0f, position.z);
                break;
        }


        isMove = true;
    }

    void LateUpdate()
    {
        // In LateUpdate this reads the hero's position after the hero has moved this frame, so the
        // boss keeps pace. The coordinate across the track and y stay as setBossPosition left
        // them.
        if(isMove)
        {
            switch (PlayerSession.getInstance().heroMoveController.getHeroWorldDirection())
            {
                case HeroWorldDirection.Forward:
                    transform.position = new Vector3(transform.position.x, transform.position.y, PlayerSession.getInstance().heroController.gameObject.transform.position.z);
                    break;
                case HeroWorldDirection.Right:
                    transform.position = new Vector3(PlayerSession.getInstance().heroController.gameObject.transform.position.x, transform.position.y,transform.position.z );
                    break;
                case HeroWorldDirection.Back:
                    transform.position = new Vector3(transform.position.x, transform.position.y,PlayerSession.getInstance().heroController.gameObject.transform.position.z );
                    break;
                case HeroWorldDirection.Left:
                    transform.position = new Vector3(PlayerSession.getInstance().heroController.gameObject.transform.position.x, transform.position.y, transform.position.z);
                    break;

            }
            }
    }

    public void BossWarFinish()
    {
        isMove = false;
    }

}
