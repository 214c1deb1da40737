/*
 * Moves an object in a straight line toward a world-space targetPoint while isMove is set, and
 * spins heroObject by rotationHero degrees per second on the way. Each Update turns the object to
 * face the target and steps it forward at speed units per second. Once it is within
 * conditionValue, it clears isMove and deactivates itself, and then MoveSelect applies the move
 * type. OnEnable clears isMove and resets the child rotation and the trigger offset, so a
 * re-enabled mover waits until isMove is set again.
 */
using UnityEngine;

public class MoveTest : MonoBehaviour
{
    public Vector3 targetPoint;
    public float conditionValue;
    public float speed;
    public bool isMove;
    public Transform OXTrigger;
    public Transform heroObject;
    public Vector3 rotationHero;
    Vector3 startPoint;
    public MoveType moveType;
    Vector3 tempPoint;
    Vector3 endPoint;
    bool flag = true;

    void Awake()
    {

        startPoint = transform.position;
        // endPoint keeps the inspector target so that pingpong can switch back to it after
        // targetPoint has been overwritten.
        endPoint = targetPoint;
    }

    void Update()
    {
        Move();
    }

    void OnEnable()
    {
        isMove = false;
        heroObject.localRotation = Quaternion.identity;
        if (OXTrigger != null)
        {
            OXTrigger.localPosition = Vector3.zero;
        }
    }

    public void Move()
    {
        if (isMove)
        {
            heroObject.Rotate(rotationHero * Time.deltaTime);
            Vector3 targetDir = targetPoint - transform.position;
            Quaternion rotation = Quaternion.LookRotation(targetDir);
            transform.rotation = rotation;

            if (Vector3.Distance(transform.position, targetPoint) > conditionValue)
            {
                // Translate works in local space, so forward here is the facing that LookRotation
                // just set.
                transform.Translate(Vector3.forward * speed * Time.deltaTime);
            }
            else
            {
                Debug.Log("come on baby");

                isMove = false;
                gameObject.SetActive(false);
            }

            MoveSelect();
        }
    }

    private void MoveSelect()
    {
        switch (moveType)
        {
            case MoveType.once:

                break;

            case MoveType.loop:

                if (Vector3.Distance(transform.position, targetPoint) < conditionValue)
                {
                    transform.position = startPoint;
                }

                break;

            case MoveType.pingpong:

                if (Vector3.Distance(transform.position, targetPoint) < conditionValue)
                {
                    // flag alternates the legs: the first arrival sends the object back to
                    // startPoint, the next one to endPoint, and so on.
                    if (flag)
                    {
                        targetPoint = startPoint;
                        flag = false;
                    }
                    else
                    {
                        targetPoint = endPoint;
                        flag = true;
                    }

                }

                break;

            default:
                break;
        }
    }

}
