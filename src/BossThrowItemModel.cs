/// <summary>
/// One throw entry, an item id and a position, filled in by BossDiffcultModel when it parses
/// pattern strings.
/// </summary>
public class BossThrowItemModel
{
	private int itemId;
	private int position;
	public void setItemId(int itemId){
		this.itemId = itemId;
	}
	public int getItemId(){
		return itemId;
	}
	public void setPosition(int position){
		this.position = position;
	}
	public int getPosition(){
		return position;
	}
}
