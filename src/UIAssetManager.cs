using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Loads the UI's prefabs, textures and sprites from the resources and keeps what it loaded, so
/// each asset is read once.
/// </summary>
public class UIAssetManager
{
	private readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

	private T Load<T>(string path, bool cache = true) where T : Object
	{
		Object asset;
		if (cache && loaded.TryGetValue(typeof(T).Name + ":" + path, out asset))
			return (T)asset;
		T result = Resources.Load<T>(path);
		if (result == null)
			Debug.LogWarning("UI asset [" + path + "] not found.");
		else if (cache)
			loaded[typeof(T).Name + ":" + path] = result;
		return result;
	}

	/// <summary>
	/// The prefab of a screen or view, by its name.
	/// </summary>
	public GameObject GetPrefab(string name)
	{
		return Load<GameObject>(name);
	}

	public GameObject LoadPrefab(string name)
	{
		return Load<GameObject>(name);
	}

	public Texture2D LoadTexture2D(string path)
	{
		return Load<Texture2D>(path);
	}

	/// <summary>
	/// A sprite by its path; cache false reads it again each time (large backgrounds).
	/// </summary>
	public Sprite LoadSprite(string path, bool cache = true)
	{
		return Load<Sprite>(path, cache);
	}

	/// <summary>
	/// A sprite of the named atlas (a sprite sheet in the resources); by default the main UI atlas.
	/// </summary>
	public Sprite LoadSpriteFromAtlas(string spriteName, string atlasName = "Main")
	{
		string key = "atlas:" + atlasName + "/" + spriteName;
		Object asset;
		if (loaded.TryGetValue(key, out asset))
			return (Sprite)asset;
		foreach (Sprite sprite in Resources.LoadAll<Sprite>(atlasName))
		{
			if (sprite.name == spriteName)
			{
				loaded[key] = sprite;
				return sprite;
			}
		}
		// Not on the sheet: the sprite by its own path in the atlas's folder (a blank one where the art is missing).
		return Load<Sprite>(atlasName + "/" + spriteName);
	}

	/// <summary>
	/// The picture of a car for the loading screens, by the car's name.
	/// </summary>
	public Texture2D GetCarPicture(string carName)
	{
		return Load<Texture2D>("CarPictures/" + carName);
	}

	/// <summary>
	/// The prefab of a character of the career messages and loading tips, by its name.
	/// </summary>
	public GameObject GetCharacterPrefab(string character)
	{
		return Load<GameObject>("Characters/" + character);
	}

	/// <summary>
	/// A copy of the prefab under the parent, named as given.
	/// </summary>
	public T InstantiatePrefab<T>(T prefab, Transform parent, string name) where T : Component
	{
		T copy = Object.Instantiate(prefab, parent);
		copy.name = name;
		return copy;
	}
}
