/*
 * Moves the camera anchor that follows the hero along a track that turns through four headings.
 * While following is on, LateUpdate puts the anchor behind the hero for the current heading and
 * copies the hero's rotation; every frame it also eases heightOffset toward wantedDistance.
 * setCameraMoveType, called as the hero meets track features, sets those targets or hands control
 * to CameraController and iTween. The coroutines below tween the height or cameraWithHeroDistance
 * over a few seconds. Start subscribes to the hero's landing and move-camera events, so landing on
 * the ground or a bus resets the target height.
 */
using UnityEngine;
using System.Collections;

public class CameraPoint : MonoBehaviour
{

    //角色节点  处需要放CameraController脚本的主角节点
    public Transform heroNode;

    //摄影机点节点  处需要放CameraController脚本节点
    private Transform myTransform;

    //初始坐标
    private Vector3 initPosition;

    /// <summary>
    /// The last mode setCameraMoveType accepted; it is read only to ignore ramp modes while in
    /// Wing.
    /// </summary>
    private CameraMoveType cameraMoveType;

    /// <summary>
    /// When false, LateUpdate stops placing and rotating the anchor and leaves that to other
    /// scripts, though the height easing goes on.
    /// </summary>
    private bool isDo = false;

    /// <summary>
    /// heightOffset is the current height added to the anchor, and wantedDistance is the height
    /// LateUpdate eases it toward. Cases that set both at once jump straight to the new height.
    /// </summary>
    public float heightOffset = 0.4825f;
    public float wantedDistance = 0.4825f;
	// 与主角的水平距离
	public float cameraWithHeroDistance = 4.5f;



	// 做常量使用 控制主角靠近镜头的速度  
	private float deltaTime = 4f;

    /// <summary>
    /// Durations in seconds: t0 and t00 for the spiral moves back and forward, t0p and t00p for the
    /// paper airplane moves.
    /// </summary>
    private float t0 = 8f;
    private float t00 = 8f;

    private float t0p = 3f;
    private float t00p = 3f;

    private bool isCableWay = false;
   
    void Start()
    {
        myTransform = transform;
        // Starts at half the hero's height plus the offset; that world position is saved as
        // initPosition, whose height the Normal mode returns to.
        myTransform.localPosition = new Vector3(0, heroNode.position.y * 0.5f + heightOffset, 0);
        initPosition = myTransform.position;


        PlayerSession.getInstance().heroController.OnLandingMoveCamera += heroController_OnLandingMoveCamera;
        PlayerSession.getInstance().heroMoveController.MoveCamera += heroController_OnLandingMoveCamera;
    }

    void heroController_OnLandingMoveCamera(RunPositions runPosition)
    {
        // Station and air keep the current targets; ground and any unlisted position go back to
        // the base height.
        switch (runPosition)
        {
            case RunPositions.ground:
                wantedDistance = 0.4825f;
                deltaTime = 4f;
                break;
            case RunPositions.bus:
                wantedDistance = 3.1875f;
                deltaTime = 4f;
                break;
            case RunPositions.station:
                break;
            case RunPositions.air:
                break;
            default:
        wantedDistance = 0.4825f;
        deltaTime = 4f;
        break;
        }

    }

