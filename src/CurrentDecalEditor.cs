/*
 * Drives interactive editing of the selected car decal, reading the selected side, selected decal
 * and two edit flags from NGUI data-context paths. Update first retries binding until all four are
 * found, then runs a state machine: Initial applies all decals at end of frame, BeginPlacing
 * caches and applies the layer, DoPlacing turns rotate, scale and drag input into server-unit
 * changes of the layer, and EndPlacing reapplies everything and leaves editing mode. Public
 * actions (color, reset, flip, mirror, delete, done) edit the same layer, mark the decal as
 * changed and reapply it through the customization manager. OnEnable resets the state, so each
 * enable starts again from Initial.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

[Serializable]
public class CurrentDecalEditor : NguiBaseBinding
{
	private enum DecalEditState
	{
		Initial,
		Idle,
		BeginPlacing,
		DoPlacing,
		EndPlacing
	}

	private static readonly string PathCurrentSelectedSide = "CurrentSelectedCarSide";

	private static readonly string PathCurrentSelectedDecal = "CurrentSelectedDecal";

	private static readonly string PathDecalEditingMode = "DecalEditingMode";

	private static readonly string PathDecalChangedInEditing = "DecalChangedInEditing";

	[Inject]
	private UIManager uiManager;

	[Inject]
	private SystemTools systemTools;

	[Inject]
	private EnvironmentManager environmentManager;

	[Inject]
	private CustomizationManager customizationManager;

	[SerializeField]
	private bool useGamepad;

	[Range(0f, 1f)]
	[SerializeField]
	private float volume = 1f;

	[Range(0f, 2f)]
	[SerializeField]
	private float pitch = 1f;

	[SerializeField]
	private AudioClip audioClip;

	/// <summary>
	/// Seconds left of the last played clip; -1 before any clip has played.
	/// </summary>
	private float clipLength = -1f;

	/// <summary>
	/// Scale kept as a float between frames, so small scale steps build up instead of being lost
	/// when rounded to server values.
	/// </summary>
	private float scaleFloat;

	private DecalEditInputWrapper inputWrapper;

	/// <summary>
	/// True only when all four bound properties were found.
	/// </summary>
	private bool binded;

	private DecalEditState decalEditState;

	private Coroutine mirroringRoutine;

	/// <summary>
	/// Side shown by the running mirror preview, used to tell whether the user changed side during
	/// the preview.
	/// </summary>
	private string mirroringSide;

	private EZData.Property<string> propertyCurrentSelectedSide;

	private NDataDecal propertyCurrentSelectedDecal;

	private EZData.Property<bool> propertyDecalEditingMode;

	private EZData.Property<bool> propertyDecalChangedInEditing;

	public Action<Color> OnResetColor;

	private DecalView CurrentSide
	{
		get
		{
			if (propertyCurrentSelectedSide == null)
			{
				Debug.LogWarning("CurrentDecalEditor:CurrentSide getter. propertyCurrentSelectedSide is null");
				return DecalView.LEFT;
			}
			// The property holds the enum's name as text, e.g. "LEFT".
			return (DecalView)Enum.Parse(typeof(DecalView), propertyCurrentSelectedSide.GetValue());
		}
	}

	/// <summary>
	/// TOP and RIGHT both map to LEFT, and LEFT maps to RIGHT.
	/// </summary>
	private DecalView AnotherSide => CurrentSide switch
	{
		DecalView.TOP => DecalView.LEFT, 
		DecalView.LEFT => DecalView.RIGHT, 
		_ => DecalView.LEFT, 
	};

	private NDataDecal CurrentDecal => propertyCurrentSelectedDecal;

	public override IList<string> ReferencedPaths => new List<string> { PathCurrentSelectedSide, PathCurrentSelectedDecal, PathDecalEditingMode, PathDecalChangedInEditing };

	private void OnEditDecal()
	{
		// The sound plays again only once the last clip's length has counted down to zero in
		// Update.
		if (!(audioClip == null) && !(clipLength > 0f))
		{
			clipLength = audioClip.length;
			AudioTools.PlaySound(audioClip, volume, pitch);
		}
	}

	protected override void Bind()
	{
		NguiDataContext context = GetContext(PathCurrentSelectedSide);
		if (context == null)
		{
			Debug.LogWarning("CurrentDecalEditor:Bind - context is null");
			return;
		}
		propertyCurrentSelectedSide = context.FindProperty<string>(PathCurrentSelectedSide, this);
		propertyCurrentSelectedDecal = context.FindSubContext<NDataDecal>(PathCurrentSelectedDecal, this);
		propertyDecalEditingMode = context.FindProperty<bool>(PathDecalEditingMode, this);
		propertyDecalChangedInEditing = context.FindProperty<bool>(PathDecalChangedInEditing, this);
		// Any missing path leaves binded false, so Update keeps calling UpdateBinding on later
		// frames.
		binded = propertyCurrentSelectedSide != null && propertyCurrentSelectedDecal != null && propertyDecalEditingMode != null && propertyDecalChangedInEditing != null;
		inputWrapper = new DecalEditInputWrapper(useGamepad);
	}

	protected override void Unbind()
	{
		propertyCurrentSelectedSide = null;
		propertyCurrentSelectedDecal = null;
		propertyDecalEditingMode = null;
		propertyDecalChangedInEditing = null;
		binded = false;
		inputWrapper = null;
	}

	public override void Awake()
	{
		DependencyInjector.Inject(this);
	}

	private void OnEnable()
	{
		// Editing restarts from Initial on each enable, so all decals are reapplied first.
		binded = false;
		decalEditState = DecalEditState.Initial;
		mirroringRoutine = null;
	}

	private void OnDisable()
	{
		Unbind();
	}

	private void Update()
	{
		if (clipLength >= 0f)
		{
			clipLength -= Time.deltaTime;
		}
		if (!binded)
		{
			UpdateBinding();
			return;
		}
		switch (decalEditState)
		{
			case DecalEditState.Initial:
				// DoWaitForEndOfFrame sets the state to Idle while waiting, so later frames do not
				// start another coroutine before this one finishes.
				StartCoroutine(DoWaitForEndOfFrame(delegate
				{
					customizationManager.ApplyAllDecals();
					propertyDecalChangedInEditing.SetValue(false);
					decalEditState = DecalEditState.BeginPlacing;
				}));
				break;
			case DecalEditState.BeginPlacing:
				if (CurrentDecal != null)
				{
					// The layers are cached before the first apply of the edited layer.
					customizationManager.CacheDecalLayers(CurrentSide, CurrentDecal.DecalLayer);
					decalEditState = DecalEditState.DoPlacing;
					propertyDecalChangedInEditing.SetValue(value: true);
					customizationManager.ApplyDecalLayer(CurrentSide, CurrentDecal.DecalLayer);
					// Starts the float scale from the layer's stored server value.
					scaleFloat = CurrentDecal.DecalLayer.Scale.FromServerValue();
				}
				break;
			case DecalEditState.DoPlacing:
			{
				if (CurrentDecal == null || inputWrapper == null)
				{
					break;
				}
				bool changed = false;
				inputWrapper.Update();
				int angleDelta = MathfUtils.ToServerValue(inputWrapper.Rotate);
				if (angleDelta != 0)
				{
					propertyDecalChangedInEditing.SetValue(value: true);
					CurrentDecal.DecalLayer.Angle += angleDelta;
					changed = true;
				}
				float scale = inputWrapper.Scale;
				// Scale factors under 0.5 are ignored.
				if (scale >= 0.5)
				{
					scaleFloat *= scale;
					// The server scale never goes below 10; e.g. a factor of 1.1 on scaleFloat 1.0
					// gives 1.1 before conversion.
					int serverScale = Mathf.Max(MathfUtils.ToServerValue(scaleFloat), 10);
					if (serverScale != CurrentDecal.DecalLayer.Scale)
					{
						CurrentDecal.DecalLayer.Scale = serverScale;
						propertyDecalChangedInEditing.SetValue(value: true);
						changed = true;
					}
				}
				if (inputWrapper.Move(out var startPosition, out var endPosition))
				{
					// Dragging moves the decal only when no NGUI object is selected.
					GameObject selectedObject = UICamera.selectedObject;
					if (selectedObject == null)
					{
						ProjectionPlane projectionPlane = customizationManager.GetProjectionPlane(CurrentSide);
						Camera mainCamera = environmentManager.GetGarageEnvironment<CustomizationEnvironment>().mainCamera;
						// Both screen points are cast onto the side's projection plane, so the
						// move is the difference of two points on that plane, not in pixels.
						Vector2 startOnPlane = projectionPlane.IntersectRay(mainCamera.ScreenPointToRay(new Vector3(startPosition.x, startPosition.y, 0f)));
						Vector2 endOnPlane = projectionPlane.IntersectRay(mainCamera.ScreenPointToRay(new Vector3(endPosition.x, endPosition.y, 0f)));
						Vector2 delta = endOnPlane - startOnPlane;
						CurrentDecal.DecalLayer.X += MathfUtils.ToServerValue(delta.x);
						CurrentDecal.DecalLayer.Y += MathfUtils.ToServerValue(delta.y);
						propertyDecalChangedInEditing.SetValue(value: true);
						changed = true;
					}
				}
				if (changed)
				{
					// With a mirrored copy, all decals are reapplied instead of the one layer.
					if (CurrentDecal.DecalLayerMirrored != null)
					{
						customizationManager.ApplyAllDecals();
					}
					else
					{
						customizationManager.ApplyDecalLayer(CurrentSide, CurrentDecal.DecalLayer);
					}
				}
				break;
			}
			case DecalEditState.EndPlacing:
				decalEditState = DecalEditState.Idle;
				customizationManager.ApplyAllDecals();
				propertyDecalEditingMode.SetValue(value: false);
				break;
		}
	}

	private IEnumerator DoWaitForEndOfFrame(Action callback)
	{
		// Stores the current state so it can be put back after the wait; the callback then sets
		// the state it needs.
		DecalEditState prev = decalEditState;
		decalEditState = DecalEditState.Idle;
		yield return new WaitForEndOfFrame();
		decalEditState = prev;
		callback();
	}

	public void OnColorChanged(Color color)
	{
		if (!(CurrentDecal == null))
		{
			CurrentDecal.DecalLayer.Color = color.ColorToInt();
			customizationManager.ApplyDecalLayer(CurrentSide, CurrentDecal.DecalLayer);
			propertyDecalChangedInEditing.SetValue(value: true);
		}
	}

	public void ResetColor()
	{
		if (CurrentDecal == null)
		{
			return;
		}
		uiManager.Alert.Confirm("labelCustomizationWarning", "buttonLabelYes", delegate
		{
			// A layer that has its own color is reset to the clone's color when the clone has one,
			// otherwise to white with its color flag cleared.
			if (CurrentDecal.DecalLayer.__isset.color)
			{
				NDataDecalLayer nDataDecalLayer = CurrentDecal.DecalLayer;
				if (CurrentDecal.DecalLayerClone != null && CurrentDecal.DecalLayerClone.__isset.color)
				{
					nDataDecalLayer.Color = CurrentDecal.DecalLayerClone.Color;
				}
				else
				{
					nDataDecalLayer.Color = Color.white.ColorToInt();
					nDataDecalLayer.__isset.color = false;
				}
				propertyDecalChangedInEditing.SetValue(value: true);
			}
			else if (CurrentDecal.DecalLayerClone != null && CurrentDecal.DecalLayerClone.__isset.color)
			{
				CurrentDecal.DecalLayer.Color = CurrentDecal.DecalLayerClone.Color;
			}
			customizationManager.ApplyDecalLayer(CurrentSide, CurrentDecal.DecalLayer);
			// Listeners get the color now shown, or white when the layer has no color of its own.
			OnResetColor.Fire(CurrentDecal.DecalLayer.__isset.color ? CurrentDecal.DecalLayer.Color.IntToColor() : Color.white);
		}, "buttonLabelNo", null);
	}

	public void DeleteDecal()
	{
		if (CurrentDecal != null)
		{
			customizationManager.RemoveDecal(CurrentSide, CurrentDecal.DecalLayer);
			if (CurrentDecal.DecalLayerMirrored != null)
			{
				customizationManager.RemoveDecal(AnotherSide, CurrentDecal.DecalLayerMirrored);
			}
			// The mirror link is cleared even when no mirrored copy existed, and EndPlacing then
			// leaves editing mode.
			CurrentDecal.DecalLayerMirrored = null;
			decalEditState = DecalEditState.EndPlacing;
		}
	}

	public void DoneEditDecal()
	{
		if (CurrentDecal != null)
		{
			decalEditState = DecalEditState.EndPlacing;
		}
	}

	public void Flip()
	{
		if (CurrentDecal == null)
		{
			return;
		}
		// XOR with true toggles the flag; a mirrored copy is toggled as well, so the two stay
		// opposite.
		CurrentDecal.DecalLayer.Flipped ^= true;
		if (CurrentDecal.DecalLayerMirrored != null)
		{
			CurrentDecal.DecalLayerMirrored.Flipped ^= true;
			customizationManager.ApplyAllDecals();
		}
		else
		{
			customizationManager.ApplyDecalLayer(CurrentSide, CurrentDecal.DecalLayer);
		}
		propertyDecalChangedInEditing.SetValue(value: true);
	}

	public void Mirror()
	{
		// The TOP side has no opposite side, so it cannot be mirrored.
		if (CurrentSide != DecalView.TOP && CurrentDecal != null && CurrentDecal.DecalLayer != null)
		{
			// A running preview is stopped first and the side switched back if the preview still
			// shows it, so a new preview starts from the original side.
			if (mirroringRoutine != null)
			{
				StopCoroutine(mirroringRoutine);
				mirroringRoutine = null;
				if (propertyCurrentSelectedSide.Value == mirroringSide)
				{
					NegateSelectedSide();
				}
			}
			if (CurrentDecal.DecalLayerMirrored == null)
			{
				CurrentDecal.DecalLayerMirrored = customizationManager.AddDecal(AnotherSide, CurrentDecal.DecalInfo);
			}
			// The copy's id flag is cleared, so it carries no id.
			CurrentDecal.DecalLayerMirrored.__isset.id = false;
			// X is reflected in float units, e.g. 0.3 becomes 0.7; Y and scale are kept, while
			// angle and flip are inverted to match the reflection.
			CurrentDecal.DecalLayerMirrored.X = MathfUtils.ToServerValue(1f - CurrentDecal.DecalLayer.X.FromServerValue());
			CurrentDecal.DecalLayerMirrored.Y = CurrentDecal.DecalLayer.Y;
			CurrentDecal.DecalLayerMirrored.Angle = -CurrentDecal.DecalLayer.Angle;
			CurrentDecal.DecalLayerMirrored.Flipped = !CurrentDecal.DecalLayer.Flipped;
			CurrentDecal.DecalLayerMirrored.Scale = CurrentDecal.DecalLayer.Scale;
			if (CurrentDecal.DecalLayer.__isset.color)
			{
				CurrentDecal.DecalLayerMirrored.Color = CurrentDecal.DecalLayer.Color;
			}
			// The copy's color flag follows the source's, so a source without its own color gives
			// a copy without one.
			CurrentDecal.DecalLayerMirrored.__isset.color = CurrentDecal.DecalLayer.__isset.color;
			customizationManager.ApplyAllDecals();
			mirroringRoutine = StartCoroutine(ShowMirroring());
		}
	}

	private void NegateSelectedSide()
	{
		// Any value other than "LEFT" becomes "LEFT".
		propertyCurrentSelectedSide.Value = ((propertyCurrentSelectedSide.Value == "LEFT") ? "RIGHT" : "LEFT");
	}

	private IEnumerator ShowMirroring()
	{
		// Shows the other side, where the copy is, for two seconds; afterwards it switches back
		// only if the user has not changed side meanwhile.
		NegateSelectedSide();
		mirroringSide = propertyCurrentSelectedSide.Value;
		yield return new WaitForSeconds(2f);
		mirroringRoutine = null;
		if (propertyCurrentSelectedSide.Value == mirroringSide)
		{
			NegateSelectedSide();
		}
	}
}
