/*
 * Rocks the object about its z axis each frame, 1 degree down then 0.8 up, turning back once the
 * angle passes ±30.
 */
using UnityEngine;

public class SelfRotation : MonoBehaviour
{
    private float xAngle;
    private bool right = true;
    private bool left;

    private void Update()
    {
        if (right || xAngle > 30)
        {
            right = true;
            left = false;
            xAngle -= 1;
        }
        if (left || xAngle < -30)
        {
            right = false;
            left = true;
            xAngle += 0.8f;
        }
        transform.rotation = Quaternion.Euler(0, 0, xAngle);
    }
}
