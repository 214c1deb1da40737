/*
 * Display for a collected item; its two setters write the count text and the icon sprite name.
 */
using UnityEngine;

public class HaveGetItem : MonoBehaviour {
	
	public UILabel itemCount;
	public UISprite itemIcon;

	//设置图标的数量
	public void setCountLabel(string count){
		itemCount.text = count;
	}

	//设置道具图标
	public void setItemIcon(string iconName){
		itemIcon.spriteName = iconName;
	}

}
