using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Gamepad order of the tuning panel's sliders: up and down step through them in the order
/// given, left and right are left to each slider.
/// </summary>
public class TuningGamepadNavigation : MonoBehaviour
{
	public void Init(List<Slider> sliders)
	{
		for (int i = 0; i < sliders.Count; i++)
		{
			Navigation navigation = sliders[i].navigation;
			navigation.mode = Navigation.Mode.Explicit;
			navigation.selectOnUp = i > 0 ? sliders[i - 1] : null;
			navigation.selectOnDown = i < sliders.Count - 1 ? sliders[i + 1] : null;
			sliders[i].navigation = navigation;
		}
	}
}
