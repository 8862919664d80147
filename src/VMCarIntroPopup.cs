/*
 * Shows a server-sent new-cars notification whose Parameters are read by position: 0 names a
 * container to reveal, 1 is the title, 2 the message and 3 the car names. OnStart reveals the
 * named container, fills its car labels and localizes the title and message. Either button adds
 * the notification to the profile's final-shown list before closing or loading the shop.
 */
using System;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

public class VMCarIntroPopup : DeprecatedViewModelAbstract
{
    [SerializeField]
    private UILabel labelNewCars;

    [SerializeField]
    private UILabel labelCarBundle;

    [SerializeField]
    protected GameObject ContainerMuscleFairlane;

    public ServerNotification serverNotification;

    protected override void OnStart()
    {
        if (serverNotification.Parameters[0].__isset.value_string) 
        {
            string containerName = serverNotification.Parameters[0].Value_string;
            if (!containerName.IsEmpty())
            {
                Variant carNames = serverNotification.Parameters[3];

                GameObject container = null;
                // Only this one container name is recognized. Any other name leaves container
                // null, and no car list is filled.
                if (containerName.Equals("Container-MuscleFairlane"))
                {
                    ContainerMuscleFairlane.SetActive(true);
                    container = ContainerMuscleFairlane;
                }

                if (container != null)
                {
                    SetCarNameBulletList(carNames, container);
                }
            }
        }

        // Title and message are set whether or not a container was shown.
        Variant title = serverNotification.Parameters[1];
        this.labelNewCars.text = title.ParseServerLocalization();

        Variant message = serverNotification.Parameters[2];
        this.labelCarBundle.text = message.ParseServerLocalization();
    }

    private void SetCarNameBulletList(Variant carNames, GameObject container)
    {
        GameObject modelLabels = container.transform.FindChild("CarModel-Labels").gameObject;
        if (carNames.__isset.value_string_list && carNames.Value_string_list.Count > 0)
        {
            // Caps the count at half the children of CarModel-Labels. With 5 names and 8 children,
            // min(5, 4) = 4, so Label-Car1 to Label-Car4 are filled and the fifth name is dropped.
            int labelCount = Mathf.Min(carNames.Value_string_list.Count, modelLabels.transform.childCount / 2);
            for (int i = 0; i < labelCount; i++)
            {
                // Labels are found by a 1-based name, so index 0 fills Label-Car1.
                UILabel labelCar = modelLabels.transform.FindChild("Label-Car" + (i + 1)).gameObject.GetComponent<UILabel>();
                labelCar.text = carNames.Value_string_list[i];
            }
        }
    }

    public override void OnBackPressed()
    {
        ButtonSkip();
    }

    public void ButtonSkip()
    {
        settings.Profile.ServerNotificationsFinalShown.Add(serverNotification);
        CloseScreen();
    }

    public void ButtonGoToShop() { 
        settings.Profile.ServerNotificationsFinalShown.Add(serverNotification);
        uiManager.LoadScene("Shop");
    }
}
