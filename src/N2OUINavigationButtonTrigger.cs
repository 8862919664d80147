/*
 * Presses the attached UIButtonN2O on each frame the gamepad left trigger goes down.
 */
using UnityEngine;

[RequireComponent(typeof(UIButtonN2O))]
public class N2OUINavigationButtonTrigger : MonoBehaviour {

	void Update () 
	{
		if (AndroidTVGamepadInput.LeftTrigger.GetDown())
		{
			GetComponent<UIButtonN2O>().EmulatePress();
		}
	}
}
