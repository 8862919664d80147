using System.Collections.Generic;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// Shows a car class level as its class and tier badges: one child sprite each, the children
/// past the level's badges hidden.
/// </summary>
public class CarClassLevelApplier : MonoBehaviour
{
	public void Apply(CarClassLevel level)
	{
		List<CarClassTier> tiers = level.ToClassTierKeysList();
		for (int i = 0; i < transform.childCount; i++)
		{
			Transform child = transform.GetChild(i);
			UISprite sprite = child.GetComponent<UISprite>();
			bool shown = sprite != null && i < tiers.Count;
			child.gameObject.SetActive(shown);
			if (shown)
				sprite.spriteName = tiers[i].GetIconName();
		}
	}
}
