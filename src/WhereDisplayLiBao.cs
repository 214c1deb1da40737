/// <summary>
/// Independentdisplay is 0 and the default, and DisplayInItemList is 1.
/// </summary>
public enum WhereDisplayLiBao
{
    Independentdisplay=0,
    DisplayInItemList=1
}
