/*
 * An obstacle that rolls toward the hero once activated. ActiveMethod picks a direction opposite
 * the hero's heading, and Update rolls and slides the bucket through its rigidbody each frame.
 * Touching the hero plays a sound, hides the spawn the bucket belongs to and deals 1 damage.
 * OnEnable puts the bucket back at rest, and OnDisable returns it to its saved local spot.
 */
using UnityEngine;

public class Bucket : DynamicObstruct
{
    //物理  
    private Rigidbody _rigidbody;
    private Transform mTransform;

    Vector3 myLocalPosition = Vector3.zero;
    /// <summary>
    /// True until a home position is saved, either by Start or by the first OnDisable.
    /// </summary>
    bool flag = true;

    // 绕坐标轴翻滚的速度
    public Vector3 eulerAngleVelocity = new Vector3(-10f, 0f, 0f);
    public int rollSpeed = 3;
    //初始速度向量  
    private Vector3 _initialDirection;

    private bool isMove = false;

    public ItemSpawn parentObject;
    //初始化  
    void Start()
    {
        _rigidbody = rigidbody;
        mTransform = transform;

        myLocalPosition = mTransform.localPosition;
        flag = false;

        _initialDirection = Vector3.back;
    }

    void OnEnable()
    {
        rigidbody.Sleep();

        isActive = false;
        isMove = false;
    }

    void OnDisable()
    {

        // If Start has not yet saved a home, the current local position is taken as home on the
        // first disable; every disable snaps back to that spot with no rotation.
        if (flag)
        {
            myLocalPosition = transform.localPosition;
            flag = false;
        }

        transform.localPosition = myLocalPosition;
        transform.localRotation = Quaternion.identity;

        isMove = false;
    }

    public override void ActiveMethod()
    {
        // Rolling starts only while the body's speed is under 25; otherwise the call does nothing.
        if (_rigidbody.velocity.magnitude < 25)
        {
            isMove = true;
            // The direction reverses the hero's heading so the bucket comes at the hero: Forward
            // gives back, Right gives left.
            switch (PlayerSession.getInstance().heroMoveController.getHeroWorldDirection())
            {
                case HeroWorldDirection.Forward:
                    _initialDirection = Vector3.back;
                    break;
                case HeroWorldDirection.Right:
                    _initialDirection = Vector3.left;
                    break;
                case HeroWorldDirection.Back:
                    _initialDirection = Vector3.forward;
                    break;
                case HeroWorldDirection.Left:
                    _initialDirection = Vector3.right;

                    break;
               

                default:
                    break;
            }
            
        }
    }


    void Update()
    {
        if (isMove) {
            
            // Both steps scale by Time.deltaTime, so eulerAngleVelocity is in degrees per second
            // and rollSpeed in units per second; at rollSpeed 3 and 60 fps the bucket moves 0.05
            // units a frame.
            Quaternion deltaRotation = Quaternion.Euler(eulerAngleVelocity * Time.deltaTime);
            _rigidbody.MoveRotation(rigidbody.rotation * deltaRotation);
            _rigidbody.MovePosition(rigidbody.position + rollSpeed * _initialDirection * Time.deltaTime);
        }

    }

    //处理碰撞事件  
    private void OnCollisionEnter(Collision other)
    {
        //碰到玩家  
        if (other.gameObject.CompareTag(GameTagEnum.HERO.ToString()))
        {
            MusicManager.GetInstance().PlayObstructs();
            parentObject.setMyActive(false);
            PlayerSession.getInstance().heroController.OnHeroWithHurt(1);

        }
    }
}
