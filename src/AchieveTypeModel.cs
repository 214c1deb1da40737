/*
 * Plain data holder that links an id and an integer type to the id of that type's first
 * achievement.
 */
using UnityEngine;

public class AchieveTypeModel
{
	private int id;
	private int type;
	private int firstAchieveId;

	public int Id {
		get {
			return id;
		}
		set {
			id = value;
		}
	}
	
	public int Type {
		get {
			return type;
		}
		set {
			type = value;
		}
	}
	
	public int FirstAchieveId {
		get {
			return firstAchieveId;
		}
		set {
			firstAchieveId = value;
		}
	}
}
