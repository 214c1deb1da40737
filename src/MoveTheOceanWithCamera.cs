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
    /// Copies only the camera's x and z; height stays fixed. Reads and writes world position.
    /// </summary>
    void MoveWithCamera()
    {
        float px = Camera.main.transform.position.x;
        float pz = Camera.main.transform.position.z;
        transform.position = new Vector3(px, transform.position.y, pz);
    }
}
