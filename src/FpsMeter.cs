using System;
using UnityEngine;

/// <summary>
/// Lies beside the UI-test runner and measures while the tests run: the frame rate over each
/// second and the managed memory in use. The runner reports the lowest rate and the highest
/// memory at the end.
/// </summary>
public class FpsMeter : MonoBehaviour
{
	/// <summary>
	/// The lowest frame rate of a whole measured second; 0 until a second has been measured.
	/// </summary>
	public static float minFps;

	/// <summary>
	/// The most memory in use at the end of a frame, in bytes.
	/// </summary>
	public static long maxMemory;

	private float time;
	private int frames;

	private void Update()
	{
		time += Time.unscaledDeltaTime;
		frames++;
		if (time >= 1f)
		{
			float fps = frames / time;
			minFps = minFps > 0f ? Mathf.Min(minFps, fps) : fps;
			time = 0f;
			frames = 0;
		}
		maxMemory = Math.Max(maxMemory, GC.GetTotalMemory(false));
	}
}
