using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// One layer of a team logo: the decal's texture and where the decal sits (position, angle,
/// scale, colour).
/// </summary>
public class TeamLogoTexturedLayer
{
	public Texture2D texture;

	public DecalLayer decalLayer;
}
