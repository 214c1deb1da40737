/*
 * Two implicit choices: DoNothing is 0 and so the default, and EnableThenPlay is 1.
 */
namespace AnimationOrTween
{
    public enum EnableCondition
    {
        DoNothing,
        EnableThenPlay
    }
}
