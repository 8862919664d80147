/*
 * Exposes a public Text Label that can also be assigned in the Unity inspector.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent( typeof( RectTransform ) )]
public class RunningCarText : MonoBehaviour
{
	[SerializeField]
	public Text Label;
}
