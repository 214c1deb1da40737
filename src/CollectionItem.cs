/*
 * A pickup that stays on only part of its spawns. When touched by the hero it counts a red bag or
 * a gold box on the player session and shows a flying icon, unless performance is set to Low.
 */
using UnityEngine;


//集字特殊物体
public class CollectionItem : ItemSpawn {

	public CollectionItemType collectionItemType;
	
	public int showRate = 50;
	public override void MyOnEnableAction ()
	{
		//重写父类的MyOnEnableAction方法
		base.MyOnEnableAction ();
        
        //产生几率
		int random = UnityEngine.Random.Range(0, 100);
		// Range(0, 100) yields 0 to 99, and the item stays only when the roll is at most showRate:
		// with 50, 51 of 100 rolls keep it.
		if (random > showRate)
		{
            //physicsItemm.cs中的方法
			setMyActive(false);
		}
	}
    
	void OnTriggerEnter(Collider other) {
		if (other.CompareTag(HeroController.HERO) || other.CompareTag(HeroController.WIDICHONGCI)){

			PlayEatingEffect ();
			
			switch (this.collectionItemType) {
			    case CollectionItemType.RedBag:
				PlayerSession.getInstance().SaveCollectionProgress(1);
                if (GamePlay.main.gamePerformance != GamePerformanceEnum.Low)
                {
                    //添加飞行
                    PlayerSession.getInstance().ShowSocreController.ShowAlert(1, 
                        PlayerSession.getInstance().heroController.getFlyStarPoint().position, 
                        FlyItemTypeEnum.RedBag, 0);
                }
				break;
			    case CollectionItemType.GoldBox:
				PlayerSession.getInstance().SetGoldBoxCount(1);
                //DataEye统计:成就礼包产生量统计
                DataEyeEvent.GetInstance().GoldBoxProduceCount();

				if (GamePlay.main.gamePerformance != GamePerformanceEnum.Low)
                {
                    //添加飞行
                    PlayerSession.getInstance().ShowSocreController.ShowAlert(1, 
                        PlayerSession.getInstance().heroController.getFlyStarPoint().position, 
                        FlyItemTypeEnum.GoldBox, 0);
                }

				break;

			}		

			// Deactivates after any hero contact, even for a type that has no case above.
			this.setMyActive(false);
		}
	}
}
