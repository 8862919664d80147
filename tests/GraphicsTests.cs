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
}
