/// <summary>
/// Counts that the game keeps in float fields (run coins, score, item counts, level progress),
/// read and changed as whole numbers.
/// </summary>
public class MyIntAndFloatUtil
{
	/// <summary>
	/// The whole part of the stored value.
	/// </summary>
	public static int GetFloatToInt (float value)
	{
		return (int)value;
	}

	/// <summary>
	/// Adds a whole amount (negative to take away) to the stored value.
	/// </summary>
	public static float SetIntToFloat (float oldValue, int add)
	{
		return oldValue + add;
	}

	/// <summary>
	/// Sets the stored value outright.
	/// </summary>
	public static float SetIntToFloat (float value)
	{
		return value;
	}
}
