/*
 * A base panel component. WidgetEnabled switches every UIWidget, Collider and UIButton on the
 * given transform and its children on or off together.
 */
using UnityEngine;

//游戏基础界面类
public class GameBasePanel : MonoBehaviour {
	void Start () {
		
	}

	public void WidgetEnabled(Transform parent ,bool abled)
	{
		// GetComponentsInChildren is called without includeInactive, so components on inactive
		// objects are left unchanged.
		UIWidget[] wds = parent.GetComponentsInChildren<UIWidget> ();
		foreach (UIWidget wd in wds) {
			wd.enabled = abled;
		}
		Collider[] cls = parent.GetComponentsInChildren<Collider> ();
		foreach (Collider cl in cls) {
			cl.enabled = abled;
		}
		UIButton[] btns = parent.GetComponentsInChildren<UIButton> ();
		foreach (UIButton btn in btns) {
			btn.enabled = abled;
		}
	}
}
