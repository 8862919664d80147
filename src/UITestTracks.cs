/*
 * Scene content checks: each test loads one race track or scene and walks every root object and
 * all its descendants. The walk asserts that no object is tagged EditorOnly outside the editor. It
 * also asserts that no renderer's main Texture2D is readable. Init saves the current quality level
 * and forces level 2, and Clear restores the saved level. The RaceTrack and SceneName overloads
 * turn their argument into a scene name string and run the shared string-based coroutine.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using N2O.UI;
using EVTELIX.Network.Thrift.Model;
using EVTELIX;
using com.ootii.Messages;
using Car = EVTELIX.Cars.Car;

public class UITestTracks : UITest
{
	private const string EDITOR_ONLY_TAG = "EditorOnly";
	private const string OPTIMIZED_RENDERERS_ROOT_NAME = "OptimizedRenderers";
	private const string MAIN_TEXTURE_SHADER_PROPERTY_NAME = "_MainTex";

	/// <summary>
	/// Quality level that was active before Init, kept so Clear can restore it.
	/// </summary>
	int qualityLevelIndex;

	[UISetUp]
	public void Init()
	{
		qualityLevelIndex = QualitySettings.GetQualityLevel();
		// Passing true also applies the expensive quality changes.
		QualitySettings.SetQualityLevel(2, true);
	}

	[UITearDown]
	public void Clear()
	{
		QualitySettings.SetQualityLevel(qualityLevelIndex, true);
	}

	[UITest]
	public IEnumerable RaceAmsterdamDayScene()
	{
		yield return TestScene(RaceTrack.AmsterdamDay);
	}

	[UITest]
	public IEnumerable RaceAmsterdamNightScene()
	{
		yield return TestScene(RaceTrack.AmsterdamNight);
	}

	[UITest]
	public IEnumerable RaceSaltLakeDayScene()
	{
		yield return TestScene(RaceTrack.SaltLakeV2Day);
	}

	[UITest]
	public IEnumerable RaceSaltLakeNightScene()
	{
		yield return TestScene(RaceTrack.SaltLakeV2Night);
	}

	[UITest]
	public IEnumerable RaceDragStripDayScene()
	{
		yield return TestScene(RaceTrack.DragStripV2Day);
	}

	[UITest]
	public IEnumerable RaceDragStripNightScene()
	{
		yield return TestScene(RaceTrack.DragStripV2Night);
	}

	[UITest]
	public IEnumerable GarageScene()
	{
		yield return TestScene(SceneName.Garage);
	}

	[UITest]
	public IEnumerable CustomizationScene()
	{
		yield return TestScene(SceneName.Customization);
	}

	[UITest]
	public IEnumerable ShopScene()
	{
		yield return TestScene(SceneName.Shop);
	}

	[UITest]
	public IEnumerable AugmentedRealityScene()
	{
		yield return TestScene(SceneName.AugmentedReality);
	}

	/// <summary>
	/// RaceTrack values map to scene names through SceneExtensions.GetRaceSceneName.
	/// </summary>
	private Coroutine TestScene(RaceTrack raceTrack)
	{
        return StartCoroutine(TestScene(SceneExtensions.GetRaceSceneName(raceTrack)));
    }

	/// <summary>
	/// The enum member's name is used as the scene name, so each SceneName member must match a
	/// scene by name.
	/// </summary>
	private Coroutine TestScene(SceneName sceneName)
	{
		return StartCoroutine(TestScene(sceneName.ToString()));
	}

    private static IEnumerator TestScene(string sceneName)
	{

        // The coroutine resumes only after loading finishes, so the active scene read next is the
        // one just loaded.
        yield return SceneManager.LoadSceneAsync(sceneName);

        var scene = SceneManager.GetActiveScene();

		GameObject optimizedRenderesRoot = null;
		foreach (var rootObject in scene.GetRootGameObjects())
		{
			if (rootObject.name == OPTIMIZED_RENDERERS_ROOT_NAME)
			{
				optimizedRenderesRoot = rootObject;
			}

			NotExistsEditorOnlyTag(rootObject);
			NotExistsReadableTexture(rootObject);
		}
    }

	private static void NotExistsEditorOnlyTag(GameObject go)
	{
		// In the editor, result is always false, so this check passes there. The error message is
		// built only when the assertion is about to fail.
		var result = !Application.isEditor && go.CompareTag(EDITOR_ONLY_TAG);
		var errorMessage = result ? $"Game object {go.GetFullName()} of scene {go.scene.name} has EditorOnly tag" : string.Empty;
		UnityEngine.Assertions.Assert.IsFalse(result, errorMessage);

		foreach (Transform childTransform in go.transform)
		{
			NotExistsEditorOnlyTag(childTransform.gameObject);
		}
	}

	private static void NotExistsReadableTexture(GameObject go)
	{
		// In the editor, EditorOnly objects are skipped together with their whole subtree.
		if (Application.isEditor && go.CompareTag(EDITOR_ONLY_TAG))
		{
			return;
		}

		// Returning here also skips the object's children, so nothing under a CarGeometry object
		// is checked.
		if (go.GetComponent<CarGeometry>() != null)
		{
			return;
		}

		var renderers = go.GetComponents<Renderer>();
		foreach (var renderer in renderers)
		{
			var materials = renderer.sharedMaterials;
			foreach (var material in materials)
			{
				// Null materials, materials without _MainTex, and main textures that are not
				// Texture2D are ignored.
				if (material == null || !material.HasProperty(MAIN_TEXTURE_SHADER_PROPERTY_NAME))
				{
					continue;
				}
				
				var texture = material.mainTexture as Texture2D;
				if (texture == null)
				{
					continue;
				}

				var isReadable = IsReadableTexture(texture);
				var errorMessage = isReadable ? $"Texture {texture.name} is readable in game object {go.GetFullName()} of scene {go.scene.name}" : string.Empty;
				UnityEngine.Assertions.Assert.IsFalse(isReadable, errorMessage);
			}
		}

		foreach (Transform childTransform in go.transform)
		{
			NotExistsReadableTexture(childTransform.gameObject);
		}
	}

	/// <summary>
	/// GetPixel throws UnityException on a texture that is not readable, which maps to false. Color
	/// is a struct, so Equals(null) is false, and any read that succeeds reports the texture as
	/// readable.
	/// </summary>
	private static bool IsReadableTexture(Texture2D texture)
	{
		try
		{
			var pixel = texture.GetPixel(0, 0);
			return !pixel.Equals(null);
		}
		catch (UnityException)
		{
			return false;
		}
	}
}
