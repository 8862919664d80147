using System;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// The drag race HUD: the accelerator and gear buttons (Hud/Button-Accelerator, Hud/Button-Gear
/// call AcceleratorDown and Gear), the grade of the current rpm for a shift, and the start
/// semaphore. The tutorial prompts listen to the buttons and light them up.
/// </summary>
public class DragHud : MonoBehaviour
{
	public event Action OnAcceleratorDown;

	public event Action OnGear;

	/// <summary>Launch control is on: the accelerator revs the standing car.</summary>
	public bool LaunchEnabled { get; set; }

	public bool SemaphoreEnabled { get; set; }

	/// <summary>The tutorial points at the accelerator.</summary>
	public bool AccelTutor { get; set; }

	/// <summary>The tutorial points at the gear button.</summary>
	public bool GearUpTutor { get; set; }

	public bool Shown { get; private set; }

	/// <summary>How good a gear shift would be at the current rpm.</summary>
	public Grade RpmGrade { get; set; }

	/// <summary>The lit share of the start semaphore, 0 to 1.</summary>
	public float SemaphoreLevel { get; private set; }

	public void Show()
	{
		gameObject.SetActive(true);
		Shown = true;
	}

	public void Hide()
	{
		Shown = false;
		gameObject.SetActive(false);
	}

	public void ActivateSemaphoreLight(float level)
	{
		if (SemaphoreEnabled)
			SemaphoreLevel = level;
	}

	public void AcceleratorDown()
	{
		if (OnAcceleratorDown != null)
			OnAcceleratorDown();
	}

	public void Gear()
	{
		if (OnGear != null)
			OnGear();
	}
}
