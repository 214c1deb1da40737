/*
 * Drives the tutorial arrows. ShowArrow turns on the shared mask and one direction's arrow and
 * halts the hero. CloseArrow undoes that for the matching arrow, lets the hero move again and
 * marks the step passed.
 */
using UnityEngine;

public class PlayerGuide : MonoBehaviour {
	public GameObject  arrowMask;
	public GameObject  leftArrow;
	public GameObject  rightArrow;
	public GameObject  upArrow;
	public GameObject  downArrow;

	public void ShowArrow(ArrowDirection direction){
		switch (direction) {
		case ArrowDirection.left:
			ShowArrowMask();
			leftArrow.SetActive(true);
			PlayerSession.getInstance().heroMoveController.StopMove();
			break;
		case ArrowDirection.right:
			ShowArrowMask();
			rightArrow.SetActive(true);
			PlayerSession.getInstance().heroMoveController.StopMove();
			break;
		case ArrowDirection.up:
			ShowArrowMask();
			upArrow.SetActive(true);
			PlayerSession.getInstance().heroMoveController.StopMove();
			break;
		case ArrowDirection.down:
			ShowArrowMask();
			downArrow.SetActive(true);
			PlayerSession.getInstance().heroMoveController.StopMove();
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Acts only when that direction's arrow is active, so closing a direction that is not shown
	/// changes nothing; closing the up arrow also clears IsGuide, ending the guide.
	/// </summary>
	public void CloseArrow(ArrowDirection direction){
		switch (direction) {
		case ArrowDirection.left:
			if(leftArrow.activeSelf){
				CloseArrowMask();
				leftArrow.SetActive(false);
				PlayerSession.getInstance().heroMoveController.ResetMove();
				PlayerSession.getInstance().IsGuideThrough = true;
			}
			break;
		case ArrowDirection.right:
			if(rightArrow.activeSelf){
				CloseArrowMask();
				rightArrow.SetActive(false);
				PlayerSession.getInstance().heroMoveController.ResetMove();
				PlayerSession.getInstance().IsGuideThrough = true;
			}
			break;
		case ArrowDirection.up:
			if(upArrow.activeSelf){
				CloseArrowMask();
				upArrow.SetActive(false);
				PlayerSession.getInstance().heroMoveController.ResetMove();
				PlayerSession.getInstance().IsGuideThrough = true;
				PlayerSession.getInstance().IsGuide = false;
			}
			break;
		case ArrowDirection.down:
			if(downArrow.activeSelf){
				CloseArrowMask();
				downArrow.SetActive(false);
				PlayerSession.getInstance().heroMoveController.ResetMove();
				PlayerSession.getInstance().IsGuideThrough = true;
			}
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// One mask is shared by all arrows, so closing any shown arrow hides it.
	/// </summary>
	void ShowArrowMask(){
		arrowMask.SetActive(true);
	}

	void CloseArrowMask(){
		arrowMask.SetActive(false);
	}
}
