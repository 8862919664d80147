using System.Collections.Generic;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// Paints the car's materials: the tint on the glass, the body paint on the "CarPaint" materials
/// (CarPart.ALL), the underglow on the car's lights, and keeps each side's decals in drawing order
/// with their textures from the decal library.
/// </summary>
public class CarCustomizationApplier : AbstractCarCustomizationApplier
{
	[Inject]
	private DecalLibrary decalLibrary;

	private readonly List<KeyValuePair<DecalLayer, Texture2D>>[] decals = new List<KeyValuePair<DecalLayer, Texture2D>>[CarCustomizationData.DecalViewCount];

	private void Awake()
	{
		DependencyInjector.InjectObject(this);
		for (int i = 0; i < decals.Length; i++)
			decals[i] = new List<KeyValuePair<DecalLayer, Texture2D>>();
	}

	public override void ApplyAll(CarCustomizationData customization)
	{
		if (customization == null)
			return;
		if (customization.Tint != null)
			SetMaterialsColor("Glass", CarCustomizationData.ToColor(customization.Tint.Color));
		CarCustomizationData.CarPartInfo body;
		if (customization.Parts.TryGetValue(CarPart.ALL, out body) && body.Color.HasValue)
			SetMaterialsColor("CarPaint", body.Color.Value);
		foreach (Light light in GetComponentsInChildren<Light>(true))
		{
			light.enabled = customization.Underglow != null;
			if (customization.Underglow != null)
				light.color = CarCustomizationData.ToColor(customization.Underglow.Color);
		}
		for (int i = 0; i < CarCustomizationData.DecalViewCount; i++)
			ApplyDecals((DecalView)i, customization.Decals[i]);
	}

	public override void ApplyDecals(DecalView side, IList<NDataDecalLayer> layers)
	{
		decals[(int)side].Clear();
		foreach (NDataDecalLayer layer in layers)
			ApplyDecalLayer(side, layer);
	}

	public override void ApplyDecalLayer(DecalView side, DecalLayer layer)
	{
		var sideDecals = decals[(int)side];
		int index = sideDecals.FindIndex(drawn => drawn.Key == layer);
		var entry = new KeyValuePair<DecalLayer, Texture2D>(layer, DecalTexture(layer));
		if (index >= 0)
			sideDecals[index] = entry;
		else
			sideDecals.Add(entry);
	}

	/// <summary>
	/// The faces of the box around the car's renderers (the car looks along +z): the left and right
	/// sides run front to back as seen from that side, the top from left to right.
	/// </summary>
	public override ProjectionPlane GetProjectionPlane(DecalView side)
	{
		var bounds = new Bounds(transform.position, Vector3.zero);
		foreach (Renderer renderer in GetComponentsInChildren<Renderer>(true))
			bounds.Encapsulate(renderer.bounds);
		Vector3 min = bounds.min, size = bounds.size;
		switch (side)
		{
			case DecalView.LEFT:
				return new ProjectionPlane(new Vector3(min.x, min.y, min.z + size.z), new Vector3(0f, 0f, -size.z), new Vector3(0f, size.y, 0f));
			case DecalView.RIGHT:
				return new ProjectionPlane(new Vector3(min.x + size.x, min.y, min.z), new Vector3(0f, 0f, size.z), new Vector3(0f, size.y, 0f));
			default:
				return new ProjectionPlane(new Vector3(min.x, min.y + size.y, min.z), new Vector3(size.x, 0f, 0f), new Vector3(0f, 0f, size.z));
		}
	}

	private Texture2D DecalTexture(DecalLayer layer)
	{
		CustomizationAsset decal;
		return decalLibrary.DecalsById.TryGetValue(layer.DecalId, out decal) ? decalLibrary.GetTexture(decal.AssetName) : null;
	}

	private void SetMaterialsColor(string shaderName, Color color)
	{
		foreach (Renderer renderer in GetComponentsInChildren<Renderer>(true))
		{
			foreach (Material material in renderer.materials)
			{
				if (material != null && material.shader != null && material.shader.name.Contains(shaderName))
					material.color = color;
			}
		}
	}
}
