using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Frees what the last screens left: unused assets are unloaded, then the garbage is collected, and
/// only then does the action that needs the memory (a store purchase, a scene) run.
/// </summary>
public class MemoryCleaner : MonoBehaviour
{
	public void CleanMemory(Action onCleaned = null)
	{
		StartCoroutine(Clean(onCleaned));
	}

	private IEnumerator Clean(Action onCleaned)
	{
		yield return Resources.UnloadUnusedAssets();
		GC.Collect();
		onCleaned.Fire();
	}
}
