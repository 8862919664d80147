using System.Collections.Generic;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// The decals the stock cars offer, by id, and their pictures from the resources ("Decals/" plus the
/// asset name, icons under "Decals/Icons/").
/// </summary>
public class DecalLibrary
{
	private const string DecalsPath = "Decals/";
	private const string IconsPath = "Decals/Icons/";

	[Inject]
	private Settings settings;

	private Dictionary<int, CustomizationAsset> decalsById;

	/// <summary>
	/// Gathered from every stock car on first use; a decal several cars share is kept once.
	/// </summary>
	public Dictionary<int, CustomizationAsset> DecalsById
	{
		get
		{
			if (decalsById == null)
			{
				decalsById = new Dictionary<int, CustomizationAsset>();
				foreach (var car in settings.Cars)
				{
					var customizations = car.Thrift.Customizations;
					if (customizations == null || customizations.Decals == null)
						continue;
					foreach (CustomizationAsset decal in customizations.Decals)
						decalsById[decal.Id] = decal;
				}
			}
			return decalsById;
		}
	}

	/// <summary>
	/// One icon per name, in the order asked.
	/// </summary>
	public Texture2D[] GetIcons(string[] assetNames)
	{
		var icons = new Texture2D[assetNames.Length];
		for (int i = 0; i < assetNames.Length; i++)
			icons[i] = Resources.Load<Texture2D>(IconsPath + assetNames[i]);
		return icons;
	}

	public Texture2D GetTexture(string assetName)
	{
		return Resources.Load<Texture2D>(DecalsPath + assetName);
	}
}
