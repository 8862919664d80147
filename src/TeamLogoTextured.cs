using System.Collections.Generic;

/// <summary>
/// A team logo ready to draw: its decal layers with their textures, bottom layer first.
/// </summary>
public class TeamLogoTextured
{
	public readonly List<TeamLogoTexturedLayer> layers = new List<TeamLogoTexturedLayer>();
}
