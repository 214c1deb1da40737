/// <summary>
/// Four game states with explicit values from 0 to 3, with Ready as the default.
/// </summary>
public enum GameStatusEnum
{
    Ready = 0,
    Start = 1,
    Pause = 2,
    GameOver = 3
}
