/// <summary>
/// Three gender values, implicitly 0 to 2, with DC_UNKNOWN as the default.
/// </summary>
public enum DCGender
{
    DC_UNKNOWN,
    DC_MALE,
    DC_FEMALE
}
