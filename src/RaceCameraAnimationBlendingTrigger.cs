/*
 * Blends a race camera toward an animated pose, fading the effect in and out over the animation's
 * normalized time.
 */
using UnityEngine;

public class RaceCameraAnimationBlendingTrigger : RaceCameraAnimationTriggerDebug
{
    [SerializeField]
    private Vector2 blendigPercent = new Vector2(0.1f,0.1f);

    /// <summary>
    /// Rises from 0 to 1 over the first x fraction of the clip, stays at 1, then falls to 0 over
    /// the last y fraction; with x = 0.1, time 0.05 gives 0.5.
    /// </summary>
    private float GetCurrentBlendingFactor()
    {
        return (AnimState.normalizedTime < blendigPercent.x ? (AnimState.normalizedTime / blendigPercent.x) 
            : ((AnimState.normalizedTime > 1.0f - blendigPercent.y) ? ((1.0f - AnimState.normalizedTime) / blendigPercent.y) 
                : 1.0f));
    }

    protected override Vector3 MergePositions(Vector3 p1, Vector3 p2, Vector3 carPos)
    {
        return Vector3.Lerp(p1, p2 + carPos, GetCurrentBlendingFactor());
    }

    protected override void AdjustRotation(Transform camTransform, Vector3 carPos)
    {
        Quaternion rotation = Quaternion.LookRotation(GetPOIPosition(carPos) - camTransform.position);
        camTransform.rotation = Quaternion.Lerp(camTransform.rotation, rotation, GetCurrentBlendingFactor());
    }

    /// <summary>
    /// Point the camera turns toward; defaults to the car position.
    /// </summary>
    protected virtual Vector3 GetPOIPosition(Vector3 carPos)
    {
        return carPos;
    }
}
