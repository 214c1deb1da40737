/*
 * Drives a rabbit Animator through bool parameters. Awake caches the parameter hashes and picks
 * one of two starting states at random. ChangeTest and ChangTes2 call each other through Invoke
 * every 3 seconds, switching between the move-to-relax and relax-to-move transition flags.
 */
using UnityEngine;

public class RabbitController : MonoBehaviour {

	public Animator rabbitAnimator;
	private int isIdel, isRelaxIdel, isMove, isRelaxIdelToMove, isMoveToRelaxIdel;
	
	void Awake () {
		isIdel = Animator.StringToHash ("isIdel");
		isRelaxIdel = Animator.StringToHash ("isRelaxIdel");
		// The isMove field maps to the Animator parameter named isRun.
		isMove = Animator.StringToHash ("isRun");
		isRelaxIdelToMove = Animator.StringToHash ("isRelaxIdelToMove");
		isMoveToRelaxIdel = Animator.StringToHash ("isMoveToRelaxIdel");
		RandomAnimation ();
	}
	
	private void RandomAnimation ()
	{
		// All transition flags are cleared first, so afterwards only the chosen state's bools are
		// true. isIdel is not touched here.
		rabbitAnimator.SetBool (isRelaxIdel, false);
		rabbitAnimator.SetBool (isMove, false);
		rabbitAnimator.SetBool (isRelaxIdelToMove, false);
		rabbitAnimator.SetBool (isMoveToRelaxIdel, false);
		// Random.Range with int arguments excludes the upper bound, so it returns only 0 or 1 and
		// the default branch is never reached.
		int randomIndex = Random.Range (0, 2);
		switch (randomIndex) {
			case 0:
				rabbitAnimator.SetBool (isMove, true);
				rabbitAnimator.SetBool (isRelaxIdel, false);
				break;
			case 1:
				rabbitAnimator.SetBool (isMove, false);
				rabbitAnimator.SetBool (isRelaxIdel, true);
				break;
			default:
				rabbitAnimator.SetBool (isMove, true);
				rabbitAnimator.SetBool (isRelaxIdel, false);
				break;
		}
	}

	private void ChangeTest ()
	{
		rabbitAnimator.SetBool (isIdel, false);
		rabbitAnimator.SetBool (isMove, false);
		rabbitAnimator.SetBool (isRelaxIdel, false);
		rabbitAnimator.SetBool (isRelaxIdelToMove, false);
		rabbitAnimator.SetBool (isMoveToRelaxIdel, true);
		Invoke ("ChangTes2", 3);
	}
	
	private void ChangTes2 ()
	{
		rabbitAnimator.SetBool (isIdel, false);
		rabbitAnimator.SetBool (isMove, false);
		rabbitAnimator.SetBool (isRelaxIdel, false);
		rabbitAnimator.SetBool (isRelaxIdelToMove, true);
		rabbitAnimator.SetBool (isMoveToRelaxIdel, false);
		Invoke ("ChangeTest", 3);
	}
}
