/*
 * Unity component with a flag and a label but no behaviour: Start is empty.
 */
using UnityEngine;

public class BeiJingNotice : MonoBehaviour 
{
	public bool isMainMenu;
	public UILabel noticeLabel;
	
	private void Start () 
	{
	}
}
