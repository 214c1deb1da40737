using System.Text;

/// <summary>
/// A number written in base 62 (digits 0-9, then a-z, then A-Z), used to show the player id
/// shorter.
/// </summary>
public class SixtyTwoScale
{
	private const string Digits = "0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ";
	private long value;

	public SixtyTwoScale (long value)
	{
		this.value = value;
	}

	public override string ToString ()
	{
		if (value == 0) {
			return "0";
		}
		StringBuilder sb = new StringBuilder ();
		for (long v = value; v > 0; v /= 62) {
			sb.Insert (0, Digits [(int)(v % 62)]);
		}
		return sb.ToString ();
	}
}
