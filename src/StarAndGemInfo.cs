/*
 * Shows the player's counts of the gold coin and diamond items and refreshes them on every enable.
 * Other code can refresh the counts by calling UpdateCount through the static instance set in
 * Awake.
 */
using UnityEngine;

public class StarAndGemInfo : MonoBehaviour {
	public UILabel starNumLabel;
	public UILabel gemNumLabel;

	private static StarAndGemInfo instance = null;
	public static StarAndGemInfo GetInstance(){
		return instance;
	}
	void Awake(){
		instance = this;
	}

	void OnEnable () {
		UpdateCount();
	}
	
	public void UpdateCount(){
		ItemModel starItemModel = PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().GoldCoinItemId);
		starNumLabel.text = starItemModel.getCount().ToString();
		
		
		ItemModel gemItemModel = PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().DiamondItemId);
		gemNumLabel.text = gemItemModel.getCount().ToString();
	}
}
