using EVTELIX.Network.Thrift.Model;

/// <summary>
/// A decal layer as the customization screens edit it in place. Copies only the fields set on the
/// source, so a colour left unset stays unset (the decal keeps its own colours).
/// </summary>
public class NDataDecalLayer : DecalLayer
{
	public NDataDecalLayer()
	{
	}

	public NDataDecalLayer(DecalLayer source)
	{
		CopyFrom(source, this);
	}

	public DecalLayer ToThrift()
	{
		return CopyFrom(this, new DecalLayer());
	}

	private static DecalLayer CopyFrom(DecalLayer source, DecalLayer target)
	{
		if (source.__isset.id) target.Id = source.Id;
		if (source.__isset.decalId) target.DecalId = source.DecalId;
		if (source.__isset.color) target.Color = source.Color;
		if (source.__isset.flipped) target.Flipped = source.Flipped;
		if (source.__isset.x) target.X = source.X;
		if (source.__isset.y) target.Y = source.Y;
		if (source.__isset.angle) target.Angle = source.Angle;
		if (source.__isset.scale) target.Scale = source.Scale;
		return target;
	}
}
