using System;
using NUnit.Framework;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// From the start, on two devices: the start picks the quality level from the device and
/// the scenes' graphics follow it. The stand-in's own GPU is in no table, so its 4 GB give Medium:
/// the garage's graphics draw fog without post effects. A device with an Adreno 540 gets Ultra:
/// the race's graphics run the post processor on the race camera.
/// </summary>
public class GraphicsTests : StartedGame
{
	[Test]
	public void TheDevicePicksTheQualityAndTheScenesGraphicsFollowIt()
	{
		Assert.AreEqual(QualityLevel.Medium, Options.QualityLevel);
		var garage = Object.FindObjectOfType<GraphicsController>();
		Assert.IsNotNull(garage);
		Assert.IsTrue(Shader.IsKeywordEnabled(FogController.FOG_KEYWORD));
		Assert.IsFalse(Shader.IsKeywordEnabled("POST_EFFECTS_ON"));
		Assert.IsFalse(garage.GetComponentInChildren<PostProcessor>(true).enabled);

		Environment.SetEnvironmentVariable("DEVICE_GPU", "Adreno 540");
		try
		{
			// The player comes back on that device, to the race tutorial.
			Start();
			Assert.AreEqual(QualityLevel.Ultra, Options.QualityLevel);
			var race = Object.FindObjectOfType<RaceGraphicsController>();
			Assert.IsTrue(Shader.IsKeywordEnabled("POST_EFFECTS_ON"));
			Assert.IsTrue(race.GetComponentInChildren<PostProcessor>(true).enabled);
			Assert.IsNotNull(Object.FindObjectOfType<DragRaceEnvironment>().mainCamera.targetTexture);
		}
		finally
		{
			Environment.SetEnvironmentVariable("DEVICE_GPU", null);
		}
	}

	/// <summary>
	/// A text's icon key ("{coin}") is drawn by an image laid out elsewhere on the canvas: the
	/// image moves under the text, centred over the key.
	/// </summary>
	[Test]
	public void TextIconImageStandsOverItsKey()
	{
		var canvas = new GameObject("Canvas").AddComponent<Canvas>().GetComponent<RectTransform>();
		canvas.sizeDelta = new Vector2(800f, 600f);
		var text = new GameObject("Prize").AddComponent<UnityEngine.UI.Text>();
		text.rectTransform.SetParent(canvas, false);
		text.rectTransform.sizeDelta = new Vector2(200f, 50f);
		text.rectTransform.anchoredPosition = new Vector2(50f, -40f);
		text.text = "{coin}x3";
		var icon = new GameObject("Coin").AddComponent<UnityEngine.UI.Image>();
		icon.rectTransform.SetParent(canvas, false);
		icon.rectTransform.anchorMin = icon.rectTransform.anchorMax = new Vector2(0f, 1f);
		icon.rectTransform.anchoredPosition = new Vector2(30f, -30f);
		var wrap = text.gameObject.AddComponent<WrapImage>();
		wrap.Keys.Add(new WrapImage.Entry { key = "{coin}", target = icon });

		text.Rebuild(new UnityEngine.UI.VertexHelper());
		Engine.Frame(0.02f);

		// The key's six characters, 7 wide and 14 high each, from the text's bottom-left corner (-100, -25).
		Assert.AreSame(text.transform, icon.transform.parent);
		Assert.AreEqual(new Vector2(-79f, -18f), icon.rectTransform.anchoredPosition);
		Object.DestroyImmediate(canvas.gameObject);
	}
}
