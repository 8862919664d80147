/*
 * Checks the login or email typed into the input and, if valid, asks the player manager for a
 * password recovery, showing localized alerts for rejected input and for the result. Input must be
 * 3 to 128 characters and match either the player-name or the player-email pattern, ignoring case.
 */
using UnityEngine;
using Sfs2X.Entities.Data;
using System.Security.Cryptography;
using I2.Loc;

public class RestorePasswordScreenController : NguiScreenController
{
    [Inject]
    private PlayerManager playerManager;
    [SerializeField]
    private UIInput emailInput;

    public void RestorePassword() {
        string email_or_login = emailInput.value;
        
        if(email_or_login != null && email_or_login.Length >= 3 && email_or_login.Length <= 128) {
            if(System.Text.RegularExpressions.Regex.IsMatch(email_or_login, EVTELIX.Network.Thrift.Model.network_commonConstants.PATTERN_PLAYER_NAME, System.Text.RegularExpressions.RegexOptions.IgnoreCase) ||
               System.Text.RegularExpressions.Regex.IsMatch(email_or_login, EVTELIX.Network.Thrift.Model.network_commonConstants.PATTERN_PLAYER_EMAIL, System.Text.RegularExpressions.RegexOptions.IgnoreCase)
            ) {
                playerManager.PasswordRecovery(email_or_login, RecoverySuccess);
            } else {
                uiManager.Alert.Message ("labelLoginInvalidCharacters", "buttonLabelOk");
            }
        } else if(email_or_login == null || email_or_login.Length < 3) {
            uiManager.Alert.Message ("labelLoginTooShort", "buttonLabelOk");
        } else if(email_or_login.Length > 128) {
            uiManager.Alert.Message ("labelLoginTooBig", "buttonLabelOk");
        }
    }

    private void RecoverySuccess(bool emailSent) {
        var label = emailSent ? "passRecoverySentGood" : "passRecoverySentBad";
        // OnBackPressed runs only once the player closes this alert.
        uiManager.Alert.Message (label, "buttonLabelOk").OnClosed += OnBackPressed;
    }
}
