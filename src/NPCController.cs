/*
 * Runs an animated NPC whose name label comes from the config entry for the session's current
 * MapTileCount. Start caches the animator parameter hashes, fills the label, finds the
 * CharacterController and Animator if they are unassigned, and switches the animator to running.
 * Each OnEnable refreshes the label and restarts the run, and OnDisable stops it. Update calls the
 * per-frame move step only while isStartMove is set.
 */
using UnityEngine;

public class NPCController : MonoBehaviour
{

    public static float ANIMATORSPEED = 1.0f;
    public static float MOVESPEED = 4.0f;
    public Vector3 moveDirection = Vector3.zero;
    private Vector3 movement;
    private Vector3 targetPosition;
    private Vector3 targetDirection;
    public Animator heroAnimator;

    private Transform _thisTransform;

    private float animatorSpeed = ANIMATORSPEED;

    private float gravity = 45.0f;
    private float verticalSpeed = 0.0f;

    public CharacterController heroCharacterController;


    public TextMesh NpcName;

    private bool isStartMove;

    public float rotationInterval = 4;

    private float moveSpeed = MOVESPEED;

    private float maxVerticlVelocity = 10f;
    private int isIdle;

    private int isRunAnimator;


    void Awake()
    {
        _thisTransform = transform;
    }
    // Use this for initialization
    void Start()
    {
        InitParameter();
        // Parameter names are hashed once here and reused by every SetBool call.
        isIdle = Animator.StringToHash("isIdle");
        isRunAnimator = Animator.StringToHash("isRun");

        int tileCount = PlayerSession.getInstance().MapTileCount;

        NPCNameModel model = ConfigContext.GetInstance().GetNPCNameByTileCount(tileCount);
        NpcName.text = model.getNpcName();

        InitHeroController();

        MoveStart();
    }

    void OnEnable()
    {
        int tileCount = PlayerSession.getInstance().MapTileCount;

        NPCNameModel model = ConfigContext.GetInstance().GetNPCNameByTileCount(tileCount);
        NpcName.text = model.getNpcName();

        MoveStart();
    }

    void OnDisable()
    {
        StopRun();
    }


    private void InitParameter()
    {
        isStartMove = false;
        moveSpeed = MOVESPEED;
        animatorSpeed = ANIMATORSPEED;

    }

    public void InitHeroController()
    {
        if (heroCharacterController == null)
        {
            heroCharacterController = GetComponent<CharacterController>();
        }
        if (heroAnimator == null)
        {
            heroAnimator = GetComponentInChildren<Animator>();
        }
        // Gives animator layer 1 full weight, which needs the controller to have at least two
        // layers.
        heroAnimator.SetLayerWeight(1, 1);
    }


    public void MoveStart()
    {
        heroAnimator.speed = animatorSpeed;
        heroAnimator.SetBool(isIdle, false);
        heroAnimator.SetBool(isRunAnimator, true);
        // The target direction is forward flattened onto the ground plane and normalised, so a
        // forward of (0, 0.6, 0.8) becomes (0, 0, 1).
        targetDirection = _thisTransform.forward;
        targetDirection.y = 0f;
        targetDirection = targetDirection.normalized;
        moveDirection = _thisTransform.forward;
        isStartMove = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (isStartMove)
        {
            MovePosition();
        }
    }

    private void MovePosition()
    {
    }

    private void SmoothMovement()
    {
        moveDirection = Vector3.Lerp(moveDirection, targetDirection, Time.deltaTime * rotationInterval);
        moveDirection = moveDirection.normalized;
        if (verticalSpeed > -maxVerticlVelocity)
        {
            verticalSpeed -= gravity * Time.deltaTime;
        }
        if (moveSpeed != 0f)
        {
            movement = moveDirection * moveSpeed;
            movement += new Vector3(0, verticalSpeed, 0);
            movement *= Time.deltaTime;
            heroCharacterController.Move(movement);
        }

        _thisTransform.rotation = Quaternion.LookRotation(moveDirection);
    }

    /// <summary>
    /// Stops movement and raises isIdle. HeroIdle lowers it again 0.2 s later, while isRun is left
    /// true.
    /// </summary>
    private void StopRun()
    {
        isStartMove = false;
        heroAnimator.SetBool(isIdle, true);
        // Invoke finds HeroIdle by name, so the string and the method name must stay in step.
        Invoke("HeroIdle",0.2f);
    }
    public void HeroIdle()
    {
        heroAnimator.SetBool(isIdle, false);
    }
}
