using UnityEngine;

public class MoveTheOceanWithCamera : MonoBehaviour
{


    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        MoveWithCamera();
    }

    /// <summary>
    /// Copies only the camera's x and z; height stays fixed. Reads localPosition for both but
    /// writes world position.
    /// </summary>
    void MoveWithCamera()
    {
        float px = camera.transform.localPosition.x;
        float pz = camera.transform.localPosition.z;
        transform.position = new Vector3(px, transform.localPosition.y, pz);
    }
}
