using System;
using System.Collections.Generic;
using EVTELIX;
using EVTELIX.Client.Thrift.Model;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

/// <summary>
/// Keeps the changes the player makes to a car in the customization screens, shows them on the
/// car and lists them as the cart's actions (each with its price) until they are bought. The
/// cart lives across the screens of one car; a restore point keeps it as a draft, so a customization
/// left unbought comes back the next time the car is customized. Subclasses send the purchase and
/// keep the drafts.
/// </summary>
public abstract class CustomizationManager
{
	[Inject]
	protected Settings Settings;

	[Inject]
	private DecalLibrary decalLibrary;

	private PlayerCar playerCar;
	private AbstractCarCustomizationApplier applier;
	/// <summary>The car as bought.</summary>
	private CarCustomizationData saved;
	/// <summary>The car with the cart's changes.</summary>
	private CarCustomizationData current;
	private readonly List<CustomizationAction> actions = new List<CustomizationAction>();

	public int ActionsCount
	{
		get { return actions.Count; }
	}

	public CustomizationColor CurrentTint
	{
		get { return current != null ? current.Tint : null; }
	}

	private string DraftPath
	{
		get { return "customization_draft_" + playerCar.Id; }
	}

	public CustomizationAction GetAction(int index)
	{
		return actions[index];
	}

	public CustomizationAsset GetDecalInfo(int decalId)
	{
		return decalLibrary.DecalsById[decalId];
	}

	/// <summary>
	/// Starting again on the same car (by id) keeps the cart; another car starts from its saved
	/// look and its draft, if one was left.
	/// </summary>
	public void Start(PlayerCar car, AbstractCarCustomizationApplier carApplier)
	{
		bool otherCar = playerCar == null || playerCar.Id != car.Id;
		playerCar = car;
		if (otherCar)
		{
			saved = new CarCustomizationData(car.ThriftPlayerCar.Customization);
			current = new CarCustomizationData(car.ThriftPlayerCar.Customization);
			CarCustomizationDraftData draft = InternalLoadThriftDraft(DraftPath);
			if (draft != null)
				ApplyDraft(draft);
			UpdateActions();
		}
		applier = carApplier;
		applier.ApplyAll(current);
	}

	/// <summary>
	/// Keeps the changes made so far as the car's draft.
	/// </summary>
	public void CreateRestorePoint()
	{
		InternalSaveThriftDraft(DraftPath, CreateDraft());
	}

	public void DoTint(CustomizationColor tint)
	{
		current.Tint = tint;
		applier.ApplyAll(current);
		UpdateActions();
	}

	/// <summary>
	/// Paints the part (ALL: the whole body) in the colour and finish.
	/// </summary>
	public void DoCustomPaint(CarPart part, PaintFinishType finish, UnityEngine.Color color)
	{
		current.Parts[part] = new CarCustomizationData.CarPartInfo(finish, color);
		applier.ApplyAll(current);
		UpdateActions();
	}

	/// <summary>
	/// The new layer goes on top of the side, in the middle, at its natural size.
	/// </summary>
	public NDataDecalLayer AddDecal(DecalView side, CustomizationAsset decal)
	{
		var layer = new NDataDecalLayer
		{
			DecalId = decal.Id,
			X = MathfUtils.ToServerValue(0.5f),
			Y = MathfUtils.ToServerValue(0.5f),
			Angle = 0,
			Scale = MathfUtils.ToServerValue(1f),
			Flipped = false
		};
		current.Decals[(int)side].Add(layer);
		applier.ApplyDecalLayer(side, layer);
		UpdateActions();
		return layer;
	}

	public void RemoveDecal(DecalView side, DecalLayer layer)
	{
		current.Decals[(int)side].RemoveAll(l => l == layer);
		applier.ApplyDecals(side, current.Decals[(int)side]);
		UpdateActions();
	}

	/// <summary>
	/// Shows a layer after it was edited in place.
	/// </summary>
	public void ApplyDecalLayer(DecalView side, DecalLayer layer)
	{
		applier.ApplyDecalLayer(side, layer);
		UpdateActions();
	}

	public void ApplyAllDecals()
	{
		for (int i = 0; i < CarCustomizationData.DecalViewCount; i++)
			applier.ApplyDecals((DecalView)i, current.Decals[i]);
		UpdateActions();
	}

	public ProjectionPlane GetProjectionPlane(DecalView side)
	{
		return applier.GetProjectionPlane(side);
	}

	/// <summary>
	/// Draws the side without the layer being edited, so the edits redraw that layer alone on top.
	/// </summary>
	public void CacheDecalLayers(DecalView side, DecalLayer editedLayer)
	{
		applier.ApplyDecals(side, current.Decals[(int)side].FindAll(l => l != editedLayer));
	}

