using System;
using UnityEngine;

/// <summary>
/// What the after-race tips popup (VMAfterRaceDebriefPopup) shows: texts, which tip pictures and
/// buttons, the two cars' ranks and thumbnails, and what its buttons do. Of several tips the one
/// with the lowest Priority is shown.
/// </summary>
public class RaceDebriefPopupConfig
{
	public string Title;

	public string Message;

	public string PrimaryBtnLabel;

	public string AdditionalBtnLabel;

	public bool ShowAdditionalButton;

	public bool ShowGoodLaunch;

	public bool ShowLaunchTexture;

	public bool ShowShiftTexture;

	public bool ShowCarUpgradeTexture;

	public int Priority;

	public string PlayerCarRank;

	public string OpponentCarRank;

	public Texture2D PlayerCarTexture;

	public Texture2D OpponentCarTexture;

	public OpponentComplexity OpponentComplexity;

	public Action OnPrimaryButtonPressed;

	public Action OnAdditionalButtonPressed;
}
