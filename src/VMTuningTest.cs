/*
 * Starts a tuning test race for a chosen distance. It passes the current tuning to RaceTuning
 * through static fields and drops the tuning context. It then runs against the stored best
 * opponent game for that distance, or alone when none is stored.
 */
using EVTELIX.BinarySerialized;
using System;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

public class VMTuningTest : DeprecatedViewModelAbstract
{
	private NDataTuning contextTuning;
	
	protected override void OnStart()
	{
		this.contextTuning = N2ORootContext.GetContext<NDataTuning>();
	}

	public override void OnBackPressed()
	{
		this.CloseScreen(delegate
		{
			this.uiManager.Open<TuningScreenController>(null, false);
		});
	}
	
	public void SelectDistance(string distanceString)
	{
		// Enum.Parse is case-sensitive and throws an ArgumentException when the string names no
		// Distance member.
		var distance = (Distance)Enum.Parse(typeof(Distance), distanceString);
		var tuning = this.contextTuning.UpdateCurrentGearboxTuning();
		
		RaceTuning.testDistance = distance;
		RaceTuning.testOverRev = tuning.OverRevLimiter;
		RaceTuning.testCarDetails = this.contextTuning.GetCarDetails(tuning);
		
		// The context is removed only after the tuning and car details have been read from it.
		N2ORootContext.RemoveContext<NDataTuning>();
		
		var testRaces = this.settings.Profile.GetTuningTestRaces(this.settings.Profile.PlayerCars.CurrentCar.Id);
		var data = testRaces.GetBest(distance);
		
		if (data != null && data.opponentGame != null)
		{
			RaceTuning.testOpponentGame = data.opponentGame.Clone();
			this.uiManager.LoadRace<RaceTuning>();
		}
		else
		{
			RaceTuning.testOpponentGame = null;
			this.uiManager.LoadRace<RaceTuningAlone>();
		}
	}
}
