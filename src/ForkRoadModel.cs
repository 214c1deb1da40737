//岔路
public class ForkRoadModel
{
	private int id;
	private string name;
	/// <summary>
	/// titleId is a plain int; no lookup of the title happens here.
	/// </summary>
	private int titleId;
	/// <summary>
	/// Each of the left, middle and right roads has a ForkRoadType and a difficulty string, and the
	/// string is kept exactly as given, not parsed here.
	/// </summary>
	private ForkRoadType leftRoadtype;
	private string leftRoadDiffcult;
	private ForkRoadType middleRoadtype;
	/// <summary>
	/// The middle and right difficulty fields leave 'Road' out of their names, unlike
	/// leftRoadDiffcult, and their accessors follow the field names.
	/// </summary>
	private string middleDiffcult;
	private ForkRoadType rightRoadtype;
	private string rightDiffcult;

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
	public int getTitleId()
	{
		return titleId;
	}
	public void setTitleId(int titleId)
	{
		this.titleId = titleId;
	}
	public ForkRoadType getLeftRoadtype()
	{
		return leftRoadtype;
	}
	/// <summary>
	/// These setters accept any ForkRoadType value, even one outside the declared members, because
	/// C# enums do not check their range.
	/// </summary>
	public void setLeftRoadtype(ForkRoadType leftRoadtype)
	{
		this.leftRoadtype = leftRoadtype;
	}
	public string getLeftRoadDiffcult()
	{
		return leftRoadDiffcult;
	}
	public void setLeftRoadDiffcult(string leftRoadDiffcult)
	{
		this.leftRoadDiffcult = leftRoadDiffcult;
	}
	public ForkRoadType getMiddleRoadtype()
	{
		return middleRoadtype;
	}
	public void setMiddleRoadtype(ForkRoadType middleRoadtype)
	{
		this.middleRoadtype = middleRoadtype;
	}
	public string getMiddleDiffcult()
	{
		return middleDiffcult;
	}
	public void setMiddleDiffcult(string middleDiffcult)
	{
		this.middleDiffcult = middleDiffcult;
	}
	public ForkRoadType getRightRoadtype()
	{
		return rightRoadtype;
	}
	public void setRightRoadtype(ForkRoadType rightRoadtype)
	{
		this.rightRoadtype = rightRoadtype;
	}
	public string getRightDiffcult()
	{
		return rightDiffcult;
	}
	public void setRightDiffcult(string rightDiffcult)
	{
		this.rightDiffcult = rightDiffcult;
	}
	
}
