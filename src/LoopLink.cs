/// <summary>
/// A ring of items (HeroSelect's hero carousel), after the last comes the first again. HeroSelect
/// only creates one and keeps its heroes in lists, so it holds nothing yet.
/// </summary>
public class LoopLink<T>
{
}
