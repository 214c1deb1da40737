using UnityEngine;

/// <summary>
/// Base of the obstacles that move once set off (Bucket): isActive tells whether it has been set
/// off, ActiveMethod is what it does then.
/// </summary>
public class DynamicObstruct : MonoBehaviour
{
    public bool isActive;

    public virtual void ActiveMethod()
    {
    }
}
