/// <summary>
/// ON is 0 and therefore the default, and OFF is 1.
/// </summary>
public enum MusicStatueEnum
{
    ON=0,
    OFF=1
}
