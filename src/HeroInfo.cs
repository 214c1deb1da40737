/*
 * Drives a hero's Animator through bool parameters whose ids are hashed once in Awake. Most public
 * actions set a bool and use Invoke to schedule a private method that clears it 0.1 to 0.5 seconds
 * later, so each bool behaves like a short trigger. Some flags are never cleared by their own
 * action: isPushDown, and isVictory, which is left set because nothing shown schedules
 * PlayVictoryAnimationOver. Those flags depend on ResetAnimator or other callers to clear them.
 * The class also toggles the mesh renderer and tweens an air-plane sphere collider's radius. It
 * also picks a random voice clip id from a semicolon-separated string.
 */
using UnityEngine;
using System.Collections;

 [RequireComponent (typeof (Animator))]
public class HeroInfo : MonoBehaviour {
	 /// <summary>
	 /// Read directly only by PlayImpactFlyAnimation. animatorSpeed copies it when each component
	 /// is created, so later changes reach only components created afterwards.
	 /// </summary>
	 public static  float ANIMATORSPEED = 1f;
	
	 public int id;
	 private int isUnlock;
	 private string audioIdStr;
	 
	 public int clothesId;
	
	 [HideInInspector]
	 public Animator heroAnimator;
	 
	 /// <summary>
	 /// Speed applied by Run, PlayJump and JumpOver; the impact and victory actions set their own
	 /// fixed speeds instead.
	 /// </summary>
	 private float animatorSpeed = ANIMATORSPEED;
	
	 public SkinnedMeshRenderer heroMeshRender;
	 
	 public  GameObject paperAirPlaneCollider;
	 /// <summary>
	 /// Taken in Awake from paperAirPlaneCollider and tweened by the radius coroutines.
	 /// </summary>
	 private SphereCollider sphereCollider;
	 
	 BoxCollider boxCollider;
	 
	 public GameObject flyBone;
	 /// <summary>
	 /// Duration in seconds of each collider radius tween.
	 /// </summary>
	 float t00p = 1f;
	
	 /// <summary>
	 /// Animator parameter ids, filled in Awake so that each SetBool call avoids hashing a string.
	 /// </summary>
	 int isIdle  ;
	 int isRunAnimator ;
	 int isDownBegin ;
	 int isDownOver;
	 int isTurnLeftAnimator ;
	 int isTurnRightAnimator ;
	 int isBackHeaderAnimator ;
	 int isJumpNormalBegin;
	 int isJumpRoundBegin;
	 int isJumpRotateBegin;
	 int isCollider ;
	 int isPushDown;
	 int isPushFront ;
	 int isDownUseFace ;
	 int isDownUseBody;
	 int isRunEye;
	 int isRunQuick ;
	 int isRunQuickOver ;
	 int isFlyCraft ;
	 int isFlySpiral ;
	 int isFlyCraftOver ;
	 int isRide;
	 int isRideOver ;
	 int isColliderObject;
	 int isFall ;
	 int isJumpRoll;
	 int isJumpRollOver;
	 int isDownLoop;
	 int isVictory;

