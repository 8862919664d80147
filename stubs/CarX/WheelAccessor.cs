// Stands in for the vehicle-physics SDK's per-wheel component (CarX.WheelAccessor): what one wheel is doing.
using UnityEngine;

namespace CarX
{
    public class WheelAccessor : MonoBehaviour
    {
        /// <summary>Longitudinal slip, 0 when rolling, 1 when spinning or locked at full slide.</summary>
        internal float slip;

        /// <summary>Tyre squeal loudness, 0..1, from the slip.</summary>
        public float GetSkidVolume() => Mathf.Clamp01((slip - 0.05f) / 0.3f);
    }
}
