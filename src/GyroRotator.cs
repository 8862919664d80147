/*
 * Each frame it turns the object by the device gyro rate and eases it back toward zero rotation;
 * Norm maps angles above 180 to negative, so 350 becomes -10.
 */
using UnityEngine;


public class GyroRotator : MonoBehaviour
{
    void Start()
    {
        Input.gyro.enabled = true;
    }

    void Update()
    {
        Vector3 gyro = Input.gyro.rotationRate;
        Vector3 diff = Norm(transform.localRotation.eulerAngles) * Time.smoothDeltaTime * 10;

        transform.Rotate(new Vector3(-gyro.x - diff.x, -gyro.y - diff.y, gyro.z - diff.z));
    }

    private Vector3 Norm(Vector3 r)
    {
        return new Vector3(Norm(r.x), Norm(r.y), Norm(r.z));
    }

    private float Norm(float a)
    {
        if (a > 180) return a - 360;
        return a;
    }
}
