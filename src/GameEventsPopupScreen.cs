/*
 * Shows a configurable event popup built from an EventsPopupConfig. Init copies the config's
 * title, plain text, background, bullet lines, item image, character and upgrade badge onto the
 * prefab's widgets, and stores the two callbacks. Each setter returns early on empty input,
 * leaving that widget as the prefab had it. SetUpgrade runs after SetInfoText, so its localized
 * tutorial text replaces the config's plain text. The action button, the cancel button and the
 * back actions all close the screen through CloseScreen with the matching callback.
 */
using System;
using System.Collections.Generic;
using EVTELIX;
using Car = EVTELIX.Cars.Car;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public class GameEventsPopupScreen : ScreenController
{
  [InjectAttribute]
  private UIAssetManager uiAssetManager;
  [InjectAttribute]
  private SpriteManager spriteManager;
  [InjectAttribute]
  private UIAssetManager assetManager;
  [SerializeField]
  private Text infoText;
  [SerializeField]
  private Text titleText;
  [SerializeField]
  private Text leftButtonText;
  [SerializeField]
  private GameObject leftButtonGO;
  [SerializeField]
  private Text rightButtonText;
  [SerializeField]
  private Image background;
  [SerializeField]
  private RawImage character;
  [SerializeField]
  private GameObject characterGO;
  /// <summary>
  /// One Text per bullet; entry i of the config's list fills textLines[i].
  /// </summary>
  [SerializeField]
  private List<Text> textLines;
  [SerializeField]
  private GameObject upgradeCategoryGO;
  [SerializeField]
  private Image upgradeCategoryImage;
  [SerializeField]
  private Image upgradeCategoryColor;
  [SerializeField]
  private Text upgradeCategoryText;
  [SerializeField]
  private RawImage itemImage;
  [SerializeField]
  private GameObject crewIconsParent;
  [SerializeField]
  private GameObject mechanicIcon;
  [SerializeField]
  private GameObject racerIcon;
  [SerializeField]
  private GameObject promoterIcon;
  [SerializeField]
  private GameObject agentIcon;
  /// <summary>
  /// Indexed by SetUpgrade with 0, 1 or 2 for upgrade categories, 7 for tuning and 8 for
  /// suspension, so the suspension popup needs at least nine colors.
  /// </summary>
  [SerializeField]
  private Color[] upgradeColors;
  /// <summary>
  /// Either callback may be null; it is passed to CloseScreen as given.
  /// </summary>
  private Action onActionPressed;
  private Action onCancelPressed;
  /// <summary>
  /// Decides which callback the back actions use.
  /// </summary>
  private bool hasCancelButton;

  public void Init(EventsPopupConfig config, Action onActionPressed = null, Action onCancelPressed = null)
  {
    this.topPanelType = TopPanel.TopPanelType.None;
    this.uiManager.TopPanel.UpdatePanel((ScreenController) this);
    this.onActionPressed = onActionPressed;
    this.onCancelPressed = onCancelPressed;
    this.titleText.text = config.Title;
    this.SetInfoText(config.PlainText);
    this.SetBackground(config.Background);
    this.SetLineText(config.ListText);
    this.SetRawImage(config.RawImage);
    this.SetCharacter(config.Character, config.EnableCrewIcon);
    // Runs after SetInfoText so that an upgrade, tuning or suspension popup shows its own info
    // text.
    this.SetUpgrade(config);
    // A cancel button is shown when the config asks for one or when it supplies custom cancel
    // text.
    this.hasCancelButton = config.ShowCancelButton || !string.IsNullOrEmpty(config.CancelButtonText);
    this.leftButtonGO.SetActive(this.hasCancelButton);
    // Empty button texts fall back to the localized Cancel and Ok labels.
    this.leftButtonText.text = string.IsNullOrEmpty(config.CancelButtonText) ? "buttonLabelCancel".Localize() : config.CancelButtonText;
    this.rightButtonText.text = string.IsNullOrEmpty(config.ActionButtonText) ? "buttonLabelOk".Localize() : config.ActionButtonText;
  }
  public void OnActionPressed()
  {
    this.CloseScreen(this.onActionPressed);
  }

  public void OnCancelPressed()
  {
    this.CloseScreen(this.onCancelPressed);
  }

  /// <summary>
  /// Back acts as cancel when a cancel button is shown, and otherwise as the action.
  /// </summary>
  public override void OnHardwareBackPressed()
  {
    this.CloseScreen(this.hasCancelButton ? this.onCancelPressed : this.onActionPressed);
  }

  public override void OnBackPressed()
  {
    this.CloseScreen(this.hasCancelButton ? this.onCancelPressed : this.onActionPressed);
  }

  private void SetRawImage(string imageName)
  {
    if (string.IsNullOrEmpty(imageName))
      return;
    this.itemImage.gameObject.SetActive(true);
    this.itemImage.texture = (Texture) this.uiAssetManager.LoadTexture2D(imageName);
  }

  /// <summary>
  /// Each line is prefixed with "* "; Text entries beyond the list's count keep their prior state.
  /// </summary>
  private void SetLineText(List<string> lines)
  {
    if (lines == null || lines.Count == 0)
      return;
    for (int index = 0; index < lines.Count; ++index)
    {
      this.textLines[index].text = "* " + lines[index];
      this.textLines[index].gameObject.SetActive(true);
    }
  }

  private void SetInfoText(string info)
  {
    if (string.IsNullOrEmpty(info))
      return;
    this.infoText.gameObject.SetActive(!string.IsNullOrEmpty(info));
    this.infoText.text = info;
  }

  private void SetBackground(string assetName)
  {
    if (string.IsNullOrEmpty(assetName))
      return;
    this.background.sprite = this.uiAssetManager.LoadSprite(assetName, false);
  }

  /// <summary>
  /// The tuning flag wins over the suspension flag, and both override the category. For example,
  /// TIRES alone gives color 1 and the TIRES key, but TIRES together with IsTuningPopup gives color
  /// 7, the tune label and the TUNING atlas sprite.
  /// </summary>
  private void SetUpgrade(EventsPopupConfig config)
  {
    EVTELIX.Network.Thrift.Model.UpgradeCategory? upgradeCategory = config.UpgradeCategory;
    if (!upgradeCategory.HasValue && !config.IsTuningPopup && !config.IsSuspensionPopup)
      return;
    string key = string.Empty;
    int colorIndex = 0;
    string plainText = string.Empty;
    EVTELIX.Network.Thrift.Model.UpgradeCategory? nullable = config.UpgradeCategory;
    if (nullable.HasValue)
    {
      // Category values not listed here leave the key and text empty and use color 0.
      switch (nullable.GetValueOrDefault())
      {
        case EVTELIX.Network.Thrift.Model.UpgradeCategory.FORCED_INDUCTION:
          key = "UpgradeCategory_FORCED_INDUCTION";
          plainText = "labelUpgTutor4a";
          colorIndex = 0;
          break;
        case EVTELIX.Network.Thrift.Model.UpgradeCategory.TIRES:
          key = "UpgradeCategory_TIRES";
          plainText = "labelUpgTutor2a";
          colorIndex = 1;
          break;
        case EVTELIX.Network.Thrift.Model.UpgradeCategory.NITRO:
          key = "UpgradeCategory_NITRO";
          plainText = "labelUpgTutor3a";
          colorIndex = 2;
          break;
      }
    }
    if (config.IsTuningPopup)
    {
      key = "buttonLabelTune";
      plainText = "labelTuningTutor";
      colorIndex = 7;
      this.upgradeCategoryImage.sprite = this.assetManager.LoadSpriteFromAtlas("TUNING", "UpgradeCategory");
    }
    else if (config.IsSuspensionPopup)
    {
      key = "Upgrade_SUSPENSION";
      plainText = "labelSuspUnlockBody";
      colorIndex = 8;
      this.upgradeCategoryImage.sprite = this.assetManager.LoadSpriteFromAtlas("SUSPENSION", "UpgradeCategory");
    }
    else
    {
      nullable = config.UpgradeCategory;
      if (nullable.HasValue)
        this.upgradeCategoryImage.sprite = this.spriteManager.GetUpgradeCategorySprite(config.UpgradeCategory.Value);
    }

    this.upgradeCategoryGO.SetActive(true);
    this.upgradeCategoryColor.color = this.upgradeColors[colorIndex];
    this.upgradeCategoryText.text = key.Localize();
    this.SetInfoText(plainText.Localize());
  }

  /// <summary>
  /// No character type leaves the character widgets untouched. A type not handled in the switch
  /// loads "Characters/character1" and activates no crew icon.
  /// </summary>
  private void SetCharacter(CharacterType? type, bool enableCrewIcon)
  {
    if (!type.HasValue)
      return;
    this.character.gameObject.SetActive(true);
    this.characterGO.gameObject.SetActive(true);
    // The crew icon parent and the matching icon are both shown only when enableCrewIcon is set.
    this.crewIconsParent.SetActive(enableCrewIcon);
    string str = "character1";
    switch (type.GetValueOrDefault())
    {
      case CharacterType.Promoter:
        this.promoterIcon.SetActive(enableCrewIcon);
        str = "promoter";
        break;
      case CharacterType.Mechanic:
        this.mechanicIcon.SetActive(enableCrewIcon);
        str = "mechanic";
        break;
      case CharacterType.Agent:
        this.agentIcon.SetActive(enableCrewIcon);
        str = "agent";
        break;
      case CharacterType.Racer:
        this.racerIcon.SetActive(enableCrewIcon);
        str = "racer-man";
        break;
    }
    this.character.texture = (Texture) this.uiAssetManager.LoadTexture2D("Characters/" + str);
  }
}
