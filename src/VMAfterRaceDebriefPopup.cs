/*
 * Fills a post-race debrief popup from a RaceDebriefPopupConfig and routes its two buttons back to
 * the caller. Init copies the config's texts, textures and flags onto the labels and objects, and
 * stores both button callbacks. OnOkPressed and OnAdditionalButtonPressed close the screen and
 * pass a wrapper for the stored callback to CloseScreen. The back key acts like the primary
 * button. Init must run before a button is pressed; otherwise the callbacks are null and only the
 * close happens.
 */
using System;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

public class VMAfterRaceDebriefPopup : DeprecatedViewModelAbstract {

    [Inject]
    UIAssetManager uiAssetManager;

    [SerializeField]
    protected UILabel headerLabel;

    [SerializeField]
    protected UILabel footerLabel;

    [SerializeField]
    protected UILabel difficultyLabel;

    [SerializeField]
    protected UILabel additionalBtnLabel;

    [SerializeField]
    protected UILabel primaryBtnLabel;

    [SerializeField]
    protected NguiLayouts.NguiLayoutFillHorizontal buttonsLayout;

    [SerializeField]
    protected GameObject button01Object;

    [SerializeField]
    protected GameObject button02Object;

    [SerializeField]
    protected GameObject launchShiftGo;

    [SerializeField]
    protected GameObject carTexture;

    [SerializeField]
    protected UILabel playerCarRankLabel;

    [SerializeField]
    protected UILabel opponentCarRankLabel;

    [SerializeField]
    protected UITexture playerCarTexture;

    [SerializeField]
    protected UITexture opponentCarTexture;

    /// <summary>
    /// Set by Init from the config. When it is null, the additional button only closes the popup.
    /// </summary>
    Action onAdditionalBtnPressed;

    Action onPrimaryButtonPressed;

    /// <summary>
    /// Back behaves exactly like the primary button, so it also runs the primary callback.
    /// </summary>
    public override void OnBackPressed() {
        OnOkPressed();
    }

    public void Init(RaceDebriefPopupConfig config) {
        onPrimaryButtonPressed = config.OnPrimaryButtonPressed;
        onAdditionalBtnPressed = config.OnAdditionalButtonPressed;

        headerLabel.text = config.Title;
        footerLabel.text = config.Message;
        button01Object.SetActive(config.ShowAdditionalButton);
        // The primary button is shown on every Init, while the additional one follows
        // ShowAdditionalButton.
        button02Object.SetActive(true);

        launchShiftGo.SetActive(config.ShowShiftTexture || config.ShowLaunchTexture);

        // The animation plays even when the tips object was just hidden. ShowShiftTexture wins, so
        // with both flags set the shifting tip plays.
        Animation anim = launchShiftGo.GetComponent<Animation>();
        anim.Play(config.ShowShiftTexture ? "TipsShifting" : "TipsStarting");

        carTexture.SetActive(config.ShowCarUpgradeTexture);

        primaryBtnLabel.text = config.PrimaryBtnLabel;

        additionalBtnLabel.text = config.AdditionalBtnLabel;

        playerCarRankLabel.text = config.PlayerCarRank;

        opponentCarRankLabel.text = config.OpponentCarRank;

        // A null texture keeps whatever texture the UITexture already had instead of clearing it.
        if (config.PlayerCarTexture != null) {
            playerCarTexture.mainTexture = config.PlayerCarTexture;
        }
        if (config.OpponentCarTexture != null) {
            opponentCarTexture.mainTexture = config.OpponentCarTexture;
        }

        // Any value other than EASY or HARD falls to the normal label in yellow.
        switch (config.OpponentComplexity) {
        case OpponentComplexity.EASY:
            this.difficultyLabel.text = "labelEasy".Localize();
            this.difficultyLabel.color = Color.green;
            break;
        case OpponentComplexity.HARD:
            this.difficultyLabel.text = "labelHard".Localize();
            this.difficultyLabel.color = Color.red;
            break;
        default:
            this.difficultyLabel.text = "labelNormal".Localize();
            this.difficultyLabel.color = Color.yellow;
            break;
        }
        // Re-runs the horizontal layout after button01Object may have been shown or hidden, so the
        // visible buttons are laid out again.
        buttonsLayout.ForceExecute();
    }

    public void OnOkPressed() {
        CloseScreen(() => {
            if (onPrimaryButtonPressed != null) {
                onPrimaryButtonPressed();
            }
        });
    }

    public void OnAdditionalButtonPressed() {
        CloseScreen(() => {
            if (onAdditionalBtnPressed != null) {
                onAdditionalBtnPressed();
            }
        });
    }
}
