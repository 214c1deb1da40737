/*
 * Moves an animated creature in a straight line, started and stopped through the DynamicController
 * overrides rather than Unity's enable events. StartRun fetches the CharacterController again,
 * enables it, fixes the direction from the current facing and starts the run animation if an
 * Animator is assigned. MyOnDisable clears isStartMove, and Update moves the creature every frame
 * until then or game over.
 */
using UnityEngine;

public class OxController : DynamicController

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
        isIdle = Animator.StringToHash("isIdle");
        isRunAnimator = Animator.StringToHash("isRun");

    }

    public override void MyStart()
    {
        base.MyStart();
    }

    public override void StartRun()
    {
        base.StartRun();
        InitParameter();
        MoveStart();
        // The Animator is optional here; without one the object still moves.
        if (heroAnimator != null)
        {
            AnimatorStart();
        }
    }

    public override void MyOnDisable()
    {
        base.MyOnDisable();
        StopRun();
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

    private void InitParameter()
    {
        // Looked up again on every StartRun, so a CharacterController must sit on the same object.
        npcCharacterController = GetComponent<CharacterController>();
        npcCharacterController.enabled = true;
        // The direction is fixed from the facing at StartRun time. Any other MoveDirectionType
        // keeps the previous direction.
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
        // The fixed 0.2 drop per frame is not scaled by deltaTime: at 30 fps it amounts to 6 units
        // per second downward.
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
