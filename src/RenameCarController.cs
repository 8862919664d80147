/*
 * Lets the player type a new car name, checks it, and reports the result through callbacks given
 * to Init. Init must run before the screen starts, because OnStart fills the input with the
 * current name. The first OK or back press sets a lock, so only one close path ever runs. An
 * optional share checkbox is saved to Options, and the success callback is told whether sharing
 * applies.
 */
using System;
using System.Text.RegularExpressions;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

public class RenameCarController : NguiScreenController
{
    [SerializeField]
    GameObject buttonsContainerGO;

    [SerializeField]
    GameObject loadingContainerGO;

    [SerializeField]
    UIInput carNameInput;

    [SerializeField]
    GameObject shareGO;

    [SerializeField]
    UIToggle shareCheckbox;

    string currentName;
    string customBuildCarId;
    Action<string, bool> onSuccess;
    Action onCancel;
    /// <summary>
    /// Set by whichever close path runs first. Later OK or back presses are ignored.
    /// </summary>
    bool locked;

    public void Init(string carName, bool shouldShowFacebookShare, Action<string, bool> onSuccessCallback,
        Action onCancelCallback = null)
    {
        currentName = carName;
        onSuccess = onSuccessCallback;
        onCancel = onCancelCallback;

        shareGO.SetActive(false);
        if (shouldShowFacebookShare && systemTools.IsFacebookSharingEnabled())
        {
			ShowFacebookShare();	
        }
    }

    protected override void OnStart()
    {
        DependencyInjector.Inject(this);
        buttonsContainerGO.SetActive(true);
        loadingContainerGO.SetActive(false);
        carNameInput.value = currentName;
    }

    public override void OnBackPressed()
    {
        if (locked)
            return;

        locked = true;
        // onCancel may be null, which is its default in Init.
        CloseScreen(onCancel);
    }

    public void OnOkPressed()
    {
        var input = carNameInput.value;

        // An empty or unchanged name is not an error. The screen closes through the success path
        // with a null name.
        if (string.IsNullOrEmpty(input) || input.Equals(currentName))
        {
            OnCarNameEntered(null);
            return;
        }

        // The 3 to 30 character length limit is checked before the character pattern.
        if (input.Length < 3 || input.Length > 30)
        {
            uiManager.Alert.Message("labelCarNameInvalidLength", "buttonLabelOk", true);
            return;
        }

        if (Regex.IsMatch(input, network_commonConstants.PATTERN_PLAYER_CAR_NAME, RegexOptions.Singleline))
        {
            OnCarNameEntered(input);
        }
        else
        {
            uiManager.Alert.Message("labelCarNameInvalidCharacters", "buttonLabelOk", true);
        }
    }

    void ShowFacebookShare()
    {
        shareGO.SetActive(true);
        shareCheckbox.value = Options.IsShareOnBuyEnabled;
    }

    void OnCarNameEntered(string carName)
    {
        if (locked)
            return;

        locked = true;
        buttonsContainerGO.SetActive(false);
        loadingContainerGO.SetActive(true);

        // The checkbox state is saved again here, even without a change event, so the result below
        // reads the current choice.
        Options.IsShareOnBuyEnabled = shareCheckbox.value;

        // The callback runs after the screen closes. Its share flag is true only when the player
        // opted in and sharing is enabled.
        CloseScreen(() => onSuccess(carName, Options.IsShareOnBuyEnabled && systemTools.IsFacebookSharingEnabled()));
    }

    public void OnCheckboxChange()
    {
        Options.IsShareOnBuyEnabled = shareCheckbox.value;
    }
}
