/// <summary>
/// Two collider outcomes: Hurt is implicitly 0 and the default, and Death is 1.
/// </summary>
public enum ColliderType
{
    Hurt,
    Death
}
