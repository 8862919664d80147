using System.Collections.Generic;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// Shows a car's customization on its model. The customization manager drives it while the player
/// edits; CarBase fits one when a car is built.
/// </summary>
public abstract class AbstractCarCustomizationApplier : MonoBehaviour
{
	public abstract void ApplyAll(CarCustomizationData customization);

	/// <summary>
	/// Redraws a whole side from its layers, bottom first.
	/// </summary>
	public abstract void ApplyDecals(DecalView side, IList<NDataDecalLayer> layers);

	/// <summary>
	/// Redraws one layer of a side over the others, as it is being edited.
	/// </summary>
	public abstract void ApplyDecalLayer(DecalView side, DecalLayer layer);

	/// <summary>
	/// The rectangle a side's decals are placed on, in world space.
	/// </summary>
	public abstract ProjectionPlane GetProjectionPlane(DecalView side);
}
