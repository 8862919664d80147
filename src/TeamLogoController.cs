using System.Collections.Generic;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A team logo on a lobby tile (uGUI), drawn as TeamLogoApplier draws it in NGUI: one image per
/// decal layer, in layer order, placed, turned, scaled and coloured as the layer says, the first
/// layer's texture height fitted to the logo's rectangle.
/// </summary>
public class TeamLogoController : MonoBehaviour
{
	[SerializeField]
	private RectTransform logoRect;

	[Inject]
	private TeamLogoLibrary teamLogoLibrary;

	private readonly List<RawImage> layers = new List<RawImage>();

	public void Init(TeamLogo logo)
	{
		DependencyInjector.InjectObject(this);
		foreach (RawImage layer in layers)
			layer.gameObject.SetActive(false);

		TeamLogoTextured textured = teamLogoLibrary.LoadTeamLogo(logo);
		if (textured == null)
			return;

		float scale = 1f;
		for (int i = 0; i < textured.layers.Count; i++)
		{
			TeamLogoTexturedLayer layer = textured.layers[i];
			if (i == 0 && layer.texture != null && layer.texture.height > 0)
				scale = logoRect.rect.height / layer.texture.height;

			RawImage image = GetLayer(i);
			image.gameObject.SetActive(true);
			DecalLayer decal = layer.decalLayer;
			RectTransform t = image.rectTransform;
			t.anchoredPosition = new Vector2(decal.X, decal.Y);
			t.localRotation = Quaternion.AngleAxis(decal.Angle, Vector3.forward);
			t.localScale = Vector3.one * decal.Scale * scale;
			Color color = CarCustomizationData.ToColor(decal.Color);
			color.a = 1;
			image.color = color;
			image.texture = layer.texture;
			image.SetNativeSize();
		}
	}

	private RawImage GetLayer(int index)
	{
		if (index < layers.Count)
			return layers[index];
		var go = new GameObject("layer" + index, typeof(RectTransform)) { layer = logoRect.gameObject.layer };
		go.transform.SetParent(logoRect, false);
		RawImage image = go.AddComponent<RawImage>();
		layers.Add(image);
		return image;
	}
}
