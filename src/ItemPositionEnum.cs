/// <summary>
/// Byte positions numbered from right to left: Right is 1, Middle is 2 and Left is 3.
/// </summary>
public enum ItemPositionEnum:byte
{
    Right =1,
    Middle =2,
    Left=3
}
