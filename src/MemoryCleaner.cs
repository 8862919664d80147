using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Frees memory between heavy screens: collects the managed heap, then unloads the assets
/// nothing refers to any more, and tells the caller once the unloading is done.
/// </summary>
public class MemoryCleaner : MonoBehaviour
{
	private bool cleaning;

	public void CleanMemory(Action onCleaned = null)
	{
		StartCoroutine(Clean(onCleaned));
	}

	private IEnumerator Clean(Action onCleaned)
	{
		// A clean already under way is waited for rather than started twice.
		while (cleaning)
			yield return null;
		cleaning = true;
		GC.Collect();
		yield return Resources.UnloadUnusedAssets();
		cleaning = false;
		onCleaned.Fire();
	}
}
