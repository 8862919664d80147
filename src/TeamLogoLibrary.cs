using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// Turns a team logo (its decal layers) into a logo ready to draw: each layer with its decal's
/// texture from the decal library.
/// </summary>
public class TeamLogoLibrary
{
	[Inject]
	private DecalLibrary decalLibrary;

	/// <summary>
	/// Null for a team without a logo; a layer whose decal is unknown gets no texture.
	/// </summary>
	public TeamLogoTextured LoadTeamLogo(TeamLogo logo)
	{
		if (logo == null)
			return null;
		var textured = new TeamLogoTextured();
		if (logo.Layers == null)
			return textured;
		foreach (DecalLayer layer in logo.Layers)
		{
			textured.layers.Add(new TeamLogoTexturedLayer
			{
				texture = DecalTexture(layer),
				decalLayer = layer
			});
		}
		return textured;
	}

	private Texture2D DecalTexture(DecalLayer layer)
	{
		CustomizationAsset decal;
		return decalLibrary.DecalsById.TryGetValue(layer.DecalId, out decal) ? decalLibrary.GetTexture(decal.AssetName) : null;
	}
}
