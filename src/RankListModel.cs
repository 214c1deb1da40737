/// <summary>
/// Stores one ranking entry: an id, a place number, a nickname and a score. Each has a plain get
/// and set method, with no checks or derived values.
/// </summary>
public class RankListModel
{
	private int id;
	private int number;
	private string nickName;
	private int score;
	
	public RankListModel ()
	{
		
	}
	
	public void setId(int id){
		this.id = id;
	}

	public int getId(){
		return id;
	}

	public void setNumber (int num){
		number = num;
	}

	public int getNumber(){
		return number;
	}

	public void setScore(int score){
		this.score = score;
	}

	public int getScore(){
		return score;
	}

	public void setNickName(string nickName)
	{
		this.nickName = nickName;	
	}

	public string getNickName()
	{
		return this.nickName;
	}
}
