/*
 * Holds references to an icon and two labels, with no behaviour.
 */
using UnityEngine;

public class ShowUnlockClothesUI : MonoBehaviour {
	public UISprite icon;
	public UILabel unlockTotallabel;
	public UILabel unlockLabel;
	
}
