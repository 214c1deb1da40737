/*
 * Builds the recharge shop. UpdateAllGoods clears panelParent and starts a coroutine that, after
 * one frame, takes the recharge list from ConfigContext in ShowOrder order. For each entry it
 * instantiates goodsPrefab and configures the entry's Recharge component. Closing is refused with
 * alert 12038 while a recharge is in progress, which matches the check in Recharge itself.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class RechargePopupPanel : GameBasePanel
{

    public Transform closeMenu;

    public Transform panelParent;

    public GameObject goodsPrefab;



    void Start()
    {
        UIEventListener.Get(closeMenu.gameObject).onClick += ClosePopupHandler;
    }

    public void UpdateAllGoods()
    {
        Debug.Log("update goods");
        GameObjectUtil.DestroyChildren(panelParent);
        StartCoroutine(ShowGoods(goodsPrefab, panelParent));
    }

    private void ClosePopupHandler(GameObject go)
    {
		MusicManager.GetInstance ().PlayUIAudio (14024);
        if (LoadingController.Instance.loginProxy.GetIsNowRecharge())
        {
            AlertTextModel priceAlert = ConfigContext.GetInstance().GetAlertTextById(12038);
            Alert.ShowSingle(priceAlert.getText(), priceAlert.getTime());
            return;
        }
        PanelController.getInstance().HidePopup(PanelController.UIPanelEnum.RechargeMenuPanel);
        PanelController.getInstance().HideBlackBackGround();
    }

    GameObject CreateGoodsSprite(GameObject goodsPrefab)
    {
        GameObject go = Instantiate(goodsPrefab) as GameObject;
        return go;
    }
    
    IEnumerator ShowGoods(GameObject goodsPrefab, Transform panelParent) {
        yield return null;

        List<RechargeModel> rechargeList = ConfigContext.GetInstance().GetRechargeList();

        // Works on a sorted copy, so removing an entry below does not change the list held by
        // ConfigContext.
        List<RechargeModel> models = rechargeList.OrderBy(s => s.ShowOrder).ToList();

        for (int i = 0; i < models.Count; i++)
        {
            // Entry 6001 is dropped once the player's IsBuyYangYangFuZhuang flag is 1. The break
            // ends the loop right after the removal, so the shifted indices are never read.
            if (models[i].Id == 6001 && PlayerSession.getInstance().PlayerInfo.IsBuyYangYangFuZhuang == 1)
            {
                models.Remove(models[i]);
                break;
            }
        }

        for (int i = 0; i < models.Count; i++)
        {

            GameObject go = CreateGoodsSprite(goodsPrefab);
            if (go != null)
            {
                // Places items two per row, 200 units apart: i=0 gives (-100, 100), i=1 gives
                // (100, 100), and i=3 gives (100, -100).
                int mod = i / 2;
                int rem = i % 2;
                Vector3 defPos = new Vector3(rem * 200 - 100, mod * -200 + 100, 0);
                go.transform.parent = panelParent;
                go.transform.localPosition = defPos;
                go.transform.localScale = Vector3.one;
                go.GetComponent<Recharge>().id = models[i].Id;
                go.GetComponent<Recharge>().SetIcon(models[i].Icon);
                go.GetComponent<Recharge>().SetPrice(models[i].Price.ToString());
                go.GetComponent<Recharge>().SetDescribe(models[i].ShowStr);
				// A discount string of exactly "0" hides the discount badge. Any other value,
				// including an empty string, is shown as text.
				if("0".Equals(models[i].Discount))
				{
					go.GetComponent<Recharge>().HideDisCount();
				}else{
					go.GetComponent<Recharge>().SetDisCuont(models[i].Discount);
				}
                go.GetComponent<Recharge>().SetItemInfo(models[i]);

            }

        }
    }
}
