/*
 * Runs the car tuning screen over an NDataTuning context that is created once and kept in the root
 * context until HistoryBack leaves the screen. At context init it builds that context from the
 * current car, two unlock flags and any RaceTuning test car details, then clears the RaceTuning
 * test fields so they are used once. Stats, Test and Presets close this view and open a
 * sub-screen; each action is ignored while tuning input is active. Going back with changes asks
 * whether to apply them; applying leaves the screen and sends the context's tuning through the
 * network client.
 */
using System;
using EVTELIX;
using Car = EVTELIX.Cars.Car;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

public class VMTuning : VMHistoryAware
{
	[Inject]
	private ErrorHandler errorHandler;

	[Inject]
	private EVTELIX.Network.Client networkClient;

	[Inject]
	private EnvironmentManager garageManager;

	private NDataTuning contextTuning;

	public VMTuning ()
	{
	}

	protected override void OnContextInitEvent()
	{
		// Reusing a found context keeps edits made before a sub-screen such as Stats or Presets
		// was opened and closed.
		contextTuning = N2ORootContext.FindContext<NDataTuning>();
		if( contextTuning == null )
		{
			contextTuning = N2ORootContext.AddContext<NDataTuning>(false);

			PlayerCar car = Settings.Profile.PlayerCars.CurrentCar;
			bool isOverRevUnlocked = Settings.Profile.Locks.IsUnlocked( UnlockableContent.OVERREV_LIMITER );
			bool gearboxTuningAdvanced = Settings.Profile.Locks.IsUnlocked( UnlockableContent.GEARBOX_TUNING_ADVANCED );
			contextTuning.ReInit (isOverRevUnlocked, gearboxTuningAdvanced, car, RaceTuning.testCarDetails );
			RaceTuning.testCarDetails = null;
			RaceTuning.testOverRev = null;
			RaceTuning.testDistance = null;
			RaceTuning.testOpponentGame = null;
		}

		InitSimpleTopInfoContext().SetButtonsJustBack(this);
	}

	protected override void OnBackEvent ()
	{
		// Back first leaves the active input mode, not the screen.
		if( contextTuning.IsInputActive )
		{
			DisableInput();
			return;
		}
		
		if ( contextTuning.IsAnyChanged == false )
			HistoryBack();
		else
			uiManager.Confirm( "lblapplechanges", "labelYes", DoTuning, "labelNo", HistoryBack );
	}

	protected override void OnInitEvent ()
	{
		if( garageManager.GetEnvironment<GarageEnvironment>().CurrentPlayerCar == null )
			garageManager.ShowPlayerCar (Settings.Profile.PlayerCars.CurrentCar, null);

		VMTopCarInfo.Open();
	}

	protected override void OnShownEvent ()
	{
		contextTuning.ResetToCurrent();
	}

    public override void OnLayerShown()
    {
        InitSimpleTopInfoContext().SetButtonsJustBack(this);
    }

	public void Stats()
	{
		if( contextTuning.IsInputActive )
			return;
		
		View.Close( delegate 
		           {
			uiManager.OpenViewModel<VMTuningStats>();
		});
	}
	
	public void Reset()
	{
		if( contextTuning.IsInputActive )
			return;
		
		contextTuning.ResetToInit();
	}
	
	public void Test()
	{
		if( contextTuning.IsInputActive )
			return;
		
		View.Close( delegate 
		           {
			uiManager.OpenViewModel<VMTuningTest>();
		});
	}

	public void Presets()
	{
		if( contextTuning.IsInputActive )
			return;

		View.Close( delegate 
		           {
			uiManager.OpenViewModel<VMTuningPresets>();
		});
	}

	public void DisableInput()
	{
		contextTuning.DisableInput();
	}

	/// <summary>
	/// Pops one entry, then keeps popping while the entry equals this object's name, so it returns
	/// to the first earlier view that isn't this one; if the pop gives null the view stays open.
	/// </summary>
	protected void HistoryBack()
	{
		WindowHistory.PopFromHistory( 1 );
		string previousView = WindowHistory.PopFromHistory( 1 );
		while( !string.IsNullOrEmpty( previousView ) && previousView.Equals( name ) )
			previousView = WindowHistory.PopFromHistory( 1 );


		if(previousView != null)
		{
			View.Close(delegate
	                {
	                    uiManager.OpenViewOrScreen(previousView);
	                    // The context is removed only here, so the next visit builds it anew from
	                    // the current car.
	                    N2ORootContext.RemoveContext<NDataTuning>();
	                });
		}
	}

	private void DoTuning()
	{
		if( contextTuning.IsInputActive )
			return;
		
		// Leaves the screen before sending the save; on failure OnTuningFail runs and the
		// exception goes to the error handler's failure callback.
		HistoryBack();

		errorHandler.Execute( delegate(Action<Exception> onFailure) 
		                     {
			PlayerCar car = Settings.Profile.PlayerCars.CurrentCar;
			networkClient.SaveActiveTuning( car, contextTuning.UpdateCurrentGearboxTuning(),
			                                OnTuningSuccess, 
			                                delegate(Exception exception) { OnTuningFail(); onFailure( exception ); });
		});
	}
	
	private void OnTuningSuccess()
	{
	}
	
	private void OnTuningFail()
	{
	}
}
