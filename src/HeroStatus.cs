/// <summary>
/// Five hero states numbered implicitly from 0 to 4, with IDLE as the default.
/// </summary>
public enum HeroStatus
{
    IDLE,
    RUN,
    JUMP,
    DOWN,
    DEAD
}
