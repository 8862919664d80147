using EVTELIX.Network.Thrift.Model;

/// <summary>
/// A decal placed on a car side, as the decal editor edits it: the decal it shows, its layer
/// (edited in place), a copy of the layer as it was when editing began (to reset its colour) and
/// the mirrored copy on the other side, if one was made.
/// </summary>
public class NDataDecal : EZData.Context
{
	public NDataDecal(CustomizationAsset decalInfo, NDataDecalLayer decalLayer)
	{
		DecalInfo = decalInfo;
		DecalLayer = decalLayer;
		DecalLayerClone = decalLayer.ToThrift();
	}

	public CustomizationAsset DecalInfo { get; private set; }

	public NDataDecalLayer DecalLayer { get; private set; }

	public DecalLayer DecalLayerClone { get; private set; }

	public NDataDecalLayer DecalLayerMirrored { get; set; }
}