	void Awake () {
		if(paperAirPlaneCollider != null){
			sphereCollider = paperAirPlaneCollider.GetComponent<SphereCollider>();
		}
		 isIdle = Animator.StringToHash("isIdle");
		 isRunAnimator = Animator.StringToHash("isRun");
		 isDownBegin = Animator.StringToHash("isDownBegin");
		 isDownOver = Animator.StringToHash("isDownOver");
		 isTurnLeftAnimator = Animator.StringToHash("isTurnLeft");
		 isTurnRightAnimator = Animator.StringToHash("isTurnRight");
		 isBackHeaderAnimator = Animator.StringToHash("isBackHeader");
		 // This field maps to the parameter whose name ends in 2, so the string must match the
		 // Animator controller's parameter name exactly.
		 isJumpNormalBegin = Animator.StringToHash("isJumpNormalBegin2");
		 isJumpRoundBegin = Animator.StringToHash("isJumpRoundBegin");
		 isJumpRotateBegin = Animator.StringToHash("isJumpRotateBegin");
		 isCollider  = Animator.StringToHash("isCollider");
		isPushDown = Animator.StringToHash("isPushDown");
		isDownUseFace = Animator.StringToHash("isDownUseFace");
		isDownUseBody = Animator.StringToHash("isDownUseBody");
		isRunEye = Animator.StringToHash("isRunEye");
		isRunQuick = Animator.StringToHash("isRunQuick");
		isRunQuickOver = Animator.StringToHash("isRunQuickOver");
		isFlyCraft = Animator.StringToHash("isFlyCraft");
		isFlySpiral = Animator.StringToHash("isFlySpiral");
		isFlyCraftOver = Animator.StringToHash("isFlyCraftOver");
		isRide = Animator.StringToHash("isRide");
		isRideOver = Animator.StringToHash("isRideOver");
		isColliderObject = Animator.StringToHash("isColliderObject");
		isPushFront = Animator.StringToHash("isPushFront");
		isFall = Animator.StringToHash("isFall");
		isJumpRoll = Animator.StringToHash("isJumpRoll");
		isJumpRollOver = Animator.StringToHash("isJumpRollOver");
		isDownLoop = Animator.StringToHash("isDownLoop");
		isVictory = Animator.StringToHash("isVictory");
		// Runs after the hashes are set; it keeps an Animator assigned in advance, and
		// RequireComponent guarantees that GetComponent finds one otherwise.
		InitHeroAnimator();
	}
	
	// Use this for initialization
	public void Start () {

	}
	
	public void InitHeroAnimator(){
		 if(heroAnimator == null){
			heroAnimator = GetComponent<Animator>();
		}
	}
	
	public Animator GetHeroAnimator(){
		return this.heroAnimator;
	}
	
	public void Run(){
		heroAnimator.speed = animatorSpeed ;
		heroAnimator.SetBool(isIdle,false);
		heroAnimator.SetBool(isRunAnimator,true);
	}
	public void InspectorTrailerByHTLAnimator(){
		AnimatorStateInfo info = heroAnimator.GetCurrentAnimatorStateInfo(0);
		// Only acts when layer 0 is in one of these three states. It pulses idle, then resumes
		// running 0.3 s later.
		if(info.IsName("Base Layer.TrailerByHTL")|| info.IsName("Base Layer.Dead01") || info.IsName("Base Layer.Dead01Loop")){
			ResetDeadDownLoop();
			this.Invoke("Run",0.3f);
		}
		
	}
	/// <summary>
	/// Example of the pulse pattern: isTurnLeft is true for 0.2 s, then ResetLeft clears it.
	/// Calling again within that window schedules a second reset.
	/// </summary>
	public void Left(){
		heroAnimator.SetBool(isTurnLeftAnimator,true);
		Invoke("ResetLeft",0.2f);
	}
	
	void ResetLeft () {
		heroAnimator.SetBool(isTurnLeftAnimator,false);
		
	}
	
	public void Right(){
		heroAnimator.SetBool(isTurnRightAnimator,true);
		Invoke("ResetRight",0.2f);
	}
	
	void ResetRight () {
		heroAnimator.SetBool(isTurnRightAnimator,false);
	}
	
	public void PlayJump() {
		heroAnimator.speed = animatorSpeed;
		// The int overload excludes the upper bound, so jumpType is 0, 1 or 2, chosen with equal
		// odds.
		int jumpType = Random.Range(0,3);
		switch(jumpType){
		
			case 0:
				heroAnimator.SetBool(isJumpNormalBegin,true);
				break;		
			case 1:
				heroAnimator.SetBool(isJumpRoundBegin,true);
				break;
			case 2:
				heroAnimator.SetBool(isJumpRotateBegin,true);
				break;
		}
		// JumpOver clears all three jump flags, whichever one was set, and reapplies
		// animatorSpeed.
		Invoke("JumpOver",0.2f);
	}
	
	public void JumpOver(){
		 heroAnimator.SetBool(isJumpNormalBegin,false);
		 heroAnimator.SetBool(isJumpRoundBegin,false);
		 heroAnimator.SetBool(isJumpRotateBegin,false);
		 heroAnimator.speed = animatorSpeed;
	}
	
