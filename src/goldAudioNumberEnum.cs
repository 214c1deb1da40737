/// <summary>
/// Seven consecutive values, running from one as 14201 to seven as 14207.
/// </summary>
public enum goldAudioNumberEnum
{
    one=14201,
    two=14202,
    three=14203,
    four=14204,
    five=14205,
    six=14206,
    seven=14207
}
