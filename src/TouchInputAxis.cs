using UnityEngine;

/// <summary>
/// An on-screen pedal or steering button read like an input axis: held (NGUI's OnPress) it rises
/// towards 1 at sensitivity a second, released it falls back to 0 at gravity a second.
/// </summary>
public class TouchInputAxis : MonoBehaviour
{
	[SerializeField]
	private float sensitivity = 3f;

	[SerializeField]
	private float gravity = 3f;

	public bool hold;

	public float Value { get; private set; }

	private void OnPress(bool pressed)
	{
		hold = pressed;
	}

	private void OnDisable()
	{
		hold = false;
		Value = 0f;
	}

	private void Update()
	{
		Value = Mathf.MoveTowards(Value, hold ? 1f : 0f, (hold ? sensitivity : gravity) * Time.deltaTime);
	}
}
