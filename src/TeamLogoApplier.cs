using System.Collections.Generic;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// Draws a team logo inside its widget: one texture per decal layer, stacked in layer order above
/// the widget, placed, turned, scaled and coloured as the layer says. The first layer's texture
/// height is fitted to the widget's height and every layer is scaled by that factor.
/// </summary>
public class TeamLogoApplier : MonoBehaviour
{
	[SerializeField]
	private UIWidget logoWidget;

	[Inject]
	private TeamLogoLibrary teamLogoLibrary;

	private readonly List<UITexture> layers = new List<UITexture>();

	public void Apply(TeamLogo logo)
	{
		DependencyInjector.InjectObject(this);
		foreach (UITexture layer in layers)
			layer.gameObject.SetActive(false);

		TeamLogoTextured textured = teamLogoLibrary.LoadTeamLogo(logo);
		if (textured == null)
			return;

		float scale = 1f;
		for (int i = 0; i < textured.layers.Count; i++)
		{
			TeamLogoTexturedLayer layer = textured.layers[i];
			if (i == 0 && layer.texture != null && layer.texture.height > 0)
				scale = (float)logoWidget.height / layer.texture.height;

			UITexture uiTexture = GetLayer(i);
			uiTexture.gameObject.SetActive(true);
			uiTexture.gameObject.ResetTransform(logoWidget.transform);
			DecalLayer decal = layer.decalLayer;
			Transform t = uiTexture.transform;
			t.localPosition = new Vector3(decal.X, decal.Y, 0);
			t.localRotation = Quaternion.AngleAxis(decal.Angle, Vector3.forward);
			t.localScale = Vector3.one * decal.Scale * scale;
			uiTexture.depth = logoWidget.depth + i + 1;
			Color color = CarCustomizationData.ToColor(decal.Color);
			color.a = 1;
			uiTexture.color = color;
			uiTexture.mainTexture = layer.texture;
			if (layer.texture != null)
			{
				uiTexture.width = layer.texture.width;
				uiTexture.height = layer.texture.height;
			}
		}
	}

	private UITexture GetLayer(int index)
	{
		if (index < layers.Count)
			return layers[index];
		var go = new GameObject("layer" + index) { layer = logoWidget.gameObject.layer };
		UITexture uiTexture = go.AddComponent<UITexture>();
		layers.Add(uiTexture);
		return uiTexture;
	}
}
