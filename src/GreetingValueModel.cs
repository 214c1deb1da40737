/*
 * Per-player greeting entry. GreetingValue is used as the text lookup id, and IsGetThis == 1 marks
 * the entry as collected.
 */
using System;

public class GreetingValueModel
{
	private int id;
	private int type;	//臭美大礼类型
	private int greetingValueId;
	private int isGetThis;

	public GreetingValueModel()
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

	public int Type
	{
		get{
			return type;
		}
		set{
			type = value;
		}
	}

	public int IsGetThis
	{
		get{
			return isGetThis;
		}
		set{
			isGetThis = value;
		}
	}

	public int GreetingValue
	{
		get{
			return greetingValueId;
		}
		set{
			greetingValueId = value;
		}
	}
}
