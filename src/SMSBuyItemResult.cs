/// <summary>
/// Result strings that native purchase, share and login answers are compared against.
/// </summary>
public class SMSBuyItemResult
{
 	public static string Buy_Success = "Success";
	public static string Buy_Cancel = "Cancel";
	public static string Buy_Fail = "Fail";	
}
