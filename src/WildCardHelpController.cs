/*
 * A help popup screen that fills its title label with a localized string when it wakes and closes
 * itself when back is pressed.
 */
using UnityEngine;

public class WildCardHelpController : NguiScreenController
{
    [Inject] private GameEventManager gameEventManager;

    [SerializeField] private UILabel popupTitleLabel;

    protected override void OnAwake()
    {
        // Localized once on awake and not refreshed afterwards.
        popupTitleLabel.text = LocalizationExtensions.Localize("labelWEFeature4");
    }

    public override void OnBackPressed()
    {
        CloseScreen();
    }
}