	public void PlayDown() {
		heroAnimator.SetBool(isDownUseBody,true);
		Invoke("resetPlayDown",0.2f);
	}
	private void resetPlayDown() {
		heroAnimator.SetBool(isDownUseBody,false);
	}
	
	public void PlayDownOver(){
		heroAnimator.SetBool(isDownOver,true);
		Invoke("resetDownOver",0.2f);
	}
	
	private void resetDownOver(){
		heroAnimator.SetBool(isDownOver,false);
	}
	
	/// <summary>
	/// Same effect as PlayDown, sharing its reset; the end variant below likewise matches
	/// PlayDownOver.
	/// </summary>
	public void SpiralPathHeroDownUseBodyStart() {
		heroAnimator.SetBool(isDownUseBody,true);
		Invoke("resetPlayDown",0.2f);
	}
	
	public void SpiralPathHeroDownUseBodyEnd(){
		heroAnimator.SetBool(isDownOver,true);
		Invoke("resetDownOver",0.2f);
	}
	
	public void RideStart(){
		heroAnimator.SetBool(isRide,true);
		Invoke("RideStartOver",0.2f);
	}
	private void RideStartOver(){
		heroAnimator.SetBool(isRide,false);
	}
	
	public void RideStop(){
		heroAnimator.SetBool(isRideOver,true);
		Invoke("RideStopOver",0.2f);
	}
	
	
	private void RideStopOver(){
		heroAnimator.SetBool(isRideOver,false);
	}
	
	public void ColliderObject(){
		heroAnimator.SetBool(isColliderObject,true);	
		Invoke("ColliderObjectOver",0.2f);
	}
	
	private void ColliderObjectOver(){
		heroAnimator.SetBool(isColliderObject,false);
	}
	public void FeixingQiStartMove()
	{
		heroAnimator.SetBool(isFlyCraft,true);
		Invoke("resetFlyCraft",0.2f);
	}
	
	public void resetFlyCraft(){
		heroAnimator.SetBool(isFlyCraft,false);
	}
	
	public void FeixingQiEndMove()
	{
		heroAnimator.SetBool(isFlyCraftOver,true);
		Invoke("resetFlyCraftOver",0.2f);
	}
	
	public void resetFlyCraftOver()
	{
		heroAnimator.SetBool(isFlyCraftOver,false);
	}
	
	public void backHeaderBegin()
	{
		heroAnimator.SetBool(isBackHeaderAnimator,true);
		
		// The back-header, eye and quick-run flags stay set for 0.5 s, longer than the 0.2 s used
		// by most actions.
		Invoke("backHeaderFinish",0.5f);
	}
	
	public void backHeaderFinish(){
		heroAnimator.SetBool(isBackHeaderAnimator,false);
	}
	
	public void backHeaderEyeBegin()
	{
		heroAnimator.SetBool(isRunEye,true);
		
		Invoke("backHeaderEyeFinish",0.5f);
	}
	
	private void backHeaderEyeFinish(){
		heroAnimator.SetBool(isRunEye,false);
	}
	
	public void RunQuickBegin()
	{
		heroAnimator.SetBool(isRunQuick,true);
		
		Invoke("RunQuickFinish",0.5f);
	}
	
	private void RunQuickFinish(){
		heroAnimator.SetBool(isRunQuick,false);
	}
	
	public void RunQuickOverBegin()
	{
		heroAnimator.SetBool(isRunQuickOver,true);
		
		Invoke("RunQuickOverFinish",0.5f);
	}
	
	private void RunQuickOverFinish(){
		heroAnimator.SetBool(isRunQuickOver,false);
	}
	
	public void PlayImpactFlyAnimation()
	{
		// Uses the static ANIMATORSPEED rather than this instance's animatorSpeed.
		heroAnimator.speed = ANIMATORSPEED;
		heroAnimator.SetBool(isCollider,true);
		Invoke("PlayImpactFlyAnimationOver",0.2f);
	}
	
	private void PlayImpactFlyAnimationOver(){
		heroAnimator.SetBool(isCollider,false);
	}
	
