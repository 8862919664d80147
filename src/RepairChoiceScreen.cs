/*
 * Offers two ways to repair a car's blown engine: paying through CrewManager or watching a video
 * offer. Init picks the car, shows the repair cost, shows the video button when that offer is
 * supported and active, and stores the success and cancel callbacks. Both outcomes subscribe one
 * of those stored callbacks to OnClosed before CloseScreen, so the caller hears the result only
 * after the screen closes.
 */
using System;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using UnityEngine.UI;

public class RepairChoiceScreen : ScreenController
{
    [Inject]
    private CrewManager crewManager;

    [Inject]
    private TickersManager tickersManager;

    [Inject]
    private VideoOffersManager videoOffersManager;

    [SerializeField]
    private GameObject unityAdRepairButton;

    [SerializeField]
    private Text repairText;

    private Action onSuccess;

    private Action onCancel;

    private long carId;

    public override void OnBackPressed()
    {
        Close();
    }

    public void Init(Action onRepairSuccess = null, Action cancel = null, long? carToRepair = null)
    {
        // Without carToRepair the current car is used, so the displayed cost and both repair calls
        // refer to the same carId.
        carId = carToRepair.HasValue ? carToRepair.Value : settings.Profile.PlayerCars.CurrentCar.Id;
        repairText.text = "engineRepairConfirmYes".Localize() + " ~" + settings.Profile.PlayerCars.GetCarById(carId).ThriftPlayerCar.EngineBlownRepairCost;
        unityAdRepairButton.SetActive(videoOffersManager.IsSupported() && videoOffersManager.IsActive(VideoOfferType.FREE_ENGINE_REPAIR));
        // Callbacks are combined with +=, so null arguments add nothing and each call to Init adds
        // to what is already stored.
        onSuccess += onRepairSuccess;
        onCancel += cancel;
    }

    public void RepairMoneyPressed()
    {
        // ShowTicker joins onSuccess only on the paid path; the video path adds the crew
        // ready-marks update instead.
        onSuccess += ShowTicker;
        crewManager.RepairEngine(OnRepairSuccessfull, carId);
    }

    public void RepairUnityAdPressed()
    {
        onSuccess += crewManager.UpdateReadyMarks;
        videoOffersManager.Activate(VideoOfferType.FREE_ENGINE_REPAIR, response =>
        {
            // The response counts as a repair only if it carries player cars; otherwise the screen
            // closes through the cancel path.
            if (response.__isset.playerCars)
            {
                OnRepairSuccessfull();
            }
            else
            {
                Close();
            }
        }, carId);
    }

    private void ShowTicker()
    {
        tickersManager.ShowMessage("labelRepairTicker");
    }

    private void OnRepairSuccessfull()
    {
        // Attaching onSuccess to OnClosed defers the caller's callbacks until CloseScreen
        // finishes.
        OnClosed += onSuccess;
        ShowTicker();
        CloseScreen();
    }

    public void Close()
    {
        OnClosed += onCancel;
        CloseScreen();
    }
}
