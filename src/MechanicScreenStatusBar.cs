using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The mechanic screen's trail of steps: the screen's name, then each step taken so far.
/// </summary>
public class MechanicScreenStatusBar : MonoBehaviour
{
	[SerializeField] private Text text;
	[SerializeField] private string separator = " > ";

	/// <summary>
	/// Shows the given steps, the last being the current one.
	/// </summary>
	public void Refresh(params string[] steps)
	{
		text.text = string.Join(separator, steps);
	}
}
