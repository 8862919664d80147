/*
 * Runs the tint customization screen. Context init fills a VMTintContext with the current car's
 * stock tints, preselects the customization manager's current tint, then sends later selections to
 * DoTint. OnInitEvent starts the customization manager on the current car and takes a restore
 * point. Pressing the left stick opens a car preview with PlaceCamera cleared.
 */
using EVTELIX;
using EVTELIX.Network;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;
using EZData;
using UnityEngine;

public class VMTint : VMCustomizationBase
{
    #region Injects
    [Inject]
    private CustomizationManager customizationManager;
    [Inject]
    private EnvironmentManager environmentManager;
    #endregion
    /// <summary>
    /// Null whenever Context is not a VMTintContext.
    /// </summary>
    private VMTintContext ContextTint
    {
        get
        {
            return Context as VMTintContext;
        }
    }

    protected override void OnContextInitEvent()
    {
        Context = new VMTintContext();

        PlayerCar car = Settings.Profile.PlayerCars.CurrentCar;

        NDataTopCarInfo context = N2ORootContext.GetOrCreateContext<NDataTopCarInfo>();
        context.SetCar(car);
        
        // Buttons Setup
        context.SetButtonsJustBack(this);
        
        

        ContextTint.SetColorsList(car);

        CustomizationColor customizationTint = customizationManager.CurrentTint;

        // With no current tint, the list keeps no selection.
        if (customizationTint != null)
        {
            ContextTint.SelectByColor(customizationTint);
        }
        
        ContextTint.PlaceCamera = true;
        // Attached after SelectByColor, so the preselection made above does not call DoTint.
        ContextTint.TintsList.OnSelectionChange += OnTintSelected;
    }

    protected override void OnInitEvent()
    {
        UIRootManager.OpenView<VMTopCarInfo>();

        // Car Initialization
        CustomizationEnvironment customizationEnvironment = environmentManager.GetEnvironment<CustomizationEnvironment>();
        customizationManager.Start(Settings.Profile.PlayerCars.CurrentCar, customizationEnvironment.CurrentCar.CustomizationApplier);
        // The restore point is taken after Start and before any tint from this screen is applied.
        customizationManager.CreateRestorePoint();
    }

    protected override void OnBackEvent()
    {
        View.CloseAndOpenAnotherView<VMCustomizationMain>();
    }

    #region Event Handlers

    private void OnTintSelected()
    {
        customizationManager.DoTint(ContextTint.TintsList.SelectedItem.Tint);
    }

    protected override void Update()
    {
        base.Update();

        if (GamepadInput.GetDown(GamepadInput.Button.LeftStick))
        {
            PreviewCar();
        }
    }

    #endregion

    public void PreviewCar()
    {
        ContextTint.PlaceCamera = false;
        
        // The callback passed to OpenView sets PlaceCamera back to true.
        UIRootManager.OpenView<VMCarPreview>(null, null, (ViewModelAbstract vm) =>
        {
            ContextTint.PlaceCamera = true;
        });
    }
}
