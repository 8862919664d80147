/*
 * Drives one reusable popup for editing the player's name, email or password, or for requesting
 * password recovery. Init stores the mode, OnStart lays out up to three labelled input rows for
 * that mode, and OnApplyPressed sends the same mode to a handler that validates the row texts.
 * Each failed check shows a localized alert and sends nothing; valid input goes to PlayerManager,
 * and on success the screen is usually closed. Every input field rejects non-ASCII characters
 * through ValidateLastCharacter.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using N2O.Util;
using UnityEngine;
using UnityEngine.UI;

public class ProfileEditPopupScreen : ScreenController
{
    [Inject] private PlayerManager playerManager;

    [SerializeField] private Text titleText;
    [SerializeField] private GameObject firstRoot;
    [SerializeField] private Text firstTitleText;
    [SerializeField] private InputField firstInputField;
    [SerializeField] private GameObject secondRoot;
    [SerializeField] private Text secondTitleText;
    [SerializeField] private InputField secondInputField;
    [SerializeField] private GameObject thirdRoot;
    [SerializeField] private Text thirdTitleText;
    [SerializeField] private InputField thirdInputField;

    /// <summary>
    /// Set only by Init; OnStart and OnApplyPressed both branch on it, so Init has to run before
    /// the screen starts.
    /// </summary>
    private PopupMode popupMode;

    public void Init(PopupMode popupMode)
    {
        this.popupMode = popupMode;

        // Only password recovery changes the top panel: it shows just the back button and
        // refreshes the panel for this screen.
        if (popupMode == PopupMode.RestorePassword)
        {
            topPanelType = TopPanel.TopPanelType.OnlyBackVisible;
            uiManager.TopPanel.UpdatePanel(this);
        }
    }

    public void OnApplyPressed()
    {
        switch (popupMode)
        {
            case PopupMode.EditName:
                HandleApplyPressedEditNameMode();
                break;
            case PopupMode.EditEmail:
                HandleApplyPressedEditEmailMode();
                break;
            case PopupMode.EditPassword:
                HandleApplyPressedEditPasswordMode();
                break;
            case PopupMode.RestorePassword:
                HandleApplyPressedRestorePasswordMode();
                break;
        }
    }

    protected override void OnAwake()
    {
        DependencyInjector.Inject(this);

        // The same validator is assigned to all three fields, so every mode gets the ASCII-only
        // rule.
        firstInputField.onValidateInput = ValidateLastCharacter;
        secondInputField.onValidateInput = ValidateLastCharacter;
        thirdInputField.onValidateInput = ValidateLastCharacter;
    }

    protected override void OnStart()
    {
        switch (popupMode)
        {
            case PopupMode.EditName:
                UpdateViewEditNameMode();
                break;
            case PopupMode.EditEmail:
                UpdateViewEditEmailMode();
                break;
            case PopupMode.EditPassword:
                UpdateViewEditPasswordMode();
                break;
            case PopupMode.RestorePassword:
                UpdateViewRestorePasswordMode();
                break;
        }
    }

    /// <summary>
    /// The name mode uses only the first row, prefilled with the current username and limited to
    /// alphanumeric input.
    /// </summary>
    private void UpdateViewEditNameMode()
    {
        titleText.text = "username".Localize();
        firstRoot.SetActive(true);
        firstTitleText.text = "labelEnterName".Localize();
        firstInputField.text = settings.Profile.Username;
        firstInputField.contentType = InputField.ContentType.Alphanumeric;
        secondRoot.SetActive(false);
        thirdRoot.SetActive(false);
    }

    private void UpdateViewEditEmailMode()
    {
        titleText.text = "labelE-mail".Localize();
        firstRoot.SetActive(true);
        firstTitleText.text = "labelEnterEmail".Localize();
        firstInputField.text = settings.Profile.Email;
        firstInputField.contentType = InputField.ContentType.EmailAddress;
        // The second row holds the confirmation and starts empty, so the user has to type the
        // address twice.
        secondRoot.SetActive(true);
        secondTitleText.text = "confirmEmail".Localize();
        secondInputField.text = string.Empty;
        secondInputField.contentType = InputField.ContentType.EmailAddress;
        thirdRoot.SetActive(false);
    }

    private void UpdateViewEditPasswordMode()
    {
        titleText.text = "labelPassword".Localize();
        // The current-password row is shown only when the profile already has a password;
        // otherwise only the new and confirm rows are visible.
        firstRoot.SetActive(settings.Profile.PasswordSet);
        if (firstRoot.activeSelf)
        {
            firstTitleText.text = "currentPassword".Localize();
            firstInputField.text = string.Empty;
            firstInputField.contentType = InputField.ContentType.Password;
        }
        secondRoot.SetActive(true);
        secondTitleText.text = "newPassword".Localize();
        secondInputField.text = string.Empty;
        secondInputField.contentType = InputField.ContentType.Password;
        thirdRoot.SetActive(true);
        thirdTitleText.text = "confirmPassword".Localize();
        thirdInputField.text = string.Empty;
        thirdInputField.contentType = InputField.ContentType.Password;
    }

    private void UpdateViewRestorePasswordMode()
    {
        titleText.text = "btnLabelRestorePassword".Localize();
        firstRoot.SetActive(true);
        firstTitleText.text = "labelLoginorEmail".Localize();
        firstInputField.text = string.Empty;
        firstInputField.contentType = InputField.ContentType.EmailAddress;
        secondRoot.SetActive(false);
        thirdRoot.SetActive(false);
    }

    private void HandleApplyPressedEditNameMode()
    {
        #region Validation

        var name = firstInputField.text;
        // The test ignores case. A name that contains the default player-name prefix anywhere, in
        // any letter case, is rejected before the length and pattern checks.
        if (name != null && name.ToLower().Contains(network_commonConstants.DEFAULT_PLAYER_NAME_PREFIX.ToLower()))
        {
            uiManager.Alert.Message("labelLoginInvalidCharacters", "buttonLabelOk", true);
            return;
        }

        // An unchanged name closes the popup without sending any request.
        if (name != null && name.Equals(settings.Profile.Username))
        {
            CloseScreen();
            return;
        }

        // Accepted lengths run from 3 to 30 inclusive. For example, 2 characters gives "too
        // short", 31 gives "too big", and 3 to 30 goes on to the pattern check.
        if (name != null && (name.Length >= 3 && name.Length <= 30))
        {
            if (Regex.IsMatch(name, network_commonConstants.PATTERN_PLAYER_NAME, RegexOptions.Singleline))
            {
                // No failure callback is given, so a failed update leaves the popup open and shows
                // nothing here.
                playerManager.UpdateProfile(new UpdateProfileRequest {Username = name}, CloseScreen, null);
            }
            else
            {
                uiManager.Alert.Message("labelLoginInvalidCharacters", "buttonLabelOk", true);
            }
        }
        else if (name == null || name.Length < 3)
        {
            uiManager.Alert.Message("labelLoginTooShort", "buttonLabelOk", true);
        }
        else if (name.Length > 30)
        {
            uiManager.Alert.Message("labelLoginTooBig", "buttonLabelOk", true);
        }
        #endregion
    }

    private void HandleApplyPressedEditEmailMode()
    {
        #region Validation

        var email = firstInputField.text;
        var confirmEmail = secondInputField.text;

        // The two addresses must match exactly, including letter case, before the pattern is
        // tested.
        if (email != null && email.Equals(confirmEmail))
        {
            if (Regex.IsMatch(email, network_commonConstants.PATTERN_PLAYER_EMAIL, RegexOptions.Singleline))
            {
                // Input stays locked while the request runs and is unlocked on both success and
                // failure, so the user cannot press apply twice.
                var inputLock = uiManager.LockInput();

                playerManager.UpdateProfile(new UpdateProfileRequest {Email = email}, () =>
                {
                    inputLock.Unlock();
                    CloseScreen();
                }, ex =>
                {
                    inputLock.Unlock();

                    var clientServerException = ex as ClientServerException;
                    // Only the server's invalid-email error gets an alert; any other failure just
                    // unlocks input and keeps the popup open.
                    if (clientServerException != null && clientServerException.Error == ResponseError.UPDATE_PROFILE_EMAIL_INVALID)
                    {
                        uiManager.Alert.Message("labelNonExistentMail", "buttonLabelOk", true);
                    }
                });
            }
            else
            {
                uiManager.Alert.Message("UPDATE_PROFILE_EMAIL_INVALID", "buttonLabelOk", true);
            }
        }
        else
        {
            uiManager.Alert.Message("errorConfirmEmail", "buttonLabelOk", true);
        }
        #endregion
    }

    private void HandleApplyPressedEditPasswordMode()
    {
        var currentPassword = firstInputField.text;

        // The checks run in a fixed order: current password, then matching confirmation, then
        // length. Each one shows its own alert, and the first failure stops the rest.
        if (!CheckCurrentPassword(currentPassword))
        {
            return;
        }

        var newPassword = secondInputField.text;
        var confirmPassword = thirdInputField.text;

        if (!CheckConfirmPassword(newPassword, confirmPassword) || !CheckPasswordRestrictions(newPassword))
        {
            return;
        }

        // The popup closes only through the success callback of the password change.
        playerManager.ChangePassword(newPassword, currentPassword, CloseScreen);
    }

    private void HandleApplyPressedRestorePasswordMode()
    {
        // The minimum evaluates to 3 and the maximum to 128. A login or email of 3 to 128
        // characters passes this length check, which allows longer text than the 30-character name
        // limit.
        var MIN_REQUIRED_NAME_LENGTH = Mathf.Min(3, 3);
        var MAX_REQUIRED_NAME_LENGTH = Mathf.Max(30, 128);

        var usernameOrEmail = firstInputField.text;

        if (usernameOrEmail != null && (usernameOrEmail.Length >= MIN_REQUIRED_NAME_LENGTH && usernameOrEmail.Length <= MAX_REQUIRED_NAME_LENGTH))
        {
            // The text passes if it matches either the player-name pattern or the email pattern.
            if (Regex.IsMatch(usernameOrEmail, network_commonConstants.PATTERN_PLAYER_NAME, RegexOptions.Singleline) ||
                Regex.IsMatch(usernameOrEmail, network_commonConstants.PATTERN_PLAYER_EMAIL, RegexOptions.Singleline))
            {
                playerManager.PasswordRecovery(usernameOrEmail, success =>
                {
                    // The field is cleared on both outcomes. After success, closing the alert also
                    // closes the popup; after failure, the popup stays open.
                    firstInputField.text = string.Empty;

                    if (success)
                    {
                        uiManager.Alert.Message("passRecoverySentGood", "buttonLabelOk", true).OnClosed += CloseScreen;
                    }
                    else
                    {
                        uiManager.Alert.Message("passRecoverySentBad", "buttonLabelOk", true);
                    }
                });
            }
            else
            {
                uiManager.Alert.Message("labelLoginInvalidCharacters", "buttonLabelOk", true);
            }
        }
        else if (usernameOrEmail == null || usernameOrEmail.Length < MIN_REQUIRED_NAME_LENGTH)
        {
            uiManager.Alert.Message("labelLoginTooShort", "buttonLabelOk", true);
        }
        else if (usernameOrEmail.Length > MAX_REQUIRED_NAME_LENGTH)
        {
            uiManager.Alert.Message("labelLoginTooBig", "buttonLabelOk", true);
        }
    }

    /// <summary>
    /// When no password is set there is nothing to verify, so the check passes.
    /// </summary>
    private bool CheckCurrentPassword(string currentPassword)
    {
        if (!settings.Profile.PasswordSet)
            return true;

        if (!string.IsNullOrEmpty(currentPassword))
        {
            // An empty entry skips the hash step and is reported as incorrect. Otherwise the typed
            // password is hashed, rehashed with the profile Id and compared byte by byte with the
            // stored PasswordHash.
            var enteredOldPass = Password.HashPassword(currentPassword);
            enteredOldPass = Password.RehashPassword(enteredOldPass, settings.Profile.Id);
            if (enteredOldPass.SequenceEqual(settings.Profile.PasswordHash))
            {
                return true;
            }
        }

        uiManager.Alert.Message("errorIncorrectPassword", "buttonLabelOk", true);
        return false;
    }

    private bool CheckConfirmPassword(string newPassword, string confirmPassword)
    {
        if (newPassword == confirmPassword)
            return true;

        uiManager.Alert.Message("errorConfirmPassword", "buttonLabelOk", true);
        return false;
    }

    private bool CheckPasswordRestrictions(string newPassword)
    {
        // The same 3 to 30 inclusive length rule as for names is applied to the new password.
        if (newPassword != null && (newPassword.Length >= 3 && newPassword.Length <= 30))
            return true;

        if (newPassword == null|| newPassword.Length < 3)
        {
            uiManager.Alert.Message("labelPasswordTooShort", "buttonLabelOk", true);
        }
        else if (newPassword.Length > 30)
        {
            uiManager.Alert.Message("labelPasswordTooBig", "buttonLabelOk", true);
        }

        return false;
    }

    private char ValidateLastCharacter(string wholeStr, int charIndex, char addedChar)
    {
        // Encoding to ASCII turns any non-ASCII character into '?'. Returning '\0' makes the
        // InputField drop the character, so '?' itself is also refused. For example, 'é' becomes
        // "?" and is rejected, while 'a' round-trips and is kept.
        var result = ASCIIEncoding.ASCII.GetString(Encoding.ASCII.GetBytes(addedChar.ToString()));
        return result.Any(x => x == '?') ? '\0' : result[0]; // 0 is the code for null
    }

    public enum PopupMode
    {
        EditName,
        EditEmail,
        EditPassword,
        RestorePassword
    }
}