	/// <summary>
	/// Buys the cart at its total price. New decal layers get ids after the car's highest one. On
	/// success the bought look is the car's, the cart is empty and the draft is gone.
	/// </summary>
	public void Buy(Action onSuccess, Action<Exception> onFailure)
	{
		int nextId = 0;
		foreach (List<NDataDecalLayer> side in current.Decals)
			foreach (NDataDecalLayer layer in side)
				if (layer.__isset.id)
					nextId = Math.Max(nextId, layer.Id + 1);
		foreach (List<NDataDecalLayer> side in current.Decals)
			foreach (NDataDecalLayer layer in side)
				if (!layer.__isset.id)
					layer.Id = nextId++;

		Customize(playerCar, current.ToThrift(), GetTotalPrice(), () =>
		{
			saved = new CarCustomizationData(playerCar.ThriftPlayerCar.Customization);
			current = new CarCustomizationData(playerCar.ThriftPlayerCar.Customization);
			InternalDeleteThriftDraft(DraftPath);
			UpdateActions();
			onSuccess.Fire();
		}, onFailure);
	}

	public Price GetTotalPrice()
	{
		var total = new Price { Amount = 0, PremiumAmount = 0 };
		foreach (CustomizationAction action in actions)
		{
			total.Amount += action.Price.Amount;
			total.PremiumAmount += action.Price.PremiumAmount;
		}
		return total;
	}

	protected abstract void Customize(PlayerCar playerCar, Customization customization, Price price, Action onSuccess, Action<Exception> onFailure);

	protected abstract void InternalSaveThriftDraft(string draftPath, CarCustomizationDraftData draft);

	protected abstract CarCustomizationDraftData InternalLoadThriftDraft(string draftPath);

	protected abstract void InternalDeleteThriftDraft(string draftPath);

	/// <summary>
	/// The cart is what differs between the bought look and the edited one: the tint, and per side
	/// the added, edited and removed decal layers (a saved layer is known by its id). Only an added
	/// decal costs its price.
	/// </summary>
	private void UpdateActions()
	{
		actions.Clear();
		if (current.Tint != null && (saved.Tint == null || saved.Tint.Color != current.Tint.Color))
			actions.Add(new TintAction(null, current.Tint));
		foreach (var part in current.Parts)
		{
			CarCustomizationData.CarPartInfo old;
			if (part.Value.Color.HasValue && (!saved.Parts.TryGetValue(part.Key, out old) || old.Color != part.Value.Color || old.FinishType != part.Value.FinishType))
				actions.Add(new CustomPaintAction(null, part.Key, part.Value.FinishType ?? PaintFinishType.GLOSS, part.Value.Color.Value));
		}

		for (int i = 0; i < CarCustomizationData.DecalViewCount; i++)
		{
			var side = (DecalView)i;
			foreach (NDataDecalLayer layer in current.Decals[i])
			{
				NDataDecalLayer old = FindById(saved.Decals[i], layer);
				if (old == null)
					actions.Add(new DecalsAction(GetDecalInfo(layer.DecalId).Price, side, DecalsActionType.Add, layer));
				else if (!old.Equals(layer))
					actions.Add(new DecalsAction(null, side, DecalsActionType.Edit, layer, old));
			}
			foreach (NDataDecalLayer old in saved.Decals[i])
			{
				if (FindById(current.Decals[i], old) == null)
					actions.Add(new DecalsAction(null, side, DecalsActionType.Delete, null, old));
			}
		}
	}

	private static NDataDecalLayer FindById(List<NDataDecalLayer> layers, DecalLayer layer)
	{
		if (!layer.__isset.id)
			return null;
		return layers.Find(l => l.__isset.id && l.Id == layer.Id);
	}

	private CarCustomizationDraftData CreateDraft()
	{
		var draft = new CarCustomizationDraftData
		{
			AddedDecals = new Dictionary<DecalView, List<DecalLayer>>(),
			EditedDecals = new Dictionary<DecalView, List<DecalLayer>>(),
			RemovedDecals = new Dictionary<DecalView, List<DecalLayer>>()
		};
		if (current.Tint != null)
			draft.Tint = current.Tint;
		foreach (CustomizationAction action in actions)
		{
			var decalsAction = action as DecalsAction;
			if (decalsAction == null)
				continue;
			var byType = decalsAction.DecalsActionType == DecalsActionType.Add ? draft.AddedDecals
				: decalsAction.DecalsActionType == DecalsActionType.Edit ? draft.EditedDecals : draft.RemovedDecals;
			if (!byType.ContainsKey(decalsAction.Side))
				byType[decalsAction.Side] = new List<DecalLayer>();
			byType[decalsAction.Side].Add(((NDataDecalLayer)(decalsAction.DecalLayerNew ?? decalsAction.DecalLayerOld)).ToThrift());
		}
		return draft;
	}

	private void ApplyDraft(CarCustomizationDraftData draft)
	{
		if (draft.__isset.tint)
			current.Tint = draft.Tint;
		foreach (var side in draft.RemovedDecals)
			foreach (DecalLayer layer in side.Value)
				current.Decals[(int)side.Key].Remove(FindById(current.Decals[(int)side.Key], layer));
		foreach (var side in draft.EditedDecals)
		{
			List<NDataDecalLayer> layers = current.Decals[(int)side.Key];
			foreach (DecalLayer layer in side.Value)
			{
				int index = layers.IndexOf(FindById(layers, layer));
				if (index >= 0)
					layers[index] = new NDataDecalLayer(layer);
			}
		}
		foreach (var side in draft.AddedDecals)
			foreach (DecalLayer layer in side.Value)
				current.Decals[(int)side.Key].Add(new NDataDecalLayer(layer));
	}
}
