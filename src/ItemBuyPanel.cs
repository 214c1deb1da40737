/*
 * Fills a UIGrid shop each time the panel is enabled. One frame after clearing it, it builds an
 * entry for each config shop item in ShowOrder order, then one extra entry picked by MasterNowId.
 * It then repositions the grid and sends the OnShowItemCount notification. A shop Type of 0 hides
 * the entry's count; any other Type is used as the item id whose owned count is shown, both here
 * and in OnShowItemCount.
 */
using UnityEngine;
using System.Linq;

public class ItemBuyPanel :GameBasePanel
{
	//是否需要在场景中拖拽相应的预制体.
	public Transform panelParent;
	public GameObject toolsPrefab;
	public System.Collections.Generic.List<GameObject> LiBaoList;
	public GameObject cunZhangZhuFuPrefab;
	public GameObject cunZhangLiWuPrefab;
	public GameObject cunZhangXinFaMingPrefab;
	
	private static ItemBuyPanel itemBuyPanel;

	public static ItemBuyPanel GetInstance(){
		return itemBuyPanel;
	}
	
	void Awake(){
		itemBuyPanel = this;
	}
	
	void OnEnable(){
		// Runs on each enable, so the list is rebuilt every time the panel opens.
		ShowBuyItems();
	}
	
	private void ShowBuyItems(){
		GameObjectUtil.DestroyChildren(this.panelParent);
		StartCoroutine(ShowShop(toolsPrefab, panelParent));
	}
	
	private System.Collections.IEnumerator ShowShop(GameObject itemPrefab, Transform panelParent){
		yield return null;
		System.Collections.Generic.List<ShopModel> shopList = ConfigContext.GetInstance().GetAllShopList();
		// LINQ OrderBy is stable, so entries with equal ShowOrder keep their config order.
		System.Collections.Generic.List<ShopModel> models = shopList.OrderBy(s => s.ShowOrder).ToList();
		
		for(int i = 0; i < models.Count; i++){
            GameObject go = CreateShop(itemPrefab);
			if(go != null){
				ItemModel itemModel = PlayerSession.getInstance().GetItemModelById(models[i].getPriceItemId());
				ItemModel configItemModel = ConfigContext.GetInstance().GetItemById(models[i].getPriceItemId());
				go.transform.parent = panelParent;
				go.transform.localScale = Vector3.one;
				go.GetComponent<Item>().SetIconSprite(models[i].Icon);
				go.GetComponent<Item>().SetSaleTypeSprite(configItemModel.getIcon());
				go.GetComponent<Item>().SetPrice(models[i].getPriceItemCount().ToString());
				// A nonzero Type is both the item counted and the item whose use text is shown.
				if((int)models[i].Type == 0){
					go.GetComponent<Item>().HideCountLabel();
				}
				else{
					go.GetComponent<Item>().SetCuontLabel(itemModel.getCount().ToString());
					configItemModel = ConfigContext.GetInstance().GetItemById((int)models[i].Type);
					go.GetComponent<Item>().SetItemUseDesc(configItemModel.getItemUseDesc());
				}
				go.GetComponent<Item>().toolId = models[i].Id;
				go.GetComponent<Item>().price = models[i].getPriceItemCount(); 
			}
		}
		GameObject goo = null;
		// MasterNowId 0 and 1 both add the same prefab; only 0 to 3 create an entry here.
		switch(PlayerSession.getInstance().MasterNowId){
		case 1:
			goo = CreateShop(cunZhangZhuFuPrefab);
			break;
		case 2:
			goo = CreateShop(cunZhangLiWuPrefab);
			break;
		case 3:
			goo = CreateShop(cunZhangXinFaMingPrefab);
			break;
        case 0:
            goo = CreateShop(cunZhangZhuFuPrefab);
            break;
		}
		goo.transform.parent = panelParent;
		goo.transform.localScale = Vector3.one;
		// The grid is repositioned once, after every entry has been parented.
		panelParent.GetComponent<UIGrid>().Reposition();
		NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.OnShowItemCount, null);
	}
    
    private GameObject CreateShop(GameObject itemPrefab){
		GameObject go = Instantiate(itemPrefab ) as  GameObject;
		return go;
	}
	
	/// <summary>
	/// Refreshes counts on the entries already built without rebuilding the list, reading each
	/// entry's shop config by its toolId.
	/// </summary>
	public void OnShowItemCount(){
		Item[] items = panelParent.GetComponentsInChildren<Item>();
		foreach (Item item in items)
		{
			ShopModel configShopModel = ConfigContext.GetInstance().GetShopById(item.toolId);
			if((int)configShopModel.Type != 0){
				int itemId = (int)configShopModel.Type;
				item.SetCuontLabel(PlayerSession.getInstance().GetItemModelById(itemId).getCount().ToString());
			}
		}
	}
}
