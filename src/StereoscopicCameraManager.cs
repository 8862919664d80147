/*
 * When Options.IsStereoscopic is set, turns one camera into a side-by-side pair: a holder object,
 * optionally turned by GyroRotator, carries two copies of the camera, and the original camera
 * stops rendering so only the copies draw. CreateEye builds each copy with its children and extra
 * components removed, and links its ScreenFadeSlave to the original's ScreenFade.
 */
using System.Linq;
using UnityEngine;

public class StereoscopicCameraManager
{
    public StereoscopicCameraManager() {}

    public void InitStereoscopicCamera(Camera camera)
    {
        if (Options.IsStereoscopic)
        {
            GameObject cameraHolder = new GameObject("cameraHolder");
            if (Options.IsGyroscopeEnabled)
            {
                cameraHolder.AddComponent<GyroRotator>();
            }

            GameObject leftEye = CreateEye(camera, cameraHolder.transform);
            leftEye.transform.localPosition = Vector3.left * 0.1f;
            // Each eye's viewport rect splits the screen by width: the left eye draws x 0 to 0.5
            // and the right eye x 0.5 to 1, both at full height.
            leftEye.GetComponent<Camera>().rect = new Rect(0f, 0f, 0.5f, 1f);
            leftEye.GetComponent<Camera>().fieldOfView = 50;

            GameObject rightEye = CreateEye(camera, cameraHolder.transform);
            rightEye.transform.localPosition = Vector3.right * 0.12f;
            rightEye.GetComponent<Camera>().rect = new Rect(0.5f, 0f, 0.5f, 1f);
            rightEye.GetComponent<Camera>().fieldOfView = 50;

            cameraHolder.transform.parent = camera.transform;
            cameraHolder.transform.localPosition = Vector3.zero;
            cameraHolder.transform.localRotation = Quaternion.identity;

            // Only the Camera component is disabled, so the original object still moves and its
            // transform still carries the holder and both eyes.
            camera.GetComponent<Camera>().enabled = false;
        }
    }

    static GameObject CreateEye(Camera camera, Transform parent)
    {
        GameObject eyeGameObject = Object.Instantiate(camera.gameObject) as GameObject;

        // remove all children, the eyes do not need them
        foreach (Transform child in eyeGameObject.transform)
        {
            Object.Destroy(child.gameObject);
        }

        eyeGameObject.name = "Eye";

        var components = eyeGameObject.GetComponents<Component>().ToList();
        components.ForEach(c =>
        {
            if (c.GetType() != typeof(Camera) && c.GetType() != typeof(Transform))
            {
                Object.Destroy(c);
            }
        });

        eyeGameObject.transform.parent = parent;
        eyeGameObject.transform.localRotation = Quaternion.identity;

        eyeGameObject.AddComponent<ScreenFadeSlave>().master = camera.GetComponent<ScreenFade>();

        return eyeGameObject;
    }
}
