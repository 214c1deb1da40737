/*
 * Data holder for an id, a title and a number. setTitle and setNum write the same fields as the
 * Title and Num setters.
 */
using UnityEngine;

public class TiaoZiModel
{
	private int id;
	private string title;
	private int num;
	
	public TiaoZiModel()
	{
		
	}

	public int Id
	{
		get{
			return id;
		}
		set{
			id = value;
		}
	}

	public string Title
	{
		get{
			return title;
		}
		set{
			title = value;
		}
	}

	public int Num
	{
		get{
			return num;
		}
		set{
			num = value;
		}
	}

	public void setTitle(string _title)
	{
		title = _title;
	}

	public void setNum(int _num)
	{
		num = _num;
	}
}
