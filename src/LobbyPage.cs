using System;
using UnityEngine;

/// <summary>
/// A page of the lobby or of the currency shop, holding offer tiles.
/// </summary>
public abstract class LobbyPage : MonoBehaviour
{
	/// <summary>
	/// Redraws the page's offer tiles; callback runs once the page is up to date.
	/// </summary>
	public virtual void UpdatePage(Action callback = null)
	{
		foreach (OfferTileBase tile in GetComponentsInChildren<OfferTileBase>())
		{
			tile.SetInfoLines();
		}
		callback.Fire();
	}
}
