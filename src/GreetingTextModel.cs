/// <summary>
/// Data holder for an id, a text and a name, each read and written through get/set methods.
/// </summary>
public class GreetingTextModel
{
	private int id;
	private string text;
	private string name;
	
	public GreetingTextModel()
	{
	}

	public void setId(int outId)
	{
		id = outId;
	}

	public int getId()
	{
		return id;
	}

	public void setText(string outText)
	{
		text = outText;
	}

	public string getText()
	{
		return text;
	}

	public void setName(string outName)
	{
		name = outName;
	}

	public string getName()
	{
		return name;
	}
}
