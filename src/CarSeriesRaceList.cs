using UnityEngine;

/// <summary>
/// The list of a car series' stage races that its tile opens onto. The tile holds it by reference
/// only.
/// </summary>
[RequireComponent( typeof( RectTransform ) )]
public class CarSeriesRaceList : MonoBehaviour
{
}
