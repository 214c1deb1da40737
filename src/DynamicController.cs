using UnityEngine;

/// <summary>
/// Base of the walkers placed on the track (OxController): Start calls MyStart, every enable calls
/// StartRun and every disable MyOnDisable, so a walker reused from the pool starts again.
/// </summary>
public class DynamicController : MonoBehaviour
{
    void Start()
    {
        MyStart();
    }

    void OnEnable()
    {
        StartRun();
    }

    void OnDisable()
    {
        MyOnDisable();
    }

    public virtual void MyStart()
    {
    }

    public virtual void StartRun()
    {
    }

    public virtual void MyOnDisable()
    {
    }
}
