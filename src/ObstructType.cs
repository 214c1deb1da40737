/// <summary>
/// Obstruct kinds with explicit values: Dynamic is 0, Static is 1 and ZhongDian is 2.
/// </summary>
public enum ObstructType
{
    Dynamic = 0,
    Static=1,
    ZhongDian=2
}
