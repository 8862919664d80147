/*
 * Switches every GameObject named with a given text on or off, starting with this one and walking
 * its child transforms recursively.
 */
using System;
using UnityEngine;

[ExecuteInEditMode]
public class LowHighRemover : MonoBehaviour
{
	private void Start()
	{
		if (!Application.isPlaying) return;
	}

	#region Any other objects
	public void setAllObjectsWithSuffix(string suffix, bool enabled)
	{
		_setAllObjectsWithSuffix(gameObject, suffix, enabled);
	}

	private static void _setAllObjectsWithSuffix(GameObject parent, string suffix, bool enabled)
	{
		// Contains matches the suffix anywhere in the name, not only at the end; children are
		// still visited after their parent is deactivated.
		if (parent.name.Contains(suffix)) parent.SetActive(enabled);
		
		foreach (Transform child in parent.transform)
		{
			_setAllObjectsWithSuffix(child.gameObject, suffix, enabled);
		}
	}
	#endregion
}
