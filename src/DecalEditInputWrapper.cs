using UnityEngine;

/// <summary>
/// Reads the decal editor's gestures for one frame: one finger (or the mouse) drags the decal, two
/// fingers pinch to scale and twist to rotate (the mouse wheel scales). With a gamepad the left
/// stick moves, the right stick's x rotates and its y scales. Update must run once a frame before
/// the values are read.
/// </summary>
public class DecalEditInputWrapper
{
	private const float GamepadMoveSpeed = 400f;
	private const float GamepadRotateSpeed = 90f;
	private const float WheelScaleStep = 0.1f;

	private readonly bool useGamepad;
	private Vector2 lastMousePosition;
	private bool mouseWasDown;
	private bool moved;
	private Vector2 moveStart;
	private Vector2 moveEnd;

	public DecalEditInputWrapper(bool useGamepad)
	{
		this.useGamepad = useGamepad;
	}

	/// <summary>Degrees to turn the decal by this frame.</summary>
	public float Rotate { get; private set; }

	/// <summary>Factor to scale the decal by this frame; 1 leaves it as it is.</summary>
	public float Scale { get; private set; }

	public void Update()
	{
		Rotate = 0f;
		Scale = 1f;
		moved = false;
		if (useGamepad)
		{
			Vector2 stick = new Vector2(Input.GetAxis("Horizontal"), Input.GetAxis("Vertical"));
			if (!stick.IsZero())
				SetMove((Vector2)Input.mousePosition, (Vector2)Input.mousePosition + stick * GamepadMoveSpeed * Time.deltaTime);
			Rotate = Input.GetAxis("RightStickX") * GamepadRotateSpeed * Time.deltaTime;
			Scale = 1f + Input.GetAxis("RightStickY") * Time.deltaTime;
			return;
		}
		if (Input.touchCount >= 2)
		{
			Touch first = Input.GetTouch(0), second = Input.GetTouch(1);
			Vector2 now = second.position - first.position;
			Vector2 before = (second.position - second.deltaPosition) - (first.position - first.deltaPosition);
			if (before.sqrMagnitude > 0f)
			{
				Scale = now.magnitude / before.magnitude;
				Rotate = Mathf.Atan2(before.x * now.y - before.y * now.x, Vector2.Dot(before, now)) * Mathf.Rad2Deg;
			}
		}
		else if (Input.touchCount == 1)
		{
			Touch touch = Input.GetTouch(0);
			if (touch.phase == TouchPhase.Moved)
				SetMove(touch.position - touch.deltaPosition, touch.position);
		}
		else
		{
			Vector2 mouse = Input.mousePosition;
			bool down = Input.GetMouseButton(0);
			if (down && mouseWasDown && mouse != lastMousePosition)
				SetMove(lastMousePosition, mouse);
			mouseWasDown = down;
			lastMousePosition = mouse;
			Scale = 1f + Input.mouseScrollDelta.y * WheelScaleStep;
		}
	}

	/// <summary>
	/// The screen points a drag went from and to this frame, if there was one.
	/// </summary>
	public bool Move(out Vector2 startPosition, out Vector2 endPosition)
	{
		startPosition = moveStart;
		endPosition = moveEnd;
		return moved;
	}

	private void SetMove(Vector2 start, Vector2 end)
	{
		moved = true;
		moveStart = start;
		moveEnd = end;
	}
}
