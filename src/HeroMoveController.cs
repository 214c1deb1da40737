/// <summary>
/// Moves the runner hero each frame through a Unity CharacterController and handles its lane
/// changes, jumps, slides, turns and death or victory sequences. Start launches two endless
/// coroutines. One casts a ray ahead for fly obstructs. The other, while isStartMove is set, calls
/// SmoothMovement, which steers moveDirection toward targetDirection, applies gravity to
/// verticalSpeed and adds horMovement, then watches for landing to reset the jump flags and raise
/// OnLanding. Input methods change verticalSpeed, the lane state and the hero status, guarded by
/// the shared canJump, isDown and turn-lock flags, and impact methods tween the hero node and end
/// in displayPanel. InitHeroController must run before MoveStart and before the ray first hits,
/// because both use heroAnimator.
/// </summary>
public class HeroMoveController : UnityEngine.MonoBehaviour {
    /// <summary>
    /// Gates all per-frame movement in RunCoroutine; MoveStart, ResetMove and OnHeroRelive set it,
    /// while StopMove, InitParameter and RestartGamePlay clear it.
    /// </summary>
    public bool isStartMove;
    /// <summary>
    /// Filled by InitHeroController; SmoothMovement, the landing checks and every grounded test
    /// read it.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.CharacterController heroCharacterController;
    [UnityEngine.HideInInspector]
    public UnityEngine.Vector3 moveDirection = UnityEngine.Vector3.zero;
    /// <summary>
    /// playJump requires it; a jump and StopVerticalMove clear it, and landing or OpenVerticalMove
    /// restore it.
    /// </summary>
    private bool canJump = true;
    /// <summary>
    /// Marks an airborne jump so RunCoroutine can detect the landing; playJump and
    /// setJumpBoardStauts(true) set it.
    /// </summary>
    private bool isJump;
    /// <summary>
    /// While set, playDown will not start a grounded slide; wing jumps, airborne slams and
    /// StopVerticalMove set it, and PlayDownOver or OpenVerticalMove clear it.
    /// </summary>
    private bool isDown;
    private HeroInfo heroAnimator;
    public UnityEngine.Transform heroNode;
    /// <summary>
    /// Lerp rate for turning: at 0.02 s per frame each step covers 4 × 0.02 = 8% of the gap to
    /// targetDirection.
    /// </summary>
    public float rotationInterval = 4f;
    /// <summary>
    /// Vertical velocity in units per second, combined into the Move vector and lowered by gravity
    /// each frame.
    /// </summary>
    private float verticalSpeed;
    /// <summary>
    /// Sideways speed that MoveLeftAndRight writes into horMovement.
    /// </summary>
    private float titleMobileSpeed = 12f;
    private float gravity = 35f;
    /// <summary>
    /// With gravity 35 the takeoff speed is sqrt(2 × 2.2 × 35) ≈ 12.41, which rises exactly this
    /// height.
    /// </summary>
    private float jumpHeight = 2.2f;
    /// <summary>
    /// Gravity is applied only while verticalSpeed &gt; -10, so a normal fall stops accelerating
    /// near -10; speeds set lower, such as -25 from playDown, are left unchanged.
    /// </summary>
    private float maxVerticlVelocity = 10f;
    /// <summary>
    /// Copied from the static value when the component is created; InitParameter and
    /// RestartGamePlay copy it again, so a changed MOVESPEED takes effect at those points.
    /// </summary>
    public float moveSpeed = MOVESPEED;
    public static float MOVESPEED = 12f;
    private float animatorSpeed = ANIMATORSPEED;
    public static float ANIMATORSPEED = 1f;
    private float horizontalDelta = 10f;
    /// <summary>
    /// Lane width: LeftRightMove targets world x of -1.65, 0 or 1.65, and the bound checks use
    /// targetPosition ± 1.65.
    /// </summary>
    private float moveOffset = 1.65f;
    private UnityEngine.Transform _thisTransform;
    /// <summary>
    /// Extra velocity in units per second, added in SmoothMovement before deltaTime scaling; zero
    /// when no sideways move is running.
    /// </summary>
    private UnityEngine.Vector3 horMovement;
    private UnityEngine.Vector3 targetDirection;
    private UnityEngine.Vector3 movement;
    /// <summary>
    /// Lane-center reference for the bound checks in turnLeft, turnRight and MoveLeftAndRight.
    /// </summary>
    private UnityEngine.Vector3 targetPosition;
    private bool isTurnLeft;
    private float turnLeftRoration;
    private bool isTurnRight;
    private float turnRightRoration;
    /// <summary>
    /// Current lane; LeftRightMove and updateHeroWorldDirection change it, and turning toward the
    /// lane the hero already occupies is refused.
    /// </summary>
    private HeroOnRoadPosition heroOnRoadPosition = HeroOnRoadPosition.Middle;
    private System.Collections.Generic.List<UnityEngine.Transform> arcFlags;
    private UnityEngine.Vector3 tmpPosition;
    private int flagsIndex;
    /// <summary>
    /// Which quarter-turn heading the hero faces; the arc finish methods advance it, and lane
    /// checks pick x or z from it.
    /// </summary>
    private HeroWorldDirection heroWorldDirection;
    /// <summary>
    /// When set, SmoothMovement holds verticalSpeed at zero each frame, so the hero keeps its
    /// height.
    /// </summary>
    [UnityEngine.HideInInspector]
    public bool isFeiXingQiSkill;
    /// <summary>
    /// Duration in seconds of the popFoxFrame slide.
    /// </summary>
    private float foxFram_TimeRound = 0.5f;
    private bool activeInput;
    private int iCount;
    /// <summary>
    /// Time elapsed inside popFoxFrame, kept in a field and reset to 0 when the slide ends.
    /// </summary>
    private float m_TimeCount;
    public bool isDisplayPanel;
    /// <summary>
    /// Duration in seconds of a LeftRightMove lane change.
    /// </summary>
    private float leftRightMoveDeltaTime = 0.3f;
    private float spentTime = 1f;
    /// <summary>
    /// Set by MoveLeftAndRight when the hero reaches a lane boundary and is snapped onto it; it
    /// ends that loop.
    /// </summary>
    private bool condition;
    private float time;
    /// <summary>
    /// isLeft, isMiddle and isRight hold the lane reached by MoveLeftAndRight until
    /// updateHeroWorldDirection applies and clears them.
    /// </summary>
    private bool isLeft;
    private bool isMiddle;
    private bool isRight;
    private float sign;
    private float x;
    private float timeLength;
    private float x2;
    private float wantedRotationAngle2;
    private float currentRotationAngle2;
    private UnityEngine.Quaternion currentRotation2 = UnityEngine.Quaternion.identity;
    private bool isActionFlyObstructs;
    public UnityEngine.Transform runRaycastPoint;
    public DirectionInput directInput;
    /// <summary>
    /// Set when grounded above y 0.5, cleared when grounded on the bus.
    /// </summary>
    private bool isUpSlopeing;
    /// <summary>
    /// Set when a jump starts on the bus; RunCoroutine clears it and moves the camera back to
    /// ground view once y drops below 2.65.
    /// </summary>
    private bool isBusJump;
    public event HeroMoveController.OnLandingDelegate OnLanding;
    public event HeroMoveController.MoveCameraDelegate MoveCamera;
    public event HeroMoveController.HeroMoveDelegate heroMove;
    private HeroModel model;
    public delegate void HeroMoveDelegate(SwipeDir swipe, HeroOnRoadPosition heroOnRoadPosition);
    public delegate void MoveCameraDelegate(RunPositions runPosition);
    public delegate void OnLandingDelegate(UnityEngine.Transform characterTransform);
    public UnityEngine.GameObject smokePrefab;
    private void Awake() {
        // Caches the transform and registers this instance in the session, where other code and
        // this class's own coroutines reach it.
        _thisTransform = base.transform;
        PlayerSession.getInstance().heroMoveController = this;
    }
    private void Start() {
        // Flags are reset before either coroutine starts, so the first frame sees isStartMove
        // false and the Middle lane.
        InitParameter();
        StartFlyObstructs();
        base.StartCoroutine(RunCoroutine());
    }
    private void InitParameter() {
        isStartMove = false;
        moveSpeed = MOVESPEED;
        animatorSpeed = ANIMATORSPEED;
        isTurnRight = false;
        isTurnLeft = false;
        condition = false;
        canJump = true;
        heroOnRoadPosition = HeroOnRoadPosition.Middle;
        heroWorldDirection = HeroWorldDirection.Forward;
        // The selected hero's config entry; PlayBackVoice takes its audio id from it.
        model = ConfigContext.GetInstance().GetHeroByID(PlayerSession.getInstance().selectHeroId);
        // Tries a voice line every 10 s, the first after 10 s; PlayBackVoice decides whether it
        // actually plays.
        base.InvokeRepeating("PlayBackVoice", 10f, 10f);
    }
    public void InitHeroController() {
        // Must run before MoveStart, RunCoroutine's movement and any ray hit, since those
        // dereference the controller and heroAnimator.
        heroCharacterController = base.GetComponent<UnityEngine.CharacterController>();
        heroAnimator = base.GetComponentInChildren<HeroInfo>();
        GamePlay.main.PlayHeroRun();
    }
    public HeroOnRoadPosition getHeroOnRoadPosition() {
        return heroOnRoadPosition;
    }
    public HeroInfo GetHeroAnimator() {
        return heroAnimator;
    }
    public void MoveStart() {
        heroAnimator.Run();
        // Flattening the forward vector to a horizontal unit vector keeps the steering lerp from
        // tilting the run up or down.
        targetDirection = _thisTransform.forward;
        targetDirection.y = 0f;
        targetDirection = targetDirection.normalized;
        // Starting moveDirection equal to the target direction avoids an initial turning lerp.
        moveDirection = _thisTransform.forward;
        isStartMove = true;
        // Runs the trail check 0.2 s after the run starts.
        base.Invoke("InspectorAnimator", 0.2f);
    }
    private void InspectorAnimator() {
        heroAnimator.InspectorTrailerByHTLAnimator();
    }
    public void StartFlyObstructs() {
        isActionFlyObstructs = true;
        base.StartCoroutine(RaycastInspector());
    }
    private System.Collections.IEnumerator RaycastInspector() {
        int layer = UnityEngine.LayerMask.NameToLayer("FlyObstructs");
        // Bit mask with only the named layer set, so the ray ignores every other layer.
        int layerMask = 1 << layer;
        // The offset and the ray direction are world-space values, not rotated with the hero: 0.5
        // up and 1.5 along world +z, cast along world forward.
        UnityEngine.Vector3 offsetPoint = new UnityEngine.Vector3(0f, 0.5f, 1.5f);
        while (isActionFlyObstructs) {
            UnityEngine.RaycastHit hitInfo;
            // Looks up to 3 units ahead each frame.
            if (UnityEngine.Physics.Raycast(base.transform.position + offsetPoint, UnityEngine.Vector3.forward, out hitInfo, 3f, layerMask)) {
                // The hero reacts to a hit when a shield, paper airplane or woNiu skill is active,
                // or when the hit object is tagged Rabbit.
                if (GetSkillStute() || hitInfo.transform.gameObject.CompareTag(GameTagEnum.Rabbit.ToString())) {
                    heroAnimator.ColliderObject();
                }
            }
            // One ray per frame; the loop continues for as long as isActionFlyObstructs stays
            // true.
            yield return null;
        }
    }
    private System.Collections.IEnumerator RunCoroutine() {
        // Runs once per frame for the life of the component; the whole body is skipped while
        // isStartMove is false.
        while (true) {
            if (isStartMove) {
                // Movement and the slope and bus checks run only in RUN or DOWN status; in any
                // other status the hero holds still, but the jump landing check below still runs.
                if (GamePlay.main.getHeroStarus() == HeroStatus.RUN || GamePlay.main.getHeroStarus() == HeroStatus.DOWN) {
                    SmoothMovement();
                    if (heroCharacterController.isGrounded) {
                        // Being grounded above y 0.5 counts as standing on a raised surface, and
                        // OnLanding is raised on every such grounded frame.
                        if (_thisTransform.position.y > 0.5f) {
                            isUpSlopeing = true;
                            NotifyOnLanding();
                        }
                        // On the bus, OnLanding is raised on each grounded frame as well.
                        if (PlayerSession.getInstance().heroController.currentRunPosition == RunPositions.bus) {
                            isUpSlopeing = false;
                            NotifyOnLanding();
                        }
                    }
                    if (isBusJump) {
                        if (_thisTransform.position.y < 2.65f) {
                            isBusJump = false;
                            NotifyMoveCamera(RunPositions.ground);
                        }
                    }
                }
                // SmoothMovement has already moved the hero upward this frame with the new jump
                // speed, so in RUN or DOWN status isGrounded is false on the frame a jump starts
                // and the landing is not detected early.
                if (isJump && heroCharacterController.isGrounded) {
                    NotifyOnLanding();
                    // A wing jump ends on landing: the skill is cleared, the camera point is reset
                    // and jump and slide input are reopened.
                    if (PlayerSession.getInstance().heroController.wingSkillStatus == SkillStatus.SkillActive) {
                        PlayerSession.getInstance().heroController.wingSkillStatus = SkillStatus.None;
                        CameraController.Instance.cameraPoint.CameraPointWork();
                        OpenVerticalMove();
                    }
                    // Random.Range with int arguments excludes the upper bound, so 0..7 gives a
                    // 4-in-8 chance; then 0..9 splits it evenly, giving each animation a 1-in-4
                    // chance per landing.
                    int randomBackHeader = UnityEngine.Random.Range(0, 8);
                    if (randomBackHeader >= 4) {
                        int r = UnityEngine.Random.Range(0, 10);
                        if (r >= 5) {
                            backHeaderBegin();
                        } else {
                            backHeaderEyeBegin();
                        }
                    }
                    // Clearing isJump stops this landing branch from repeating on the next
                    // grounded frame.
                    isJump = false;
                    canJump = true;
                    heroAnimator.JumpOver();
                }
            }
            yield return null;
        }
    }
    private void NotifyHeroMove(SwipeDir swipe, HeroOnRoadPosition heroOnRoadPosition_) {
        // Checks for null because an event with no subscribers is null.
        if (heroMove != null) {
            heroMove(swipe, heroOnRoadPosition_);
        }
    }
    private void NotifyOnLanding() {
        if (OnLanding != null) {
            OnLanding(base.transform);
        }
    }
    public void NotifyMoveCamera(RunPositions runPosition) {
        if (MoveCamera != null) {
            MoveCamera(runPosition);
        }
    }
    /// <summary>
    /// activeInput is set and cleared in the same call, so directInput survives a call only when a
    /// key went down that frame; otherwise it is reset to Null and a log line is written.
    /// </summary>
    private void KeyInput() {
        if (UnityEngine.Input.anyKeyDown) {
            activeInput = true;
        }
        if (activeInput) {
            activeInput = false;
        } else {
            UnityEngine.Debug.Log("ActiveInput = false");
            directInput = DirectionInput.Null;
        }
    }
    /// <summary>
    /// Returns true if any one of the shield, paper airplane or woNiu skills is active.
    /// </summary>
    private bool GetSkillStute() {
        if (PlayerSession.getInstance().heroController.shieldSkillStatus == SkillStatus.SkillActive || PlayerSession.getInstance().heroController.paperAirplaneSkillStatus == SkillStatus.SkillActive || PlayerSession.getInstance().heroController.woNiuStatus == SkillStatus.SkillActive) {
            return true;
        }
        return false;
    }
    public bool GetIsStartMove() {
        return isStartMove;
    }
    /// <summary>
    /// Resets speed, turn locks and jump state and also clears isDown and the animator, but leaves
    /// the lane and world heading as they are.
    /// </summary>
    public void RestartGamePlay() {
        isStartMove = false;
        moveSpeed = MOVESPEED;
        animatorSpeed = ANIMATORSPEED;
        isTurnRight = false;
        isTurnLeft = false;
        condition = false;
        canJump = true;
        isDown = false;
        heroAnimator.ResetAnimator();
    }
    /// <summary>
    /// Unity also calls a method named Reset in the editor when the component is reset or first
    /// added.
    /// </summary>
    public void Reset() {
        heroAnimator.ResetDeadDownLoop();
    }
    public void StopMove() {
        isStartMove = false;
    }
    public void ResetMove() {
        isStartMove = true;
    }
    private void InitTargetPosition(UnityEngine.Vector3 position) {
        targetPosition = position;
    }
    public UnityEngine.Vector3 getTragetPosition() {
        return targetPosition;
    }
    /// <summary>
    /// Keeps the stored speed and the live Animator speed in step.
    /// </summary>
    public void setAnimatorSpeed(float speed) {
        animatorSpeed = speed;
        heroAnimator.GetHeroAnimator().speed = speed;
    }
    public void setMoveSpeed(float speed_) {
        // The config entry with ID 73005 supplies the popup title and the threshold Num.
        TiaoZiModel tiaoZiModel = ConfigContext.GetInstance().GetTiaoZiByID(73005);
        // The popup fires only on an increase larger than |Num|, and never on the first such
        // increase because iCount starts at 0; with Num 2, going from 12 to 15 (a gain of 3) only
        // arms the counter, and a later gain of that size shows the popup.
        if (speed_ - moveSpeed > UnityEngine.Mathf.Abs(tiaoZiModel.Num)) {
            if (iCount != 0) {
                TiaoZi.GetInstance().PlayAnimator(TiaoZiType.speed, tiaoZiModel.Title, tiaoZiModel.Num);
            }
            iCount = 1;
        }
        moveSpeed = speed_;
        // The session copy is what AddSmoke compares against 15.
        PlayerSession.getInstance().HeroMoveSpeed = moveSpeed;
    }
    public float getMoveSpeed() {
        return moveSpeed;
    }
    public HeroWorldDirection getHeroWorldDirection() {
        return heroWorldDirection;
    }
    public void setHeroGravity(float _gravity) {
        gravity = _gravity;
    }
    public void setVerticalSpeed(float speed) {
        verticalSpeed = speed;
    }
    public UnityEngine.Vector3 getHeroLocalPosition() {
        return base.transform.localPosition;
    }
    private void backHeaderBegin() {
        heroAnimator.backHeaderBegin();
    }
    private void backHeaderEyeBegin() {
        heroAnimator.backHeaderEyeBegin();
    }
    private void PlayBackVoice() {
        // A voice plays only in a normal game with the hero alive and the game not paused.
        if (PlayerSession.getInstance().heroController.gameType == GameTypeEnum.Normal && PlayerSession.getInstance().heroController.heroLiveStatus == HeroLiveStatus.Live && GamePlay.main.gameStatus != GameStatusEnum.Pause) {
            int r = UnityEngine.Random.Range(0, 100);
            // Range 0..99 with <= 65 passes 66 of 100 values, so about a 66% chance every 10 s.
            if (r <= 65) {
                UnityEngine.AudioClip ac = GameAssetPool.GetInstance().GetAudioClip(model.getHiAudioId());
                MusicManager.GetInstance().PlayMyAudioAtPoint(ac);
            }
        }
    }
    private void SmoothMovement() {
        // Lerping between unit vectors shortens the result, so it is normalized to keep the
        // forward speed at exactly moveSpeed.
        moveDirection = UnityEngine.Vector3.Lerp(moveDirection, targetDirection, UnityEngine.Time.deltaTime * rotationInterval);
        moveDirection = moveDirection.normalized;
        if (isFeiXingQiSkill) {
            verticalSpeed = 0f;
        } else if (verticalSpeed > -maxVerticlVelocity) {
            verticalSpeed -= gravity * UnityEngine.Time.deltaTime;
        }
        // With zero speed Move is not called at all, so the hero neither falls nor updates
        // isGrounded until speed returns.
        if (moveSpeed != 0f) {
            // Velocity is built in units per second and scaled once: forward 12 with vertical -5
            // at 0.02 s gives a step of 0.24 forward and 0.1 down.
            movement = moveDirection * moveSpeed + new UnityEngine.Vector3(0f, verticalSpeed, 0f);
            movement += horMovement;
            movement *= UnityEngine.Time.deltaTime;
            heroCharacterController.Move(movement);
        }
        UnityEngine.Vector3 p = _thisTransform.position;
        // Anything that ends below ground level is put back at y 0.03.
        if (p.y < 0f) {
            p.y = 0.03f;
            _thisTransform.position = p;
        }
    }
    /// <summary>
    /// Aims the hero at the first flag of the list and locks turning, jumping and slides; an empty
    /// list makes the index access throw.
    /// </summary>
    private void IntoArcMap(System.Collections.Generic.List<UnityEngine.Transform> flags) {
        arcFlags = flags;
        flagsIndex = 0;
        tmpPosition = arcFlags[flagsIndex].position - _thisTransform.position;
        _thisTransform.rotation = UnityEngine.Quaternion.LookRotation(tmpPosition);
        targetDirection = _thisTransform.forward;
        CloseHeroAction();
    }
    public void RightArcFinish() {
        // Each right arc turns the heading a quarter turn clockwise and sets an absolute yaw:
        // Forward to Right is 90, and Left to Forward is 360, the same as 0.
        switch (heroWorldDirection) {
        case HeroWorldDirection.Forward: turnRightRoration = 90f; heroWorldDirection = HeroWorldDirection.Right; break;
        case HeroWorldDirection.Right: turnRightRoration = 180f; heroWorldDirection = HeroWorldDirection.Back; break;
        case HeroWorldDirection.Back: turnRightRoration = 270f; heroWorldDirection = HeroWorldDirection.Left; break;
        case HeroWorldDirection.Left: turnRightRoration = 360f; heroWorldDirection = HeroWorldDirection.Forward; break;
        }
        _thisTransform.rotation = UnityEngine.Quaternion.Euler(0f, turnRightRoration, 0f);
        // Clears any roll or tilt left on the model so it faces straight along the new heading.
        heroNode.localRotation = UnityEngine.Quaternion.identity;
        targetDirection = _thisTransform.forward;
        // Setting both directions to the snapped forward avoids a lerp lag after the turn.
        moveDirection = _thisTransform.forward;
        CameraController.Instance.cameraPoint.CameraPointWork();
        ResetMove();
    }
    public void LeftArcFinish() {
        // Left arcs use negative yaws; -90 faces the same way as the 270 used for Left after right
        // arcs, so the heading enum and the actual rotation stay consistent.
        switch (heroWorldDirection) {
        case HeroWorldDirection.Forward: turnLeftRoration = -90f; heroWorldDirection = HeroWorldDirection.Left; break;
        case HeroWorldDirection.Left: turnLeftRoration = -180f; heroWorldDirection = HeroWorldDirection.Back; break;
        case HeroWorldDirection.Back: turnLeftRoration = -270f; heroWorldDirection = HeroWorldDirection.Right; break;
        case HeroWorldDirection.Right: turnLeftRoration = -360f; heroWorldDirection = HeroWorldDirection.Forward; break;
        }
        _thisTransform.rotation = UnityEngine.Quaternion.Euler(0f, turnLeftRoration, 0f);
        heroNode.localRotation = UnityEngine.Quaternion.identity;
        targetDirection = _thisTransform.forward;
        moveDirection = _thisTransform.forward;
        CameraController.Instance.cameraPoint.CameraPointWork();
        ResetMove();
    }
    public void playImpactFlyAnimation() {
        // Lifts the hero node 2 up and 3 back in local space over 1.2 s; when the tween ends,
        // iTween calls displayPanel on this object.
        UnityEngine.Vector3 position = new UnityEngine.Vector3(PlayerSession.getInstance().heroController.heroNode.transform.localPosition.x, PlayerSession.getInstance().heroController.heroNode.transform.localPosition.y + 2f, PlayerSession.getInstance().heroController.heroNode.transform.localPosition.z - 3f);
        iTween.MoveTo(PlayerSession.getInstance().heroController.heroNode.gameObject, iTween.Hash("position", position, "time", 1.2f, "easetype", iTween.EaseType.easeOutCirc, "islocal", true, "oncompletetarget", base.gameObject, "oncomplete", "displayPanel"));
        heroAnimator.PlayImpactFlyAnimation();
    }
    public void playImpactBackAnimation() {
        UnityEngine.Vector3 position = new UnityEngine.Vector3(PlayerSession.getInstance().heroController.heroNode.transform.localPosition.x, PlayerSession.getInstance().heroController.heroNode.transform.localPosition.y, PlayerSession.getInstance().heroController.heroNode.transform.localPosition.z - 1f);
        // Pushes the node 1 back over 1 s, then shows the panel the same way.
        iTween.MoveTo(PlayerSession.getInstance().heroController.heroNode.gameObject, iTween.Hash("position", position, "time", 1f, "easetype", iTween.EaseType.easeOutCirc, "islocal", true, "oncompletetarget", base.gameObject, "oncomplete", "displayPanel"));
        heroAnimator.PlayImpactBackAnimation();
    }
    public void playVactoryAnimation() {
        // In the ChengYu activity with the collection unfinished, the hero stops and plays the
        // forward impact; otherwise speed eases down before the victory animation.
        if (ActivityController.GetInstance().type == ActivityTypeEnum.ChengYuShouJi && !PlayerSession.getInstance().GetChengYuCollectionStatue()) {
            PlayerSession.getInstance().heroMoveController.StopMove();
            playImpactForwardAnimation();
        } else {
            StartCoroutine("PlayVactoryCameraPosition");
        }
    }
    /// <summary>
    /// Scales speed linearly from its current value toward 0 over 1.5 s; because speeds only fall,
    /// setMoveSpeed never shows its popup here.
    /// </summary>
    private System.Collections.IEnumerator PlayVactoryCameraPosition() {
        float time = 0f;
        float spendTime = 1.5f;
        float speed = PlayerSession.getInstance().heroMoveController.moveSpeed;
        while (time < spendTime) {
            PlayerSession.getInstance().heroMoveController.setMoveSpeed(UnityEngine.Mathf.Lerp(speed, 0f, time / spendTime));
            time += UnityEngine.Time.deltaTime;
            yield return null;
        }
        // The last lerp step happens before time reaches 1.5, so StopMove is what actually halts
        // the run.
        PlayerSession.getInstance().heroMoveController.StopMove();
        heroAnimator.PlayVictoryAnimation();
    }
    public void playImpactForwardAnimation() {
        heroAnimator.PlayImpactForwardAnimation();
        // Started by name so it can also be stopped by name.
        StartCoroutine("popFoxFrame");
    }
    private System.Collections.IEnumerator popFoxFrame() {
        float i = 0.0f;
        // Slides the hero 4 units along world +z at y 0.03, writing the transform directly, and
        // sets verticalSpeed to zero first.
        UnityEngine.Vector3 foxFrame_StartPosition = gameObject.transform.position;
        UnityEngine.Vector3 foxFrame_EndPosition = foxFrame_StartPosition + new UnityEngine.Vector3(0.0f, 0.0f, 4.0f);
        foxFrame_EndPosition.y = 0.03f;
        verticalSpeed = 0f;
        while (i < foxFram_TimeRound) {
            i += UnityEngine.Time.deltaTime;
            // The fraction uses the elapsed time from before this frame is added, so the first
            // frame stays at the start position.
            float CalTime = m_TimeCount / foxFram_TimeRound;
            gameObject.transform.position = UnityEngine.Vector3.Lerp(foxFrame_StartPosition, foxFrame_EndPosition, CalTime);
            m_TimeCount += UnityEngine.Time.deltaTime;
            yield return null;
        }
        m_TimeCount = 0;
    }
    public void playImpactOfftheGround() {
        // Zero stays zero after TransformDirection and negation, so the vector ends as (0, -1, 0):
        // a 1-unit straight-down step.
        moveDirection = UnityEngine.Vector3.zero;
        moveDirection = transform.TransformDirection(moveDirection);
        moveDirection *= -1;
        moveDirection.y = -1;
        bool directionActive = true;
        // Runs inside one frame, stepping down 1 unit per Move until the controller reports
        // ground; moveDirection is left pointing down and SmoothMovement later lerps it back
        // toward targetDirection.
        while (directionActive) {
            if (heroCharacterController.isGrounded) {
                directionActive = false;
                break;
            }
            heroCharacterController.Move(moveDirection);
        }
    }
    public void playImpactOfftheGroundForVictory() {
        moveDirection = UnityEngine.Vector3.zero;
        moveDirection = transform.TransformDirection(moveDirection);
        moveDirection *= -1;
        moveDirection.y = -1;
        bool directionActive = true;
        while (directionActive) {
            if (heroCharacterController.isGrounded) {
                directionActive = false;
                break;
            }
            heroCharacterController.Move(moveDirection);
        }
        // In the ChengYu case with the collection unfinished nothing more happens; otherwise the
        // victory sequence starts 0.4 s later.
        if (ActivityController.GetInstance().type == ActivityTypeEnum.ChengYuShouJi && !PlayerSession.getInstance().GetChengYuCollectionStatue()) {
        } else {
            Invoke("playVactoryAnimation", 0.4f);
        }
    }
    public void playImpactFallDieAnimation() {
        heroAnimator.PlayImpactFallDieAnimation();
        // The fall animation plays for 0.8 s before FallAction drops the node.
        Invoke("FallAction", 0.8f);
    }
    private void FallAction() {
        // Drops the hero node 4 units in local space over 1 s, then calls displayPanel.
        UnityEngine.Vector3 position = new UnityEngine.Vector3(PlayerSession.getInstance().heroController.heroNode.transform.localPosition.x, PlayerSession.getInstance().heroController.heroNode.transform.localPosition.y - 4f, PlayerSession.getInstance().heroController.heroNode.transform.localPosition.z);
        iTween.MoveTo(PlayerSession.getInstance().heroController.heroNode.gameObject, iTween.Hash("position", position, "time", 1f, "easetype", iTween.EaseType.easeOutCirc, "islocal", true, "oncompletetarget", base.gameObject, "oncomplete", "displayPanel"));
    }
    public void displayPanel() {
        isDisplayPanel = true;
        // With NowActivityId 0 the revive flow is chosen, split by whether NowRiskLevelId is 0;
        // any other activity id goes to the activity death handler.
        if (PlayerSession.getInstance().NowActivityId == 0) {
            if (RiskLevelController.GetInstance().NowRiskLevelId == 0) {
                PopViewGamePlayControl.getInstance().ShowRevivePop();
            } else {
                PopViewGamePlayControl.getInstance().ShowOrCloseReliveRiskLevel(true);
            }
            PlayerSession.getInstance().IsShowUIPanel = false;
        } else {
            GamePlayPanelController.getInstance().OnActivityDie();
            PlayerSession.getInstance().IsShowUIPanel = false;
        }
    }
    /// <summary>
    /// On the board the hero counts as jumping, so RunCoroutine's landing branch ends the state,
    /// and jump and slide input stay blocked until it is turned off.
    /// </summary>
    public void setJumpBoardStauts(bool isActive) {
        if (isActive) {
            isJump = true;
            StopVerticalMove();
            heroAnimator.JumpRollBegin();
        } else {
            OpenVerticalMove();
            heroAnimator.JumpRollOverBegin();
        }
    }
    public void resetJumpBoardStauts() {
        setJumpBoardStauts(false);
    }
    public void CloseHeroAction() {
        // Turning is locked through the turn flags, while jumps and slides are blocked through
        // canJump and isDown.
        StopHorizontalMove(true);
        StopVerticalMove();
    }
    public void OpenHeroAction() {
        StopHorizontalMove(false);
        OpenVerticalMove();
    }
    /// <summary>
    /// Passing true locks both turn directions and false unlocks them.
    /// </summary>
    public void StopHorizontalMove(bool isActive) {
        if (isActive) {
            isTurnRight = true;
            isTurnLeft = true;
        } else {
            isTurnRight = false;
            isTurnLeft = false;
        }
    }
    /// <summary>
    /// Setting isDown also blocks grounded slides in playDown.
    /// </summary>
    public void StopVerticalMove() {
        canJump = false;
        isDown = true;
    }
    public void OpenVerticalMove() {
        canJump = true;
        isDown = false;
    }
    /// <summary>
    /// Lane state machine: from Left or Right any call returns to Middle whatever the sign, and
    /// from Middle the sign picks the side; middle with offset -1.65 goes to Left, target x -1.65.
    /// </summary>
    private System.Collections.IEnumerator LeftRightMove(float _moveOffset) {
        float t1 = 0f;
        // A zero offset counts as a move to the right.
        float sign = (_moveOffset <= 0f) ? (-1) : 1;
        switch (heroOnRoadPosition) {
        case HeroOnRoadPosition.Left:
            heroOnRoadPosition = HeroOnRoadPosition.Middle;
            _moveOffset = 0;
            break;
        case HeroOnRoadPosition.Middle:
            if (sign == -1) {
                heroOnRoadPosition = HeroOnRoadPosition.Left;
                _moveOffset = -moveOffset;
            } else if (sign == 1) {
                heroOnRoadPosition = HeroOnRoadPosition.Right;
                _moveOffset = moveOffset;
            }
            break;
        case HeroOnRoadPosition.Right:
            heroOnRoadPosition = HeroOnRoadPosition.Middle;
            _moveOffset = 0;
            break;
        }
        while (t1 < leftRightMoveDeltaTime) {
            // Writes world x straight to the transform, bypassing CharacterController collision,
            // and lerps from the current position by a growing fraction so the approach speeds up
            // toward the end of 0.3 s.
            _thisTransform.position = UnityEngine.Vector3.Lerp(_thisTransform.position, new UnityEngine.Vector3(_moveOffset, _thisTransform.position.y, _thisTransform.position.z), t1 / leftRightMoveDeltaTime);
            t1 += UnityEngine.Time.deltaTime;
            yield return null;
        }
    }
    /// <summary>
    /// Acts only while the game status is Start, turning is not locked and the hero is not already
    /// in the Left lane.
    /// </summary>
    public void turnLeft() {
        if (GamePlay.main.gameStatus != GameStatusEnum.Start) {
            return;
        }
        if (!isTurnLeft && heroOnRoadPosition != HeroOnRoadPosition.Left) {
            // Listeners get the lane as it was before the change.
            NotifyHeroMove(SwipeDir.Left, heroOnRoadPosition);
            heroAnimator.Left();
            // The swipe sound is skipped while the huaXiangJi, woNiu or wing skill is active.
            if (PlayerSession.getInstance().heroController.huaXiangJiStatus == SkillStatus.None && PlayerSession.getInstance().heroController.woNiuStatus == SkillStatus.None && PlayerSession.getInstance().heroController.wingSkillStatus == SkillStatus.None) {
                HeroModel heroModel = ConfigContext.GetInstance().GetHeroByID(PlayerSession.getInstance().selectHeroId);
                UnityEngine.AudioClip ac = GameAssetPool.GetInstance().GetAudioClip(heroModel.getJumpAudioId());
                MusicManager.GetInstance().PlayMyAudioAtPoint(ac);
            }
            if (getMoveSpeed() >= 22f) {
                horizontalDelta = 5f;
            }
            switch (heroWorldDirection) {
            case HeroWorldDirection.Forward:
                // Facing Forward, the lane coroutine restarts, stopping any lane change in
                // progress so the new one starts from the current position; in other headings only
                // directInput is recorded.
                if (_thisTransform.position.x > targetPosition.x - moveOffset) {
                    StopCoroutine("LeftRightMove");
                    StartCoroutine("LeftRightMove", -moveOffset);
                }
                break;
            case HeroWorldDirection.Right:
                if (_thisTransform.position.z < targetPosition.z + moveOffset) {
                    directInput = DirectionInput.Left;
                }
                break;
            case HeroWorldDirection.Back:
                if (_thisTransform.position.x < targetPosition.x + moveOffset) {
                    directInput = DirectionInput.Left;
                }
                break;
            case HeroWorldDirection.Left:
                if (_thisTransform.position.z > targetPosition.z - moveOffset) {
                    directInput = DirectionInput.Left;
                }
                break;
            }
        }
    }
    /// <summary>
    /// Mirror of turnLeft: it acts unless turning is locked or the hero is already in the Right
    /// lane.
    /// </summary>
    public void turnRight() {
        if (GamePlay.main.gameStatus != GameStatusEnum.Start) {
            return;
        }
        if (!isTurnRight && heroOnRoadPosition != HeroOnRoadPosition.Right) {
            NotifyHeroMove(SwipeDir.Right, heroOnRoadPosition);
            heroAnimator.Right();
            if (PlayerSession.getInstance().heroController.huaXiangJiStatus == SkillStatus.None && PlayerSession.getInstance().heroController.woNiuStatus == SkillStatus.None && PlayerSession.getInstance().heroController.wingSkillStatus == SkillStatus.None) {
                HeroModel heroModel = ConfigContext.GetInstance().GetHeroByID(PlayerSession.getInstance().selectHeroId);
                UnityEngine.AudioClip ac = GameAssetPool.GetInstance().GetAudioClip(heroModel.getJumpAudioId());
                MusicManager.GetInstance().PlayMyAudioAtPoint(ac);
            }
            if (getMoveSpeed() >= 22f) {
                horizontalDelta = 5f;
            }
            switch (heroWorldDirection) {
            case HeroWorldDirection.Forward:
                // Starts a move only while x is left of the right lane bound.
                if (_thisTransform.position.x < targetPosition.x + moveOffset) {
                    StopCoroutine("LeftRightMove");
                    StartCoroutine("LeftRightMove", moveOffset);
                }
                break;
            case HeroWorldDirection.Right:
                if (_thisTransform.position.z > targetPosition.z - moveOffset) {
                    directInput = DirectionInput.Right;
                }
                break;
            case HeroWorldDirection.Back:
                if (_thisTransform.position.x > targetPosition.x - moveOffset) {
                    directInput = DirectionInput.Right;
                }
                break;
            case HeroWorldDirection.Left:
                if (_thisTransform.position.z < targetPosition.z + moveOffset) {
                    directInput = DirectionInput.Right;
                }
                break;
            }
        }
    }
    /// <summary>
    /// Jumps only while the game status is Start, the hero is grounded and canJump is set.
    /// </summary>
    public void playJump() {
        if (GamePlay.main.gameStatus != GameStatusEnum.Start) {
            return;
        }
        if (heroCharacterController.isGrounded && canJump) {
            if (PlayerSession.getInstance().NowActivityId == 0) {
                // Outside activities every fifth jump reports both jump quests and resets the
                // counter, so the count at 5 goes back to 0.
                PlayerSession.getInstance().JumpAchieveIndex++;
                if (PlayerSession.getInstance().JumpAchieveIndex >= 5) {
                    DailyQuestController.GetInstance().DoDailyQuest(DailyQuestType.AccumulateType, DailyQuestType.AccumulateType_Jump, 5);
                    DailyQuestController.GetInstance().DoDailyQuest(DailyQuestType.OnceType, DailyQuestType.OnceType_Jump, 5);
                    PlayerSession.getInstance().JumpAchieveIndex = 0;
                }
            }
            if (PlayerSession.getInstance().heroController.currentRunPosition == RunPositions.bus) {
                isBusJump = true;
            }
            // With wing, jump board or fly craft active no jump animation is played, but the jump
            // itself still happens.
            if (PlayerSession.getInstance().heroController.wingSkillStatus == SkillStatus.SkillActive || PlayerSession.getInstance().heroController.jumpBoardStatus == SkillStatus.SkillActive || PlayerSession.getInstance().heroController.flyCraftStatus == SkillStatus.SkillActive) {
            } else {
                heroAnimator.PlayJump();
            }
            // Normally about 12.41 units per second; the wing skill replaces it with 40.
            verticalSpeed = CalculateJumpVerticalSpeed();
            if (PlayerSession.getInstance().heroController.wingSkillStatus == SkillStatus.SkillActive) {
                verticalSpeed = 40f;
                // Cancelling a pending PlayDownUP stops a slide ending from resetting isDown and
                // the status mid-flight, and isDown blocks slides during the wing jump.
                CancelInvoke("PlayDownUP");
                isDown = true;
            }
            isJump = true;
            canJump = false;
            if (PlayerSession.getInstance().heroController.huaXiangJiStatus == SkillStatus.None && PlayerSession.getInstance().heroController.woNiuStatus == SkillStatus.None && PlayerSession.getInstance().heroController.wingSkillStatus == SkillStatus.None) {
                HeroModel heroModel = ConfigContext.GetInstance().GetHeroByID(PlayerSession.getInstance().selectHeroId);
                UnityEngine.AudioClip ac = GameAssetPool.GetInstance().GetAudioClip(heroModel.getJumpAudioId());
                MusicManager.GetInstance().PlayMyAudioAtPoint(ac);
            }
        }
    }
    public void JumpWithFlyCraft() {
    }
    public void playJumpAnimation() {
    }
    public bool GetIsJump() {
        return isJump;
    }
    /// <summary>
    /// Two cases: a grounded slide that ends after 0.8 s, or, in the air, a forced fast drop that
    /// ends after 0.3 s; wing jumps skip both, and the jump board skips the air drop.
    /// </summary>
    public void playDown() {
        if (PlayerSession.getInstance().heroController.wingSkillStatus == SkillStatus.SkillActive) {
            return;
        }
        if (heroCharacterController.isGrounded && !isDown) {
            GamePlay.main.setHeroStarus(HeroStatus.DOWN);
            heroAnimator.PlayDown();
            // Cancelling before Invoke means repeated slides restart the 0.8 s timer rather than
            // stacking.
            CancelInvoke("PlayDownUP");
            Invoke("PlayDownUP", 0.8f);
            if (PlayerSession.getInstance().heroController.huaXiangJiStatus == SkillStatus.None && PlayerSession.getInstance().heroController.woNiuStatus == SkillStatus.None && PlayerSession.getInstance().heroController.wingSkillStatus == SkillStatus.None) {
                HeroModel heroModel = ConfigContext.GetInstance().GetHeroByID(PlayerSession.getInstance().selectHeroId);
                UnityEngine.AudioClip ac = GameAssetPool.GetInstance().GetAudioClip(heroModel.getJumpAudioId());
                MusicManager.GetInstance().PlayMyAudioAtPoint(ac);
            }
        }
        if (PlayerSession.getInstance().heroController.jumpBoardStatus == SkillStatus.SkillActive) {
            return;
        }
        // Only while airborne and moving; a grounded hero has already taken the slide branch
        // above.
        if (!heroCharacterController.isGrounded && moveSpeed != 0f) {
            // These speeds lie below the -10 cap, so gravity leaves them unchanged and the hero
            // drops at a constant rate; at -35 and 0.02 s that is 0.7 units per frame.
            verticalSpeed = -25f;
            if (getMoveSpeed() >= 22f) {
                verticalSpeed = -35f;
            }
            isDown = true;
            GamePlay.main.setHeroStarus(HeroStatus.DOWN);
            heroAnimator.PlayDown();
            CancelInvoke("PlayDownUP");
            Invoke("PlayDownUP", 0.3f);
            if (PlayerSession.getInstance().heroController.huaXiangJiStatus == SkillStatus.None && PlayerSession.getInstance().heroController.woNiuStatus == SkillStatus.None && PlayerSession.getInstance().heroController.wingSkillStatus == SkillStatus.None) {
                HeroModel heroModel = ConfigContext.GetInstance().GetHeroByID(PlayerSession.getInstance().selectHeroId);
                UnityEngine.AudioClip ac = GameAssetPool.GetInstance().GetAudioClip(heroModel.getJumpAudioId());
                MusicManager.GetInstance().PlayMyAudioAtPoint(ac);
            }
        }
    }
    /// <summary>
    /// Counts slides like jumps: every fifth one outside activities reports both slide quests.
    /// </summary>
    private void PlayDownUP() {
        heroAnimator.PlayDownOver();
        if (PlayerSession.getInstance().NowActivityId == 0) {
            PlayerSession.getInstance().DownAchieveIndex++;
            if (PlayerSession.getInstance().DownAchieveIndex >= 5) {
                DailyQuestController.GetInstance().DoDailyQuest(DailyQuestType.AccumulateType, DailyQuestType.AccumulateType_Down, 5);
                DailyQuestController.GetInstance().DoDailyQuest(DailyQuestType.OnceType, DailyQuestType.OnceType_Down, 5);
                PlayerSession.getInstance().DownAchieveIndex = 0;
            }
        }
        PlayDownOver();
    }
    /// <summary>
    /// Returns the status to RUN and allows the next grounded slide.
    /// </summary>
    private void PlayDownOver() {
        GamePlay.main.setHeroStarus(HeroStatus.RUN);
        isDown = false;
    }
    /// <summary>
    /// Lerps toward a point one lane to the right and writes horMovement as the right vector plus
    /// that absolute x; the loop uses the shared time field, which is not reset here.
    /// </summary>
    private System.Collections.IEnumerator NewMove() {
        float wantedPositionX = _thisTransform.position.x + moveOffset;
        UnityEngine.Debug.Log("wantedPositionX->" + wantedPositionX);
        while (time < spentTime) {
            float currentPositionX = _thisTransform.position.x;
            currentPositionX = UnityEngine.Mathf.Lerp(currentPositionX, wantedPositionX, time / spentTime);
            horMovement = _thisTransform.right * 1f + new UnityEngine.Vector3(currentPositionX, 0f, 0f);
            time += UnityEngine.Time.deltaTime;
            yield return null;
        }
        horMovement = UnityEngine.Vector3.zero;
    }
    /// <summary>
    /// Duration is |delta| × 0.1 seconds, so delta 10 gives 1 s; each frame it checks whether the
    /// hero crossed the next lane bound for its heading and direction, and if so snaps onto it,
    /// records the lane and stops.
    /// </summary>
    private System.Collections.IEnumerator MoveLeftAndRight(float delta) {
        condition = false;
        x = 0;
        timeLength = UnityEngine.Mathf.Abs(delta) * 0.1f;
        sign = (delta > 0) ? 1 : (-1);
        while (x < timeLength) {
            if (sign == -1) {
                switch (heroWorldDirection) {
                case HeroWorldDirection.Forward:
                    if (heroOnRoadPosition == HeroOnRoadPosition.Middle) {
                        if (_thisTransform.position.x <= targetPosition.x - moveOffset) {
                            _thisTransform.position = new UnityEngine.Vector3(targetPosition.x - moveOffset, _thisTransform.position.y, _thisTransform.position.z);
                            condition = true;
                            isLeft = true;
                        }
                    }
                    if (heroOnRoadPosition == HeroOnRoadPosition.Right) {
                        if (_thisTransform.position.x <= targetPosition.x) {
                            _thisTransform.position = new UnityEngine.Vector3(targetPosition.x, _thisTransform.position.y, _thisTransform.position.z);
                            condition = true;
                            isMiddle = true;
                        }
                    }
                    break;
                // Facing Right the hero looks along +x, so its left side is +z and the Left lane
                // lies at targetPosition.z + moveOffset.
                case HeroWorldDirection.Right:
                    if (heroOnRoadPosition == HeroOnRoadPosition.Right) {
                        if (_thisTransform.position.z >= targetPosition.z) {
                            _thisTransform.position = new UnityEngine.Vector3(_thisTransform.position.x, _thisTransform.position.y, targetPosition.z);
                            condition = true;
                            isMiddle = true;
                        }
                    }
                    if (heroOnRoadPosition == HeroOnRoadPosition.Middle) {
                        if (_thisTransform.position.z >= targetPosition.z + moveOffset) {
                            _thisTransform.position = new UnityEngine.Vector3(_thisTransform.position.x, _thisTransform.position.y, targetPosition.z + moveOffset);
                            condition = true;
                            isLeft = true;
                        }
                    }
                    break;
                case HeroWorldDirection.Back:
                    if (heroOnRoadPosition == HeroOnRoadPosition.Middle) {
                        if (_thisTransform.position.x >= targetPosition.x + moveOffset) {
                            _thisTransform.position = new UnityEngine.Vector3(targetPosition.x + moveOffset, _thisTransform.position.y, _thisTransform.position.z);
                            condition = true;
                            isLeft = true;
                        }
                    }
                    if (heroOnRoadPosition == HeroOnRoadPosition.Right) {
                        if (_thisTransform.position.x >= targetPosition.x) {
                            _thisTransform.position = new UnityEngine.Vector3(targetPosition.x, _thisTransform.position.y, _thisTransform.position.z);
                            condition = true;
                            isMiddle = true;
                        }
                    }
                    break;
                case HeroWorldDirection.Left:
                    if (heroOnRoadPosition == HeroOnRoadPosition.Middle) {
                        if (_thisTransform.position.z <= targetPosition.z - moveOffset) {
                            _thisTransform.position = new UnityEngine.Vector3(_thisTransform.position.x, _thisTransform.position.y, targetPosition.z - moveOffset);
                            condition = true;
                            isLeft = true;
                        }
                    }
                    if (heroOnRoadPosition == HeroOnRoadPosition.Right) {
                        if (_thisTransform.position.z <= targetPosition.z) {
                            _thisTransform.position = new UnityEngine.Vector3(_thisTransform.position.x, _thisTransform.position.y, targetPosition.z);
                            condition = true;
                            isMiddle = true;
                        }
                    }
                    break;
                }
                // Leaving the while loop here skips the horMovement push for this frame.
                if (condition) {
                    break;
                }
            }
            if (sign == 1) {
                switch (heroWorldDirection) {
                case HeroWorldDirection.Forward:
                    if (heroOnRoadPosition == HeroOnRoadPosition.Middle) {
                        if (_thisTransform.position.x >= targetPosition.x + moveOffset) {
                            _thisTransform.position = new UnityEngine.Vector3(targetPosition.x + moveOffset, _thisTransform.position.y, _thisTransform.position.z);
                            condition = true;
                            isRight = true;
                        }
                    }
                    if (heroOnRoadPosition == HeroOnRoadPosition.Left) {
                        if (_thisTransform.position.x >= targetPosition.x) {
                            _thisTransform.position = new UnityEngine.Vector3(targetPosition.x, _thisTransform.position.y, _thisTransform.position.z);
                            condition = true;
                            isMiddle = true;
                        }
                    }
                    break;
                case HeroWorldDirection.Right:
                    if (heroOnRoadPosition == HeroOnRoadPosition.Middle) {
                        if (_thisTransform.position.z <= targetPosition.z - moveOffset) {
                            _thisTransform.position = new UnityEngine.Vector3(_thisTransform.position.x, _thisTransform.position.y, targetPosition.z - moveOffset);
                            condition = true;
                            isRight = true;
                        }
                    }
                    if (heroOnRoadPosition == HeroOnRoadPosition.Left) {
                        if (_thisTransform.position.z <= targetPosition.z) {
                            _thisTransform.position = new UnityEngine.Vector3(_thisTransform.position.x, _thisTransform.position.y, targetPosition.z);
                            condition = true;
                            isMiddle = true;
                        }
                    }
                    break;
                case HeroWorldDirection.Back:
                    if (heroOnRoadPosition == HeroOnRoadPosition.Left) {
                        if (_thisTransform.position.x <= targetPosition.x) {
                            _thisTransform.position = new UnityEngine.Vector3(targetPosition.x, _thisTransform.position.y, _thisTransform.position.z);
                            condition = true;
                            isMiddle = true;
                        }
                    }
                    if (heroOnRoadPosition == HeroOnRoadPosition.Middle) {
                        if (_thisTransform.position.x <= targetPosition.x - moveOffset) {
                            _thisTransform.position = new UnityEngine.Vector3(targetPosition.x - moveOffset, _thisTransform.position.y, _thisTransform.position.z);
                            condition = true;
                            isRight = true;
                        }
                    }
                    break;
                case HeroWorldDirection.Left:
                    if (heroOnRoadPosition == HeroOnRoadPosition.Left) {
                        if (_thisTransform.position.z >= targetPosition.z) {
                            _thisTransform.position = new UnityEngine.Vector3(_thisTransform.position.x, _thisTransform.position.y, targetPosition.z);
                            condition = true;
                            isMiddle = true;
                        }
                    }
                    if (heroOnRoadPosition == HeroOnRoadPosition.Middle) {
                        if (_thisTransform.position.z >= targetPosition.z + moveOffset) {
                            _thisTransform.position = new UnityEngine.Vector3(_thisTransform.position.x, _thisTransform.position.y, targetPosition.z + moveOffset);
                            condition = true;
                            isRight = true;
                        }
                    }
                    break;
                }
                if (condition) {
                    break;
                }
            }
            // Sideways push at 12 units per second along the hero's right axis, scaled by
            // deltaTime in SmoothMovement.
            horMovement = _thisTransform.right * sign * titleMobileSpeed;
            x += UnityEngine.Time.deltaTime;
            yield return null;
        }
        horMovement = UnityEngine.Vector3.zero;
        // One frame passes with no sideways push before turning is unlocked and the new lane is
        // applied.
        yield return null;
        StopHorizontalMove(false);
        updateHeroWorldDirection();
    }
    /// <summary>
    /// Brings the node's roll back to 0 over 0.3 s, keeping its other two angles and reading the
    /// current roll each frame.
    /// </summary>
    private System.Collections.IEnumerator resetRotationHeroNode() {
        x2 = 0f;
        wantedRotationAngle2 = 0f;
        currentRotationAngle2 = 0f;
        currentRotation2 = UnityEngine.Quaternion.identity;
        while (x2 < 0.3) {
            x2 += UnityEngine.Time.deltaTime;
            currentRotationAngle2 = heroNode.eulerAngles.z;
            currentRotationAngle2 = UnityEngine.Mathf.LerpAngle(currentRotationAngle2, wantedRotationAngle2, x2 / 0.3f);
            currentRotation2 = UnityEngine.Quaternion.Euler(heroNode.eulerAngles.x, heroNode.eulerAngles.y, currentRotationAngle2);
            heroNode.rotation = currentRotation2;
            yield return null;
        }
    }
    /// <summary>
    /// Applies the lane recorded by MoveLeftAndRight; if more than one flag is set, the later check
    /// wins, so Right beats Middle and Middle beats Left.
    /// </summary>
    private void updateHeroWorldDirection() {
        if (isLeft) {
            heroOnRoadPosition = HeroOnRoadPosition.Left;
            isLeft = false;
        }
        if (isMiddle) {
            heroOnRoadPosition = HeroOnRoadPosition.Middle;
            isMiddle = false;
        }
        if (isRight) {
            heroOnRoadPosition = HeroOnRoadPosition.Right;
            isRight = false;
        }
    }
    /// <summary>
    /// Uses v = sqrt(2gh); the -10 cap only limits falling, so the rise reaches the full
    /// jumpHeight.
    /// </summary>
    private float CalculateJumpVerticalSpeed() {
        return UnityEngine.Mathf.Sqrt(2f * jumpHeight * gravity);
    }
    /// <summary>
    /// Unlocks turning, runs the full restart reset, puts the lane state back to Middle and
    /// re-centres the hero node locally; the hero's own transform is not moved here.
    /// </summary>
    public void OnHeroRelive() {
        isStartMove = true;
        isDisplayPanel = false;
        StopHorizontalMove(false);
        RestartGamePlay();
        heroOnRoadPosition = HeroOnRoadPosition.Middle;
        PlayerSession.getInstance().heroController.heroNode.transform.localPosition = UnityEngine.Vector3.zero;
    }
    public void AddSmoke() {
        // Spawns smoke only when grounded and the session speed mirrored by setMoveSpeed is above
        // 15; the instance is placed at the hero but not parented to it.
        if (heroCharacterController.isGrounded && PlayerSession.getInstance().HeroMoveSpeed > 15f) {
            UnityEngine.Object.Instantiate(smokePrefab, transform.position, UnityEngine.Quaternion.identity);
        }
    }
}