	/// <summary>
	/// The height blend factor is deltaTime times the frame time: at the default 4 and 60 fps,
	/// about 6.7% of the gap closes each frame, so the height eases in rather than jumps.
	/// </summary>
	void LateUpdate()
	{
		if (isDo)
		{
			switch (PlayerSession.getInstance().heroMoveController.getHeroWorldDirection ())
			{
			case HeroWorldDirection.Forward:
				// Facing Forward, x is fixed at 0 and the height is the bare offset, not tied to
				// the hero's height as in the other headings.
				myTransform.position = new Vector3 (0, heightOffset, heroNode.position.z + cameraWithHeroDistance);
				break;
			case HeroWorldDirection.Left:
				// Across the track the anchor sits 80% of the way from the target position to the
				// hero: a target z of 10 and a hero z of 0 give z 2.
				myTransform.position = new Vector3 (heroNode.position.x - cameraWithHeroDistance, heroNode.position.y * 0.5f + heightOffset, PlayerSession.getInstance().heroMoveController.getTragetPosition().z -(PlayerSession.getInstance().heroMoveController.getTragetPosition().z - heroNode.position.z)*0.8f);
				break;
			case HeroWorldDirection.Back:
				myTransform.position = new Vector3 (PlayerSession.getInstance().heroMoveController.getTragetPosition().x-(PlayerSession.getInstance().heroMoveController.getTragetPosition().x -heroNode.position.x)*0.8f,  heroNode.position.y * 0.5f + heightOffset, heroNode.position.z - cameraWithHeroDistance);
				break;
			case HeroWorldDirection.Right:
				myTransform.position = new Vector3 (heroNode.position.x + cameraWithHeroDistance, heroNode.position.y * 0.5f + heightOffset,PlayerSession.getInstance().heroMoveController.getTragetPosition().z -(PlayerSession.getInstance().heroMoveController.getTragetPosition().z - heroNode.position.z)*0.8f);
				break;
			
			}
			// In cable way mode the anchor keeps the rotation iTween gives it instead of copying
			// the hero's.
			if (!isCableWay)
				myTransform.rotation = heroNode.rotation;
		}
		//摄影机点节点需要能y方向上（offset）移动
		heightOffset = Mathf.Lerp(heightOffset, wantedDistance, deltaTime * Time.deltaTime);
	}	
	//改变摄像头目标位置
	public void setCameraMoveType(CameraMoveType _cameraMoveType)
    {
        if(cameraMoveType == CameraMoveType.Wing)//飞机还没结束 时 后面id较大类型判定就不再执行
        {
            if (_cameraMoveType == CameraMoveType.Ramp || _cameraMoveType == CameraMoveType.RampOver)
            {
                return;
            }
        }
        cameraMoveType = _cameraMoveType;
        switch (cameraMoveType)
        {
            // Only when the wing skill status is 0 does the anchor detach from its parent and
            // tween back to its starting height over 0.8 s.
            case CameraMoveType.Normal:
                //如果飞机高度 0.4825 不会出现错误
				if ((int)PlayerSession.getInstance().heroController.wingSkillStatus == 0)
                    {
                        myTransform.parent = null;
                        iTween.MoveTo(gameObject, iTween.Hash("y", initPosition.y, "time", 0.8f, "easetype", iTween.EaseType.linear, "oncompletetarget", gameObject));
                    }
                break;
            case CameraMoveType.Ramp:
                wantedDistance = 3.2f;
                break;
            case CameraMoveType.RampOver:
                wantedDistance = 0.4825f;
                break;
            case CameraMoveType.Spiral:
                isDo = false;
                // Following stops, and CameraController's smooth move takes over with its own
                // distance and height.
                CameraController.Instance.SmoothMoveToTarget(CameraController.Instance.GetSmoothScriptDistance(),CameraController.Instance.GetSmoothScriptHeight(), 5f, CameraController.Instance.GetSmoothScriptHeight(),0.25f);
                break;
            case CameraMoveType.SpiralOver:
                isDo = true;
                wantedDistance = 28f;//修改成28,根据 岛屿出现高度
                heightOffset = 28f;
                break;
            case CameraMoveType.Arc:
             isDo = false;

                break;
            case CameraMoveType.Wing:
                wantedDistance = 5.5f;
                break;
            case CameraMoveType.WingOver:
                // Besides lowering the target, this drops the easing rate from 4 to 1.8, so the
                // descent after the wing is slower. The rate goes back to 4 only on a ground or
                // bus landing event.
                deltaTime = 1.8f;
                wantedDistance = 0.4825f;
                break;
            case CameraMoveType.CableWay:
                isCableWay = true;
                // Turns to -12 degrees around y in 0.5 s. The CableWayOver tween calls
                // cableWayOver when done, which clears isCableWay so rotation copying resumes.
                iTween.RotateTo(gameObject,iTween.Hash("rotation",new Vector3(0,-12,0),"time",0.5f,"easetype", iTween.EaseType.linear));
                break;
            case CameraMoveType.CableWayOver:
                wantedDistance = 0.4825f;
                //飞机到桶是画面旋转
                iTween.RotateTo(gameObject,iTween.Hash("rotation",new Vector3(0,0,0),"time",0.5f,"easetype",iTween.EaseType.linear,"oncompletetarget",gameObject,"oncomplete","cableWayOver"));
                break;
            case CameraMoveType.RampSheepCountry:  //绵羊平面
			wantedDistance = 2.5f;
                break;
            case CameraMoveType.RampSheepCountryMiddle://绵羊平面
			wantedDistance = -0.8f;
                break;
            case CameraMoveType.RampSheepCountryLeft://绵羊平面
                wantedDistance = 0.4825f;
                break;
            case CameraMoveType.Activity:
                //activity 自行脚本控制摄影机轨迹
                isDo = false;
                break;
            case CameraMoveType.ArchedDoor:       //绵羊  U形门
			wantedDistance = -0.8f;
                break;
            case CameraMoveType.TransitionA:
                wantedDistance = 3.5f;
                break;
            case CameraMoveType.TransitionB:
                wantedDistance = 6f;
                break;
            case CameraMoveType.TransitionBOver:
                wantedDistance = 3.5f;
                break;
            case CameraMoveType.FeixingQi:
                isDo = false;
                break;
            case CameraMoveType.FeixingQiOver:
                 isDo = true;
                
                // 中途有赶乌龟类型 镜头的设置
                if (PlayerSession.getInstance().IsTile11)
                {
                    
					// Applies only while the session flag is set: the height snaps to 13 and the
					// flag is cleared, so this happens once.
					wantedDistance = 13f;
                    heightOffset = wantedDistance;
                    PlayerSession.getInstance().IsTile11 = false;
                }
                break;
            case CameraMoveType.FlyCraft://飞行捷径时，镜头脚本自行控制
                isDo = false;
                break;
            case CameraMoveType.FlyCraftOver://飞行捷径时，镜头脚本自行控制
                isDo = true;
                wantedDistance = 0.4825f;
                heightOffset = 0.4825f;
                break;
            // The floor cases snap both values, so the camera lands at the floor height without
            // easing.
            case CameraMoveType.FloorA:
                isDo = true;
                wantedDistance = 13.615f;
                heightOffset = 13.615f;
                break;
            case CameraMoveType.FloorB:
                isDo = true;
                wantedDistance = 20.615f;
                heightOffset = 20.615f;
                break;
            case CameraMoveType.FloorC:
                isDo = true;
                wantedDistance = 28.115f;
                heightOffset = 28.115f;
                break;
           

            default:
                break;
        }
    }

