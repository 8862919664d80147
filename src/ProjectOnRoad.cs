/*
 * Keeps the object level on the ground plane. Each frame it restores its starting local pose, then
 * removes world tilt and pins its world height at 0.01.
 */
using UnityEngine;

public class ProjectOnRoad : MonoBehaviour
{
    private Vector3 localPosition;
    private Quaternion localRotation;
    private Transform cachedTransform;

    void Awake()
    {
        cachedTransform = transform;
    }

    void Start()
    {
        localPosition = cachedTransform.localPosition;
        localRotation = cachedTransform.localRotation;
    }

    public void Update()
    {
        transform.localPosition = localPosition;
        transform.localRotation = localRotation;

        var pos = cachedTransform.position;
        var rot = cachedTransform.rotation;

        // Rotates the current up vector onto world up, which removes pitch and roll but keeps
        // heading.
        transform.rotation = Quaternion.FromToRotation(rot * Vector3.up, Vector3.up) * rot;
        transform.position = new Vector3(pos.x, 0.01f, pos.z);
    }
}
