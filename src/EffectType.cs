/// <summary>
/// Life is 0 and therefore the default, even though Start is listed first.
/// </summary>
public enum EffectType 
{
    Start = 1,
    Life = 0,
    End=2
}
