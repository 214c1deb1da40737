/*
 * Lists activation events, many with True and False variants, inside the AnimationOrTween
 * namespace.
 */
namespace AnimationOrTween
{
    public enum Trigger
    {
        /// <summary>
        /// Implicit values run from OnClick as 0 to OnSelectFalse as 13.
        /// </summary>
        OnClick,
        OnHover,
        OnPress,
        OnHoverTrue,
        OnHoverFalse,
        OnPressTrue,
        OnPressFalse,
        OnActivate,
        OnActivateTrue,
        OnActivateFalse,
        OnDoubleClick,
        OnSelect,
        OnSelectTrue,
        OnSelectFalse
    }
}
