/*
 * A greeting pickup that, on each enable, picks a greeting and swaps in the material whose name
 * matches its text, or else hides itself. Outside activities it shows the first greeting not yet
 * collected, with a chance set by showRate; in an activity it draws from session lists instead.
 * When the hero touches it, the chosen id is saved as collected and the on-screen collection
 * display is refreshed.
 */
using UnityEngine;
using System.Collections.Generic;

public class GreetingItem : ItemSpawn {
	private int greetingId;
	//物体mash
	public MeshRenderer meshRender;
	//物体材质
	public List<Material> materialList;
	public int showRate = 50;
	/// <summary>
	/// Creats the material.
	/// </summary>
	private void CreateMaterial(string words)
	{ 
		if (this.materialList != null) 
		{
			for (int i = 0; i < this.materialList.Count; i++) 
			{
				// There is no break, so with duplicate names the last match wins; with no match
				// the material is left as it was.
				if (materialList[i].name.Equals(words)) 
				{
					meshRender.material = materialList [i];
				}
			}
		}
	}

	public override void MyOnEnableAction ()
	{
		//重写父类的MyOnEnableAction方法
		base.MyOnEnableAction ();
        int random;

		if (PlayerSession.getInstance().NowActivityId == 0) {
        //产生几率
            random = UnityEngine.Random.Range(0, 100);
			//找到成语对应的gameobject
			GreetingValueModel greetingModel = PlayerSession.getInstance().GetFirstNotGetGreetingModel();
			
			if (greetingModel != null) {
				
				// random runs from 0 to 99, so a showRate of 50 keeps the item on 51 of 100 rolls.
				if (random <= showRate)
				{
						
					greetingId = greetingModel.Id;			
					//取得对应gameobject的名字
					string name = ConfigContext.GetInstance().GetGreetingTextModelById(greetingModel.GreetingValue).getName().ToString();
					
					CreateMaterial(name);
				} else {
					//physicsItemm.cs中的方法
					setMyActive(false);
				}
				
			} else {
				setMyActive(false);
				
			} 
        } else {
			if(PlayerSession.getInstance().ChengYuValueList != null && PlayerSession.getInstance().ChengYuValueList.Count > 0)
			{
				//活动中的成语显示
				//在活动中已经显示玩的成语积累 （活动成语顺序） For循环
				//当显示成语达到7的倍数时，检索尚未收集成语表，依次显示没有收集到的成语
				PlayerSession.getInstance().ChengYuOrder++;
				int valueId = 0; 
				// Every seventh activity greeting, such as order 7 or 14, takes the next entry of
				// GreetingValueModelForActivity in turn. The rest are picked at random from
				// ChengYuValueList.
				if(PlayerSession.getInstance().ChengYuOrder%7 == 0)
				{
                    
					valueId = PlayerSession.getInstance().GreetingValueModelForActivity[PlayerSession.getInstance().ChengYuItemOrder].GreetingValue;
					PlayerSession.getInstance().ChengYuItemOrder++;
				} else {
					//随机数必须注意，没有小于0的情况发生，会出现错误
                    valueId = PlayerSession.getInstance().ChengYuValueList[UnityEngine.Random.Range(0, PlayerSession.getInstance().ChengYuValueList.Count)];
					
				}
				
				this.greetingId = valueId;

				//取得对应gameobject的名字
				string name = ConfigContext.GetInstance().GetGreetingTextModelById(valueId).getName().ToString();
				CreateMaterial(name); 

			} else {
				Debug.Log("chengyulist is null ");
				//physicsItemm.cs中的方法
				setMyActive(false);
				return;
			}
        }
	}  
	
	void OnTriggerEnter(Collider other) {
		
		// Only colliders tagged HeroController.HERO or WIDICHONGCI trigger the pickup.
		if (other.CompareTag(HeroController.HERO) || other.CompareTag(HeroController.WIDICHONGCI)){			
        	PlayEatingEffect ();

			if(PlayerSession.getInstance().NowActivityId == 0)
			{
				PlayerSession.getInstance().SaveGreetingIsGet(greetingId);
				
				if(CollectionWordsOnGameplay.GetInstance() != null)
				{
					CollectionWordsOnGameplay.GetInstance().DoOnEnable(greetingId);
				}
			}else 
			{
				PlayerSession.getInstance().SaveGreetingIsGet(greetingId);
				
				if(CollectionWordsOnGameplay.GetInstance() != null)
				{
					CollectionWordsOnGameplay.GetInstance().DoOnEnable(greetingId);
				}
			}
		          
			//physicsItemm.cs中的方法
			this.setMyActive(false);
		}
	}
} 
