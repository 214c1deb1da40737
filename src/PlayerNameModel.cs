/// <summary>
/// Holds a player's id, name and surname as private fields. Each field is read and written only
/// through its own get and set pair, with no checks.
/// </summary>
public class PlayerNameModel
{
	public PlayerNameModel ()
	{
	}
	private int id;
	private string name;
	private string surName;
	
	public int getId()
	{
		return id;
	}
	
	public void setId(int id)
	{
		this.id = id;
	}
	
	public string getName()
	{
		return name;
	}
	
	public void setName(string name)
	{
		this.name = name;
	}
	
	public string getSurName()
	{
		return surName;
	}
	
	public void setSurName(string name)
	{
		this.surName = name;
	}
	
}
