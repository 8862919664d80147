/*
 * Connects two buttons at start-up to the injected KTPlayManager, so pressing them opens its view
 * or shares an image.
 */
using UnityEngine;
using UnityEngine.UI;

public class KTPlayScreen : ScreenController
{
    [Inject]
    KTPlayManager ktPlayManager;
    [SerializeField]
    Button showKt;
    [SerializeField]
    Button loginWithOurAcc;
    [SerializeField]
    Button shareImg;

    protected override void OnStart()
    {
        base.OnStart();
        showKt.onClick.AddListener(ktPlayManager.ShowKTPlay);
        shareImg.onClick.AddListener(ktPlayManager.ShareImg);
    }
}
