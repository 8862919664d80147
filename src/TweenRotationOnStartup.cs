/*
 * Rotates its GameObject to the configured Euler angles over duration seconds whenever StartUp
 * runs.
 */
using UnityEngine;

public class TweenRotationOnStartup : MonoBehaviour
{
    [SerializeField]
    private Vector3 rotation = Vector3.zero;

    [SerializeField]
    private float duration = 0.2f;

    private void StartUp()
    {
        TweenRotation.Begin(gameObject, duration, Quaternion.Euler(rotation));
    }
}
