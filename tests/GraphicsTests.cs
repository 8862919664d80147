using NUnit.Framework;
using UnityEngine;

/// <summary>
/// Job 51 through the start's own wiring: the start picks the quality level from the device
/// (the stand-in's GPU is in no table, so its 4 GB give Medium), and a scene's graphics follow the
/// level: fog without post effects at Medium, the post processor drawing the camera at Ultra.
/// </summary>
public class GraphicsTests : StartedGame
{
	[Test]
	public void TheDevicePicksTheQualityAndTheSceneGraphicsFollowIt()
	{
		Assert.AreEqual(QualityLevel.Medium, Options.QualityLevel);
		Assert.AreEqual(1, QualitySettings.GetQualityLevel());

		var medium = new GameObject("Graphics-Medium").AddComponent<GraphicsController>();
		Engine.Run(0.1f);
		Assert.IsTrue(Shader.IsKeywordEnabled(FogController.FOG_KEYWORD));
		Assert.IsFalse(Shader.IsKeywordEnabled("POST_EFFECTS_ON"));
		Assert.IsFalse(medium.GetComponentInChildren<PostProcessor>(true).enabled);

		Options.QualityLevelIndex = (int)QualityLevel.Ultra;
		var ultra = new GameObject("Graphics-Ultra").AddComponent<GraphicsController>();
		Engine.Run(0.1f);
		Assert.IsTrue(Shader.IsKeywordEnabled("POST_EFFECTS_ON"));
		Assert.IsTrue(ultra.GetComponentInChildren<PostProcessor>(true).enabled);
		Camera main = ultra.transform.Find("mainCamera/mainCamera").GetComponent<Camera>();
		Assert.IsNotNull(main.targetTexture);
		Assert.IsFalse(main.enabled);
	}
}
