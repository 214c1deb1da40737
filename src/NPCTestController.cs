/*
 * Moves an animated NPC in a straight line at a fixed ground speed. Awake caches the transform and
 * animator hashes. Each OnEnable re-enables the CharacterController, fixes the direction from the
 * current facing and starts the run animation, and OnDisable clears isStartMove. Update moves the
 * NPC every frame until StopRun or game over.
 */
using UnityEngine;

public class NPCTestController : ItemSpawn

{

    public static float ANIMATORSPEED = 1.0f;


    private Vector3 movement;
    public Animator heroAnimator;

    private Transform _thisTransform;

    private float animatorSpeed = ANIMATORSPEED;

    private CharacterController npcCharacterController;

    public TextMesh NpcName;

    public bool isStartMove;

    private int isIdle;


    public int moveSpeed = 2;
    private int isRunAnimator;

    public MoveDirectionType moveDirectionType;
    private Vector3 moveDirection = Vector3.zero;

    void Awake()
    {
        _thisTransform = transform;
        // Hashing in Awake makes the ids ready before OnEnable uses them.
        isIdle = Animator.StringToHash("isIdle");
        isRunAnimator = Animator.StringToHash("isRun");

    }

    void OnEnable()
    {
        InitParameter();
        MoveStart();
        AnimatorStart();
    }

    private void InitNPCName()
    {
        int tileCount = PlayerSession.getInstance().MapTileCount;
        NPCNameModel model = ConfigContext.GetInstance().GetNPCNameByTileCount(tileCount);
        if (NpcName != null)
        {
            NpcName.text = model.getNpcName();
        }
    }

    void OnDisable()
    {
        StopRun();
    }

    private void InitParameter()
    {
        if (npcCharacterController == null)
        {
            npcCharacterController = GetComponent<CharacterController>();
        }
        npcCharacterController.enabled = true;
        // The direction is captured at enable time, so turning the object later does not steer it.
        // Any other MoveDirectionType keeps the previous direction.
        switch (moveDirectionType)
        {
            case MoveDirectionType.Forward:
                moveDirection = _thisTransform.forward;
                break;
            case MoveDirectionType.Back:
                moveDirection = _thisTransform.forward * -1;
                break;
            default:
                break;
        }
        animatorSpeed = ANIMATORSPEED;
    }

    public void MoveStart()
    {

        isStartMove = true;
    }

    private void AnimatorStart()
    {
        heroAnimator.speed = animatorSpeed;
        heroAnimator.SetBool(isRunAnimator, true);
    }

    // Update is called once per frame
    void Update()
    {
        if (isStartMove && GamePlay.main.gameStatus!= GameStatusEnum.GameOver)
        {
            MovePosition();
        }
    }

    private void MovePosition()
    {
        movement = moveDirection * moveSpeed;
        movement *= Time.deltaTime;
        // The 0.2 drop is added after deltaTime scaling, so it applies per frame: at 60 fps that
        // is 12 units per second downward. By contrast, moveSpeed 2 with a 0.02 s frame moves the
        // NPC 0.04 forward.
        movement += new Vector3(0, -0.2f, 0);
        npcCharacterController.Move(movement);
    }

    public void StopRun()
    {
        isStartMove = false;
    }
    public void HeroIdle()
    {
        heroAnimator.SetBool(isIdle, false);
    }
}