	/// <summary>
	/// No reset is scheduled, so isPushDown stays true until ResetAnimator clears it.
	/// </summary>
	public void PlayImpactBackAnimation(){
		heroAnimator.speed = 0.8f;
		heroAnimator.SetBool(isPushDown,true);
	}
	
	public void PlayImpactForwardAnimation(){
		heroAnimator.speed = 1f;
		heroAnimator.SetBool(isPushFront,true);
		
		Invoke("PlayImpactForwardAnimationOver",0.2f);
	}
	
	/// <summary>
	/// Timeline: isIdle is set at 0 s and cleared by HeroIdle at 0.1 s, then isVictory is set at
	/// 0.4 s.
	/// </summary>
	public void PlayVictoryAnimation(){
		
		heroAnimator.speed = 1f;
		heroAnimator.SetBool(isIdle,true);
		this.Invoke("HeroIdle",0.1f);
		this.Invoke("PlayVictoryAnimationLate",0.4f);
	}
	
	public void PlayVictoryAnimationLate(){
		heroAnimator.SetBool(isVictory,true);
	}
	
	private void PlayVictoryAnimationOver(){
		heroAnimator.SetBool(isVictory,false);
	}
	
	/// <summary>
	/// Chained reset: at 0.2 s after PlayImpactForwardAnimation, isPushFront is cleared and
	/// isDownLoop is set, and isDownLoop is cleared 0.2 s later, 0.4 s after the start.
	/// </summary>
	private void PlayImpactForwardAnimationOver(){
		heroAnimator.SetBool(isPushFront,false);
		heroAnimator.SetBool(isDownLoop,true);
		Invoke("PlayDownLoopOver",0.2f);
	}
	
	private void PlayDownLoopOver(){
		heroAnimator.SetBool(isDownLoop,false);
	}
	
	public void PlayImpactFallDieAnimation(){
		heroAnimator.speed = 1f;
		heroAnimator.SetBool(isFall,true);
		
		Invoke("playImpactFallDieAnimationOver",0.2f);
	}
	
	private void playImpactFallDieAnimationOver(){
		heroAnimator.SetBool(isFall,false);
	}
	
	public void JumpRollBegin(){
		heroAnimator.SetBool(isJumpRoll,true);
		Invoke("JumpRollFinish",0.2f);
	}
	
	private void JumpRollFinish(){
		heroAnimator.SetBool(isJumpRoll,false);
	}
	
	public void JumpRollOverBegin(){
		heroAnimator.SetBool(isJumpRollOver,true);
		Invoke("JumpRollOverFinish",0.2f);
	}
	
	private void JumpRollOverFinish(){
		heroAnimator.SetBool(isJumpRollOver,false);
	}
	
	public void FlySpiralBegin(){
		heroAnimator.SetBool(isFlySpiral,true);
		Invoke("FlySpiralFinish",0.1f);
	}
	
	private void FlySpiralFinish(){
		heroAnimator.SetBool(isFlySpiral,false);
	}
	
	/// <summary>
	/// Clears the run, turn, jump, down, impact and quick-run flags. isIdle, isPushFront, isFall,
	/// isVictory, isDownLoop and the fly, ride, roll and object-collision flags are left as they
	/// are.
	/// </summary>
	public void ResetAnimator(){
		
		heroAnimator.SetBool(isTurnLeftAnimator,false);
		heroAnimator.SetBool(isTurnRightAnimator,false);
		heroAnimator.SetBool(isRunAnimator,false);
		heroAnimator.SetBool(isJumpNormalBegin,false);
		heroAnimator.SetBool(isJumpRoundBegin,false);
		heroAnimator.SetBool(isJumpRotateBegin,false);
		heroAnimator.SetBool(isDownBegin,false);
		heroAnimator.SetBool(isDownOver,false);
		heroAnimator.SetBool(isBackHeaderAnimator,false);
		heroAnimator.SetBool(isCollider,false);
		heroAnimator.SetBool(isPushDown,false);
		heroAnimator.SetBool(isDownUseFace,false);
		heroAnimator.SetBool(isDownUseBody,false);
		heroAnimator.SetBool(isRunEye,false);
		heroAnimator.SetBool(isRunQuick,false);
		heroAnimator.SetBool(isRunQuickOver,false);
	}
	
