using System;
using UnityEngine;

/// <summary>
/// Frees the art no screen holds any more (thumbnails rendered, screens closed) before something
/// heavy, such as a store purchase or a render; onCleaned runs once it is done.
/// </summary>
public class MemoryCleaner
{
	public void CleanMemory(Action onCleaned = null)
	{
		Resources.UnloadUnusedAssets();
		GC.Collect();
		onCleaned.FireEvent();
	}
}
