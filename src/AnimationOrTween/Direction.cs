/*
 * Holds a signed direction whose zero member, Toggle, is the default value.
 */
namespace AnimationOrTween
{
    public enum Direction
    {
        Reverse = -1,
        Toggle = 0,
        Forward = 1
    }
}
