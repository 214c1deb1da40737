/// <summary>
/// Two alert window outcomes: Sure is 0 and the default, and Cancel is 1.
/// </summary>
public enum AlertWindowEnum
{
    Sure=0,
    Cancel=1
}
