/// <summary>
/// Three upgrade contexts numbered explicitly: Main is 0, Relieve is 1 and GameOver is 2.
/// </summary>
public enum UpgradeUIEnum
{
    Main = 0,
    Relieve = 1,
    GameOver = 2
}
