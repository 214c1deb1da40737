using UnityEngine;

/// <summary>
/// 跳的道具的父类
/// </summary>
public class ItemSpawn : MonoBehaviour
{
	public DynamicObstruct[] obstructs;
	
	public int id;// id
	public bool myActive;

	public int parentId;
	public int parentSubId;
	//是否能播放吃道具的粒子动画
	public bool isCanPlayEatingEffect = false;
	public ItemTypeEnum itemType = ItemTypeEnum.GoldCoin;
	
	private int attackValue = 1;
	
	public ItemPositionEnum itemPosition = ItemPositionEnum.Middle;
	
	public GameObject downItemEffect;
	
	
	
	
    public AudioClip redBagClip;
	
	/// <summary>
	/// Play the eating effect.
	/// 用来控制，播放吃道具的粒子特效
	/// </summary>
	public void PlayEatingEffect()
	{
		// The particle and sound play only for items flagged as able to, and the sound only if a
		// clip is assigned.
		if(isCanPlayEatingEffect)
		{
			
			
			PlayerSession.getInstance().heroController.PlayYangTiParticle();
			
            if (redBagClip != null)
            {
                MusicManager.GetInstance().PlayMyAudioAtPoint(redBagClip);
            }
		}
	}
	
	/// <summary>
	/// Gets the identifier.
	/// 获取id
	/// </summary>
	/// <returns>The identifier.</returns>
	public int getId()
	{
		return this.id;
	}
	/// <summary>
	/// Sets the identifier.
	/// //设置id
	/// </summary>
	/// <param name="id">Identifier.</param>
	public void setId(int id)
	{
		this.id = id;
	}
	
	/// <summary>
	/// Gets the parent identifier.
	/// 获取父节点的id
	/// </summary>
	/// <returns>The parent identifier.</returns>
	public int getParentId()
	{
		return this.parentId;
	}
	/// <summary>
	/// Sets the parent identifier.
	/// //设置父节点id
	/// </summary>
	/// <param name="parentId">Parent identifier.</param>
	public void setParentId(int parentId)
	{
		this.parentId = parentId;
	}
	
	/// <summary>
	/// Gets the parent sub identifier.
	/// 获取场景subId
	/// </summary>
	/// <returns>The parent sub identifier.</returns>
	public int getParentSubId()
	{
		return this.parentSubId;
	}
	/// <summary>
	/// Sets the parent sub identifier.
	/// 设置场景subId
	/// </summary>
	/// <param name="parentSubId">Parent sub identifier.</param>
	public void setParentSubId(int parentSubId)
	{
		this.parentSubId = parentSubId;
	}
	
	public ItemTypeEnum getItemType()
	{
		return this.itemType;
	}
	
	public void setItemType(ItemTypeEnum itemType)
	{
		this.itemType = itemType;
	}
	
	
	public bool getMyActive()
	{
	    return this.myActive;	
	}
	
	public int getAttackValue()
	{
		return this.attackValue;	
	}
	
	public void setAttackValue(int attackValue)
	{
		 this.attackValue = attackValue;
	}
	
	public ItemPositionEnum getItemPosition()
	{
		return this.itemPosition;
	}
	
	public void setItemPosition(ItemPositionEnum itemPosition)
	{
		this.itemPosition = itemPosition;
	}
	

	//==============================================生命周期方法==================================
	
	void OnEnable()
	{	
        // Hides the drop effect on reuse so it does not show on a freshly spawned item.
        if (downItemEffect != null)
        {
            downItemEffect.SetActive(false);
        }
		// myActive is forced to true on every enable, then subclasses run their own setup.
		this.myActive = true;
		MyOnEnableAction();
	}
	
	public virtual void MyOnEnableAction()
	{
		
	}
	
	/// <summary>
	/// Sets my active.
	/// //设置激活状态
    /// </summary>
	/// <param name="active">If set to <c>true</c> active.</param>
	public void setMyActive(bool active)
	{
		this.myActive = active;
		this.gameObject.SetActive(active);
	}
	
	/// <summary>
	/// Always makes the colliders triggers; the active argument is not read.
	/// </summary>
	public void setObstructsIsTrigger(bool active)
	{
		if(obstructs.Length>0){
			for(int i=0;i<obstructs.Length;i++){
				if(obstructs[i]!=null){
					BoxCollider boxCollider=obstructs[i].gameObject.GetComponent<BoxCollider>();
				    boxCollider.isTrigger=true;
				}else{
					Debug.Log("obstructs is null");	
				}
			}
		}
	}
	public virtual void setGoldCoinsCollider(bool active){
		
	}
	
	public virtual void setGoldCoinHeight(bool active){
		
	}

    public virtual void DoSth()
    {
    }

    //生物钟上， 播放道具下降时候的粒子效果
    public void PlayDownItemEffect()
    {
        if (downItemEffect != null)
        {
            downItemEffect.SetActive(false);
            downItemEffect.SetActive(true);
        }
    }
	
}
