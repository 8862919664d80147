using UnityEngine;

/// <summary>
/// The drag race's intro cut-scene in the race scene; the UI tests turn it off to reach the race
/// at once.
/// </summary>
public class DragIntro : MonoBehaviour
{
}
