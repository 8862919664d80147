/*
 * MonoBehaviour holding an injected UIManager and a serialized UI root transform.
 */
using UnityEngine;

public class DebugInitializer : MonoBehaviour
{
	[Inject]
	private UIManager uiManager;

	[SerializeField]
	private Transform uiRoot;

	private void Awake()
	{
	}
}