	//加速镜头坐标,脱险
    public void AccelerateCameraPoint()
    {
        StartCoroutine(AccelerateCameraPointRoutine());
    }

    private IEnumerator AccelerateCameraPointRoutine()
    {
        float targetPositionZ = 0f;
        float cameraPositionZ;
        float tmpTime = 0f;
        // For 10 seconds, each frame moves only z toward 4.5 ahead of the hero's z, closing 4
        // times deltaTime of the gap; x and y are left alone.
        while (tmpTime < 10)
        {
            tmpTime += Time.deltaTime;
            targetPositionZ = PlayerSession.getInstance().heroController.gameObject.transform.position.z + 4.5f;
            cameraPositionZ = myTransform.position.z;
			cameraPositionZ = Mathf.Lerp(cameraPositionZ, targetPositionZ, 4 * Time.deltaTime);
            myTransform.position = new Vector3(myTransform.position.x,myTransform.position.y,cameraPositionZ);
            yield return null;
          
        }


    }
	//坡道上方使用泡泡  镜头向上移动可以探索高度
	public void RampCameraPointMove()
	{
		StartCoroutine(RampCameraPointMoveRoutine());
	}

	private IEnumerator RampCameraPointMoveRoutine()
	{
		float heightOffsetTarget = 2.6f;
		float heightOff = heightOffset;
		float tmpTime = 0f;
		 
		// Like AccelerateCameraPoint, this loop takes one step per frame until the time runs out.
		while (tmpTime < 4.5f)
		{
			tmpTime += Time.deltaTime;
			// The blend factor grows to 1 over 4.5 s, so the height ends at 2.6. LateUpdate's own
			// easing toward wantedDistance also writes heightOffset each frame while this runs.
			heightOff = Mathf.Lerp(heightOff, heightOffsetTarget, tmpTime/4.5f);
			heightOffset = heightOff;
			Debug.Log ("heightOffset->" + heightOffset);
			yield return null;
		}

	}

