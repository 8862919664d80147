using System.Collections.Generic;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// A car's look as the game edits and shows it: tint, part paints, underglow and the decal layers
/// of each side (indexed by DecalView). Built from the player car's Thrift Customization and turned
/// back into one when the changes are bought.
/// </summary>
public class CarCustomizationData
{
	/// <summary>
	/// One decal side per DecalView value: LEFT, RIGHT and TOP.
	/// </summary>
	public const int DecalViewCount = 3;

	/// <summary>
	/// The paint of one car part. A null field keeps the car's own value.
	/// </summary>
	public class CarPartInfo
	{
		public PaintFinishType? FinishType;
		public Color? Color;

		public CarPartInfo(PaintFinishType? finishType, Color? color)
		{
			FinishType = finishType;
			Color = color;
		}

		public EVTELIX.Network.Thrift.Model.CarPartInfo ToThrift()
		{
			var thrift = new EVTELIX.Network.Thrift.Model.CarPartInfo();
			if (FinishType.HasValue)
				thrift.FinishType = FinishType.Value;
			if (Color.HasValue)
				thrift.Color = Color.Value.ColorToInt();
			return thrift;
		}
	}

	public CustomizationColor Tint;
	public Underglow Underglow;
	public readonly Dictionary<CarPart, CarPartInfo> Parts = new Dictionary<CarPart, CarPartInfo>();
	public readonly List<NDataDecalLayer>[] Decals = new List<NDataDecalLayer>[DecalViewCount];

	/// <summary>
	/// A null customization gives a car with no changes. Layers and colours are copied, so editing
	/// this data leaves the Thrift object untouched.
	/// </summary>
	public CarCustomizationData(Customization customization)
	{
		for (int i = 0; i < DecalViewCount; i++)
			Decals[i] = new List<NDataDecalLayer>();
		if (customization == null)
			return;

		if (customization.Tint != null)
			Tint = new CustomizationColor { Color = customization.Tint.Color };
		if (customization.Underglow != null)
			Underglow = new Underglow { Color = customization.Underglow.Color };
		if (customization.Parts != null)
		{
			foreach (var part in customization.Parts)
			{
				Parts[part.Key] = new CarPartInfo(part.Value.__isset.finishType ? part.Value.FinishType : (PaintFinishType?)null,
				                                  part.Value.__isset.color ? ToColor(part.Value.Color) : (Color?)null);
			}
		}
		if (customization.Decals != null)
		{
			foreach (var side in customization.Decals)
			{
				foreach (DecalLayer layer in side.Value)
					Decals[(int)side.Key].Add(new NDataDecalLayer(layer));
			}
		}
	}

	public Customization ToThrift()
	{
		var customization = new Customization();
		if (Tint != null)
			customization.Tint = new CustomizationColor { Color = Tint.Color };
		if (Underglow != null)
			customization.Underglow = new Underglow { Color = Underglow.Color };
		customization.Parts = new Dictionary<CarPart, EVTELIX.Network.Thrift.Model.CarPartInfo>();
		foreach (var part in Parts)
			customization.Parts[part.Key] = part.Value.ToThrift();
		customization.Decals = new Dictionary<DecalView, List<DecalLayer>>();
		for (int i = 0; i < DecalViewCount; i++)
		{
			var layers = new List<DecalLayer>();
			foreach (NDataDecalLayer layer in Decals[i])
				layers.Add(layer.ToThrift());
			customization.Decals[(DecalView)i] = layers;
		}
		return customization;
	}

	public static Color ToColor(int color)
	{
		return BaseTypesExtensions.IntToColor(color);
	}
}