	 /// <summary>
	 /// Only clears isIdle; each caller sets it first, so together they make an idle pulse.
	 /// </summary>
	 public void HeroIdle(){
		heroAnimator.SetBool(isIdle,false);
	}
	
	public void ResetDeadDownLoop(){
		heroAnimator.SetBool(isIdle,true);
		Invoke("HeroIdle",0.2f);
	}
	
	/// <summary>
	/// Switches to running like Run does, but leaves the Animator speed unchanged.
	/// </summary>
	public void HeroStopWing(){
		heroAnimator.SetBool(isIdle,false);
		heroAnimator.SetBool(isRunAnimator,true);
	}
	
	public void ShowHeroMeshRender(){
		heroMeshRender.enabled = true;
	}
	
	public void HideHeroMeshRender(){
		heroMeshRender.enabled = false;
	}
	
	/// <summary>
	/// Activating the collider object grows its sphere radius from 1 to 6; deactivating shrinks it
	/// back, over t00p seconds in each case.
	/// </summary>
	public void ChangeAriPlaneCollider(bool flag){
		if(paperAirPlaneCollider != null){
			paperAirPlaneCollider.SetActive(flag);
			if(flag)
				StartCoroutine(ChangeSphereColliderRadiusBig(this.sphereCollider));
			else
				StartCoroutine(ChangeSphereColliderRadiusSmall(this.sphereCollider));
		}
		else
			Debug.Log("heroinfo paperAirPlaneCollider is null");
	}
	
	IEnumerator ChangeSphereColliderRadiusBig(SphereCollider sphereCollider) {        
			float t = 0f;        
			while (t < t00p) {            
				// With t00p at 1, after 0.5 s the radius is Lerp(1, 6, 0.5) = 3.5.
				sphereCollider.radius = Mathf.Lerp (1,6, t / t00p);           
				t += Time.deltaTime; 
				yield return null;       
			}        
			// The loop ends once t reaches t00p, possibly before the last Lerp reached 6, so the
			// exact end value is set here.
			sphereCollider.radius = 6;
	}
	
	IEnumerator ChangeSphereColliderRadiusSmall(SphereCollider sphereCollider) {        
		float t = 0f;        
		while (t < t00p) {            
			sphereCollider.radius = Mathf.Lerp (6,1, t / t00p);           
			t += Time.deltaTime; 
			yield return null;       
		}       
		// Same snap to the end value for the shrinking tween.
		sphereCollider.radius = 1;
	}
	
	
	//属性
	public int Id{
		get{return this.id;}
		set{this.id = value;}
	}
	public int IsUnlock{
		get{return this.isUnlock;}
		set{this.isUnlock = value;}
	}
	
	//audioStr
	public void setAudioStr(string audioStr){
		this.audioIdStr = audioStr;
	}
	
	public string getAudioStr(){
		return this.audioIdStr;
	}
	
	/// <summary>
	/// Returns 0 when no string was set. Otherwise it splits on ';' and picks one part at random:
	/// "1;2;3" gives three parts, index 0 to 2, so one of ids 1, 2 or 3.
	/// </summary>
	public int getRandomAudioId(){
		if(audioIdStr == null){
			Debug.Log("error hero audio in Heor_Config");
			return 0;
		}
		if(audioIdStr.IndexOf(';') == 0){	
			return int.Parse(audioIdStr);
		}
		
		string[] audioIds = audioIdStr.Split(';');
		int randomIndex = Random.Range(0,audioIds.Length);
		return int.Parse(audioIds[randomIndex]);
	}
	
	public void PlayVoice(){
		int audioId = getRandomAudioId();
		// Resolves the random id to a clip through GameAssetPool and plays it as hero audio.
		AudioClip audioClip = GameAssetPool.GetInstance().GetAudioClip(audioId);
		MusicManager.GetInstance().PlayHeroAudio(audioClip);
	}
}