    public void CameraPointWork()
    {
        myTransform.parent = null;
        isDo = true;
    }
	//翻滚小游戏结束时
	public void CameraPointFlyCraftOver()
	{
		wantedDistance = 6f;
		CameraPointWork ();
	}

    //循环结束反方向移动
    public void cableWayOver()
    {
        isCableWay = false;
    }

    public void CameraPointReset()
    {
        StartCoroutine(MoveSelf());
    }
    IEnumerator MoveSelf()
    {
        float time = 0f;
        float spentTime = 1f;
        float starPosition = myTransform.localPosition.z;
        while (time <= spentTime)
        {
            // Over one second the local z slides from its start to cameraWithHeroDistance, using
            // the same height formula as Start.
            myTransform.localPosition = new Vector3(0, heroNode.position.y * 0.5f + heightOffset, Mathf.Lerp(starPosition, cameraWithHeroDistance, time / spentTime)); time += Time.deltaTime;
            yield return null;
        }

        // After the slide, damping is set and following turns on; the gameplay panel shows a frame
        // later, and the countdown starts one frame after that.
        CameraController.Instance.smoothScript.SetDamping();
        StartCoroutine(StartAnimationOver());

    }
    IEnumerator StartAnimationOver()
    {

        CameraPointWork();
        yield return null;
        GamePlayPanelController.getInstance().ShowGamePlayPanel();
        yield return null;
        GamePlay.main.StartCountDown();
    }

    public void SprialCameraMoveBack(float tt)
    {
        isDo = true;
        wantedDistance = 28f;//修改成28,根据 岛屿出现高度
        heightOffset = 28f;
        StartCoroutine(CameraMoveBack(tt));
    }
    IEnumerator CameraMoveBack(float t1)
    {
        // The loop starts at the time passed in, so a value at or over t0 skips it; each frame
        // pulls the distance toward 1.
        while (t1 < t0)
        {
            cameraWithHeroDistance = Mathf.Lerp(cameraWithHeroDistance, 1f, t1 / t0);
            t1 += Time.deltaTime;
            yield return null;
        }
    }

    public void SprialCameraMoveForward(float t)
    {
        StartCoroutine(CameraMoveForward(t));
    }

    IEnumerator CameraMoveForward(float t2)
    {
        while (t2 < t00)
        {
            // Unlike the move back, this lerps between the fixed ends 1 and 4.25, so the distance
            // depends only on elapsed time, whatever it was before.
            cameraWithHeroDistance = Mathf.Lerp(1f, 4.25f, t2 / t00);
            t2 += Time.deltaTime;
            yield return null;
        }

    }
    public void PaperAirplaneCameraMoveBack()
    {
        StartCoroutine(CameraPaperAirplaneMoveBack());
    }

    IEnumerator CameraPaperAirplaneMoveBack()
    {
        float t1 = 0;
        while (t1 < t0p)
        {
            // Eases the distance toward 2 over t0p seconds; the forward move below eases it back
            // toward 4.25.
            cameraWithHeroDistance = Mathf.Lerp(cameraWithHeroDistance, 2f, t1 / t0p);
            t1 += Time.deltaTime;
            yield return null;
        }
    }

    public void PaperAirplaneCameraMoveForward()
    {
        StartCoroutine(CameraPaperAirplaneMoveForward());
    }

    IEnumerator CameraPaperAirplaneMoveForward()
    {
        float t2 = 0;
        while (t2 < t00p)
        {
            cameraWithHeroDistance = Mathf.Lerp(cameraWithHeroDistance, 4.25f, t2 / t00p);
            t2 += Time.deltaTime;
            yield return null;
        }

    }
    
}
