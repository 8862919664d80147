using System;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The crew racer's screen. With no job running, START sends the racer to race the current car;
/// while the job runs it shows the time left and speed-up finishes it for gold; a finished job's
/// prize is claimed, and the reward popup shows it.
/// </summary>
public class CrewRacerScreen : ScreenController
{
	[Inject]
	private CrewManager crewManager;

	[SerializeField]
	private Text racerText;

	[SerializeField]
	private GameObject startButton;

	[SerializeField]
	private GameObject speedUpButton;

	[SerializeField]
	private GameObject claimButton;

	protected override void OnStart()
	{
		UpdateState();
	}

	protected override void Update()
	{
		base.Update();
		// While a job runs, and once more as it ends (sped up or claimed), the start button back.
		if (crewManager.GetCrewRacerActiveWork() != null || !startButton.activeSelf)
			UpdateState();
	}

	public void OnStartPressed()
	{
		crewManager.StartRacerRace(CrewRacerWorkType.RACE_ONE, Settings.Profile.PlayerCars.CurrentCar.Id, UpdateState);
	}

	public void OnSpeedUpPressed()
	{
		crewManager.ForceRacerRace();
	}

	public void OnClaimPressed()
	{
		crewManager.ClaimRacerReward();
	}

	public override void OnBackPressed()
	{
		CloseScreen();
	}

	private void UpdateState()
	{
		CrewRacerWork work = crewManager.GetCrewRacerActiveWork();
		bool rewardReady = crewManager.HasRacerReward();
		startButton.SetActive(work == null);
		speedUpButton.SetActive(work != null && !rewardReady);
		claimButton.SetActive(rewardReady);
		if (work == null)
		{
			racerText.text = "labelCrewRacerTakeCar".Localize();
		}
		else if (!rewardReady)
		{
			CrewMember racer = Settings.Profile.GetCrewMember(CrewSpeciality.RACER);
			racerText.text = DateUtils.FormatHMS(TimeSpan.FromSeconds(work.WorkTimeInSeconds) - racer.GetTimeSinceLastUsage(Settings.CurrentServerTime));
		}
	}
}
