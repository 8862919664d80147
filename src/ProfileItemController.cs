/*
 * Displays one stored profile in the switch list. Init injects dependencies, keeps the profile Id
 * for the switch and remove handlers, loads the avatar asynchronously, and shows the name and
 * creation date.
 */
using EVTELIX;
using N2O.Util;
using UnityEngine;
using UnityEngine.UI;

public class ProfileItemController : MonoBehaviour
{
    [Inject] private AvatarLoader avatarLoader;

    [SerializeField] private RawImage avatarRawImage;
    [SerializeField] private Text nameText;
    [SerializeField] private Text registrationDateText;

    public long ProfileId { get; private set; }

    public void Init(Profile profile)
    {
        DependencyInjector.Inject(this);

        ProfileId = profile.Id;
        avatarLoader.LoadAsync(profile, avatarLoader.Apply(avatarRawImage));
        nameText.text = profile.Username;
        registrationDateText.text = DateUtils.FromUnixTimestamp(profile.TimeCreated).ToString("dd/MM/yyyy");
    }
}
