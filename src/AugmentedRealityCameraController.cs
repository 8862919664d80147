/*
 * Empty Unity component that adds no fields, callbacks or behavior.
 */
using UnityEngine;

public class AugmentedRealityCameraController : MonoBehaviour {
}
