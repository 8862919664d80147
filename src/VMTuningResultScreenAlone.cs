/*
 * Fills the shared results context after a solo tuning run and opens a sub-screen for the outcome.
 * OnStart takes the NDataResults context, loads the player thumbnail and sets the flags, the
 * new-record check and StateString. It then fills player data, opponent placeholders and distance
 * markers, and only after that does OnStateChanged open the sub-screen that matches StateString.
 * Shift and distance markers are placed on a line by scaling a fraction of the race by
 * ConstLineLength. Every opponent value is the localized not-available label. Back closes the
 * sub-screen and loads the garage with the tuning screen.
 */
using UnityEngine;
using EVTELIX;
using Grade = EVTELIX.Network.Thrift.Model.Grade;

public class VMTuningResultScreenAlone : VMAbstractResultScreenAlone
{
	//
	//	Constants
	//
	private const int ConstLineLength = 1522;

	//
	//	Injects
	//
	[Inject] private CarAssetManager carAssetManager;

	//
	//	Fields
	//
	private NDataResults contextResults;

	/// <summary>
	/// Shared y position for all distance markers.
	/// </summary>
	private int distancesYPos = -50;

	/// <summary>
	/// Shift grade colors used by SetGrade; colorNA is the fallback for any grade it does not list.
	/// </summary>
	private readonly Color colorNA = new Color(100f / 255f, 100f / 255f, 100f / 255f);
	private readonly Color colorBad = new Color(1, 0, 0);
	private readonly Color colorGood = new Color(115f / 255f, 245f / 255f, 70f / 255f);
	private readonly Color colorPerfect = new Color(255f / 255f, 160f / 255f, 0);

	/// <summary>
	/// Sub-screen opened by OnStateChanged, replaced when the state changes and closed on back.
	/// </summary>
	private ScreenController currentSubView;
	/// <summary>
	/// Set by the first nitro entry in Init; from then on, gear indexes shift down by one so the
	/// nitro entry does not use up a gear slot.
	/// </summary>
	private bool nitroAlreadyInited;

	//
	//	Constructors
	//
	public VMTuningResultScreenAlone()
	{
	}

	//
	//	Application lifecycle
	//
	protected override void OnStart()
	{
		// The context is made active on the root before any field is written.
		contextResults = N2ORootContext.GetContext<NDataResults>();
		N2ORootContext.FirstInstance.SetContext(contextResults);

		LoadCarThumbnails();

		contextResults.IsResults = false;
		contextResults.IsStats = true;
		contextResults.Winner = playerStatistics.Winner;
		// A record needs an engine that neither blew nor stalled and a time at least 0.001 s below
		// the old record: an old 10.50 and a new 10.48 is a record, while equal times are not.
		contextResults.NewRecord = !contextResults.EngineBlown && !contextResults.EngineStalled &&
			(contextResults.OldRecord - playerStatistics.ClientTime) >= 0.001f;

		// Shown to three decimals, while the opponent time is the not-available label.
		contextResults.PlayerData.PlayerTime = playerStatistics.ClientTime.ToLocalizedSec(3, false);
		contextResults.OpponentData.PlayerTime = Localization.Get("labelNA");

		// When both engine flags are set, the blown state wins because it is tested first. If
		// RaceDetails is null and the engine is fine, StateString keeps its earlier value.
		if (contextResults.RaceDetails != null && !contextResults.EngineBlown && !contextResults.EngineStalled)
		{
			contextResults.StateString = "RaceStats";
		}
		else if (contextResults.EngineBlown)
		{
			contextResults.StateString = "EngineBlown";
		}
		else if (contextResults.EngineStalled)
		{
			contextResults.StateString = "EngineStalled";
		}

		// These run before OnStateChanged so the sub-screen opens on a filled context; both data
		// setters write the same three distance labels.
		SetPlayerData();
		SetOpponentData();
		ShowDistances();

		// The acceleration labels switch to the metric keys when Options.IsMetric is set.
		contextResults.Label60Accel = Localization.Get(Options.IsMetric
			? "carAccelerationTime-metric"
			: "carAccelerationTime");
		contextResults.Label100Accel = Localization.Get(Options.IsMetric
			? "carAccelerationTime100-metric"
			: "carAccelerationTime100");

		OnStateChanged();
	}

	public override void OnBackPressed()
	{
		// The sub-screen is closed without waiting for it before this screen closes and the garage
		// scene loads.
		if (currentSubView != null)
			currentSubView.CloseScreen(null);
		CloseScreen(() => uiManager.LoadScene<TuningScreenController>("Garage", false, null));
	}

	//
	//	Manipulations
	//
	private void LoadCarThumbnails()
	{
		// The large thumbnail of the raced car is pushed through the bound property.
		var playerThumbnail = this.carAssetManager.LoadLargeThumbnail(playerStatistics.PlayerCar);
		contextResults.PlayerData.PlayerCarThumbnailProperty.SetValue(playerThumbnail);
	}

	//
	//	View listeners
	//
	private void OnStateChanged()
	{
		// A state with no match opens nothing and leaves any sub-screen as it is. Otherwise an
		// existing sub-screen is closed first and the new one is opened in its close callback, so
		// currentSubView is reassigned only there.
		var subscreenType = GetSubscreenType(contextResults.StateString);
		if (subscreenType != null) {
			if (currentSubView != null)
			{
				currentSubView.CloseScreen(() => {
					currentSubView = uiManager.Open<ScreenController>(subscreenType, null);
				});
			}
			else
			{
				currentSubView = uiManager.Open<ScreenController>(subscreenType, null);
			}
		}
	}

	/// <summary>
	/// Maps the three state strings to sub-screen types; any other string gives null.
	/// </summary>
	private System.Type GetSubscreenType(string stateString)
	{
		switch (stateString) {
			case "EngineBlown":
				return typeof(VMResultScreenEngineBlown);
			case "EngineStalled":
				return typeof(VMResultScreenEngineStalled);
			case "RaceStats":
				return typeof(VMResultScreenStats);
			default:
				return null;
		}
	}

	//
	//	Player/Opponent data
	//
	private void SetPlayerData()
	{
		// Name, clan logo and current car model come from the profile: a clan member whose Clan is
		// 7 gets "logo7-small", and others get a fixed default logo.
		contextResults.PlayerData.PlayerName = Settings.Profile.Username;

		var isClan = Settings.Profile.IsClanMember;
		contextResults.PlayerData.PlayerClanLogo = isClan
			? "logo" + Settings.Profile.Clan + "-small"
			: "adevault-clanlogo-small";

		contextResults.PlayerData.PlayerCar = Settings.Profile.PlayerCars.CurrentCar.ModelName;

		var rSummary = playerStatistics;
		// Reaction time must be above zero, and the 60 and 100 acceleration times above 1.0 s, to
		// be shown; a Time60 of 0.8 s shows the not-available label.
		contextResults.PlayerData.PlayerReactionTimeProperty.SetValue(rSummary.ReactionTime > 0
			? rSummary.ReactionTime.ToLocalizedSec(3, false)
			: Localization.Get("labelNA"));
		contextResults.PlayerData.Player60AccelTimeProperty.SetValue(rSummary.Time60 > 1.0f
			? rSummary.Time60.ToLocalizedSec(3, false)
			: Localization.Get("labelNA"));
		contextResults.PlayerData.Player100AccelTimeProperty.SetValue(rSummary.Time100 > 1.0f
			? rSummary.Time100.ToLocalizedSec(3, false)
			: Localization.Get("labelNA"));
		contextResults.PlayerData.PlayerTopSpeedProperty.SetValue(rSummary.TopSpeed.ToLocalizedSpeed(3, false));

		// Test drives read the race distance and the shift data from the RaceDriver statistics
		// instead of playerStatistics.
		var distance = contextResults.TestDrive
			? RaceDriver.RacerStatistics.RaceDistance
			: playerStatistics.RaceDistance;
		// The three split times follow the race length, not the field names: in a quarter-mile
		// race, Player60ftTime holds the 165 ft time and Player14MileTime the 1/8 mile time.
		var subDistances = GetSubDistancesByDistance(distance);
		contextResults.PlayerData.Player60ftTime = rSummary.GetDistanceDataTimeString(subDistances[0]);
		contextResults.PlayerData.Player330ftTime = rSummary.GetDistanceDataTimeString(subDistances[1]);
		contextResults.PlayerData.Player14MileTime = rSummary.GetDistanceDataTimeString(subDistances[2]);
		contextResults.LabelDistance1 = subDistances[0].Localize();
		contextResults.LabelDistance2 = subDistances[1].Localize();
		contextResults.LabelDistance3 = subDistances[2].Localize();

		// The launch entry fills Gear1 with the fixed position 00 at the player gear row height;
		// when that entry is null, Gear1 is left unchanged.
		var dataBy0 = contextResults.TestDrive
			? RaceDriver.RacerStatistics.SwitchDataList[0]
			: playerStatistics.DistanceData[EVTELIX.Network.Thrift.Model.Distance.DISTANCE_0];
		if (dataBy0 != null)
		{
			SetGrade(dataBy0.Grade, contextResults.PlayerShifts.Gear1);
			contextResults.PlayerShifts.Gear1.RPM = dataBy0.Rpm.ToLocalizedRPM();
			contextResults.PlayerShifts.Gear1.Visibility = true;
			contextResults.PlayerShifts.Gear1.Position = "00";
			contextResults.PlayerShifts.Gear1.AnchorPosition = new Vector3(0, 12.5f, 0);
		}

		// Only gear and nitro switches are counted. The index advances for both, and Init corrects
		// it for gears that come after a nitro.
		var shiftsList = contextResults.TestDrive ? RaceDriver.RacerStatistics.SwitchDataList : playerStatistics.SwitchDataList;
		var index = 0;
		foreach (var switchData in shiftsList)
		{
			if (switchData.Type != SwitchType.GEAR && switchData.Type != SwitchType.NITRO)
				continue;
			Init(contextResults.PlayerShifts, switchData, index, true);
			++index;
		}
		contextResults.PlayerShifts.EnableAutoCenterProperty.SetValue(true);
	}

	/// <summary>
	/// Every opponent value is the not-available label; the sub-distances are worked out only to
	/// set the same three distance labels again.
	/// </summary>
	private void SetOpponentData()
	{
		contextResults.OpponentData.PlayerReactionTime = Localization.Get("labelNA");
		contextResults.OpponentData.Player60AccelTime = Localization.Get("labelNA");
		contextResults.OpponentData.Player100AccelTime = Localization.Get("labelNA");
		contextResults.OpponentData.PlayerTopSpeed = Localization.Get("labelNA");

		var distance = contextResults.TestDrive ? RaceDriver.RacerStatistics.RaceDistance : playerStatistics.RaceDistance;
		var subDistances = GetSubDistancesByDistance(distance);
		contextResults.OpponentData.Player60ftTime = Localization.Get("labelNA");
		contextResults.OpponentData.Player330ftTime = Localization.Get("labelNA");
		contextResults.OpponentData.Player14MileTime = Localization.Get("labelNA");
		contextResults.LabelDistance1 = subDistances[0].Localize();
		contextResults.LabelDistance2 = subDistances[1].Localize();
		contextResults.LabelDistance3 = subDistances[2].Localize();
	}

	/// <summary>
	/// A one-mile race gives 1/8, 1/4 and 1/2; a half mile gives 330 ft, 1/8 and 1/4; a quarter
	/// mile gives 165 ft, 330 ft and 1/8; any other distance, including 1/8 mile, gives 60 ft, 165
	/// ft and 330 ft.
	/// </summary>
	private EVTELIX.Network.Thrift.Model.Distance[] GetSubDistancesByDistance(EVTELIX.Network.Thrift.Model.Distance distance)
	{
		if (distance == EVTELIX.Network.Thrift.Model.Distance.DISTANCE_1)
		{
			return new [] {
				EVTELIX.Network.Thrift.Model.Distance.DISTANCE_1_8,
				EVTELIX.Network.Thrift.Model.Distance.DISTANCE_1_4,
				EVTELIX.Network.Thrift.Model.Distance.DISTANCE_1_2
			};
		}
		if (distance == EVTELIX.Network.Thrift.Model.Distance.DISTANCE_1_2)
		{
			return new [] {
				EVTELIX.Network.Thrift.Model.Distance.DISTANCE_330FT,
				EVTELIX.Network.Thrift.Model.Distance.DISTANCE_1_8,
				EVTELIX.Network.Thrift.Model.Distance.DISTANCE_1_4
			};
		}
		if (distance == EVTELIX.Network.Thrift.Model.Distance.DISTANCE_1_4)
		{
			return new [] {
				EVTELIX.Network.Thrift.Model.Distance.DISTANCE_165FT,
				EVTELIX.Network.Thrift.Model.Distance.DISTANCE_330FT,
				EVTELIX.Network.Thrift.Model.Distance.DISTANCE_1_8
			};
		}

		return new [] {
			EVTELIX.Network.Thrift.Model.Distance.DISTANCE_60FT,
			EVTELIX.Network.Thrift.Model.Distance.DISTANCE_165FT,
			EVTELIX.Network.Thrift.Model.Distance.DISTANCE_330FT
		};
	}

	//
	//	Shifts data
	//
	private void Init(NDataPlayerGearShifts player, SwitchData switchData, int index, bool isPlayer)
	{
		// Places one gear or nitro entry on the line. Trace for GEAR, NITRO, GEAR at indexes 0, 1
		// and 2: the first gear uses Gear2 at position 01. The nitro uses the Nitro slot at 02 and
		// sets nitroAlreadyInited. The last gear drops to index 1 and uses Gear3 at 03. Gears
		// therefore fill Gear2 onward in order, and positions stay sequential across the nitro.
		var shiftStat = player.Nitro;
		var isNitro = switchData.Type == SwitchType.NITRO;

		if (!isNitro)
		{
			if (nitroAlreadyInited)
				--index;
			shiftStat = GetGearStat(player, index);
			SetGrade(switchData.Grade, shiftStat);
		}
		else
		{
			nitroAlreadyInited = true;
			// A nitro entry gets a length scale from LengthPercents instead of a grade.
			shiftStat.Nitro = new Vector3(ConstLineLength * switchData.LengthPercents/2, 1, 1);
		}

		shiftStat.Visibility = true;
		// Gears after a nitro add 2 to their reduced index, while the nitro and earlier gears add
		// 1.
		shiftStat.Position = "0" + (index + ((!isNitro && nitroAlreadyInited) ? 2 : 1));

		// Row heights are 12.5 for player gears and -18 for player nitro; for a non-player, gears
		// sit at -12.5 and nitro at -41.8. This class passes isPlayer as true only.
		var anchorY = isPlayer ? isNitro ? -18f : 12.5f : isNitro ? -41.8f : -12.5f;
		// x follows where the switch happened in the race, so a RelativePosition of 0.25 gives
		// 380.5.
		shiftStat.AnchorPosition = new Vector3(ConstLineLength*switchData.RelativePosition, anchorY, 0);

		SetStats(switchData, shiftStat);
	}

	/// <summary>
	/// Indexes 0 to 6 map to Gear2 through Gear8, because Gear1 is filled from the launch entry;
	/// any other index falls back to the Nitro slot.
	/// </summary>
	private NDataGearShiftingStats GetGearStat(NDataPlayerGearShifts player, int index)
	{
		switch (index)
		{
			case 0:
				return player.Gear2;
			case 1:
				return player.Gear3;
			case 2:
				return player.Gear4;
			case 3:
				return player.Gear5;
			case 4:
				return player.Gear6;
			case 5:
				return player.Gear7;
			case 6:
				return player.Gear8;
		}

		return player.Nitro;
	}

	/// <summary>
	/// Starts from the not-available color and label, so any grade other than BAD, GOOD or PERFECT
	/// keeps them; BAD shows the over-rev label.
	/// </summary>
	private void SetGrade(Grade grade, NDataGearShiftingStats gearStat)
	{
		gearStat.Color = colorNA;
		gearStat.Grade = Localization.Get("labelNA");
		switch (grade)
		{
			case Grade.BAD:
				gearStat.Color = colorBad;
				gearStat.Grade = Localization.Get("labelOverRevStat");
				break;
			case Grade.GOOD:
				gearStat.Color = colorGood;
				gearStat.Grade = Localization.Get("labelGood");
				break;
			case Grade.PERFECT:
				gearStat.Color = colorPerfect;
				gearStat.Grade = Localization.Get("labelPerfect");
				break;
		}
	}

	private void SetStats(SwitchData switchData, NDataGearShiftingStats gearStat)
	{
		// Time and speed are rounded to two decimals first: 3.456 becomes Round(345.6) = 346, then
		// 3.46.
		var time = Mathf.Round(switchData.Time*100)/100;
		gearStat.Time = time.ToLocalizedSec(2, true);
		var speed = Mathf.Round(switchData.Speed*100)/100;
		gearStat.Speed = speed.ToLocalizedSpeed(2, true);
		gearStat.RPM = switchData.Rpm.ToLocalizedRPM();
	}

	//
	//	Distances data
	//
	private void ShowDistances()
	{
		// Only the four listed race lengths place markers; any other distance leaves them as they
		// were.
		var distance = contextResults.TestDrive ? RaceDriver.RacerStatistics.RaceDistance : playerStatistics.RaceDistance;
		switch (distance)
		{
			case EVTELIX.Network.Thrift.Model.Distance.DISTANCE_1:
				Set1MileDistances(distance.Meters());
				break;
			case EVTELIX.Network.Thrift.Model.Distance.DISTANCE_1_2:
				Set12MileDistances(distance.Meters());
				break;
			case EVTELIX.Network.Thrift.Model.Distance.DISTANCE_1_4:
				Set14MileDistances(distance.Meters());
				break;
			case EVTELIX.Network.Thrift.Model.Distance.DISTANCE_1_8:
				Set18MileDistances(distance.Meters());
				break;
		}
	}

	/// <summary>
	/// Each marker sits at ConstLineLength times its length over the race length, so the one-mile
	/// marker lands at the end of the line, 1522.
	/// </summary>
	private void Set1MileDistances(float dist)
	{
		// 1/8
		var xPos = ConstLineLength*(EVTELIX.Network.Thrift.Model.Distance.DISTANCE_1_8.Meters() / dist);
		contextResults.Distance18PositionProperty.SetValue(new Vector3(xPos, distancesYPos, 0f));

		contextResults.Distance14VisibilityProperty.SetValue(true);
		xPos = ConstLineLength*(EVTELIX.Network.Thrift.Model.Distance.DISTANCE_1_4.Meters() / dist);
		contextResults.Distance14PositionProperty.SetValue(new Vector3(xPos, distancesYPos, 0f));

		contextResults.Distance12VisibilityProperty.SetValue(true);
		xPos = ConstLineLength*(EVTELIX.Network.Thrift.Model.Distance.DISTANCE_1_2.Meters() / dist);
		contextResults.Distance12PositionProperty.SetValue(new Vector3(xPos, distancesYPos, 0f));

		contextResults.Distance1VisibilityProperty.SetValue(true);
		xPos = ConstLineLength*(EVTELIX.Network.Thrift.Model.Distance.DISTANCE_1.Meters() / dist);
		contextResults.Distance1PositionProperty.SetValue(new Vector3(xPos, distancesYPos, 0f));
	}

	/// <summary>
	/// Half-mile race: markers at 330 ft, 1/8, 1000 ft and 1/4, with the 1/2 marker at the end of
	/// the line.
	/// </summary>
	private void Set12MileDistances(float dist)
	{
		// 330
		contextResults.Distance330VisibilityProperty.SetValue(true);
		var xPos = ConstLineLength*(EVTELIX.Network.Thrift.Model.Distance.DISTANCE_330FT.Meters() / dist);
		contextResults.Distance330PositionProperty.SetValue(new Vector3(xPos, distancesYPos, 0f));
		// 1/8
		xPos = ConstLineLength*(EVTELIX.Network.Thrift.Model.Distance.DISTANCE_1_8.Meters() / dist);
		contextResults.Distance18PositionProperty.SetValue(new Vector3(xPos, distancesYPos, 0f));

		// 1000
		contextResults.Distance1000VisibilityProperty.SetValue(true);
		xPos = ConstLineLength*(EVTELIX.Network.Thrift.Model.Distance.DISTANCE_1000FT.Meters() / dist);
		contextResults.Distance1000PositionProperty.SetValue(new Vector3(xPos, distancesYPos, 0f));
		// 1/4
		contextResults.Distance14VisibilityProperty.SetValue(true);
		xPos = ConstLineLength*(EVTELIX.Network.Thrift.Model.Distance.DISTANCE_1_4.Meters() / dist);
		contextResults.Distance14PositionProperty.SetValue(new Vector3(xPos, distancesYPos, 0f));

		// 1/2
		contextResults.Distance12VisibilityProperty.SetValue(true);
		xPos = ConstLineLength*(EVTELIX.Network.Thrift.Model.Distance.DISTANCE_1_2.Meters() / dist);
		contextResults.Distance12PositionProperty.SetValue(new Vector3(xPos, distancesYPos, 0f));
	}

	/// <summary>
	/// Quarter-mile race: markers at 165 ft, 330 ft, 1/8 and 1000 ft, with the 1/4 marker at the
	/// end of the line.
	/// </summary>
	private void Set14MileDistances(float dist)
	{
		// 165
		contextResults.Distance165VisibilityProperty.SetValue(true);
		var xPos = ConstLineLength*(EVTELIX.Network.Thrift.Model.Distance.DISTANCE_165FT.Meters() / dist);
		contextResults.Distance165PositionProperty.SetValue(new Vector3(xPos, distancesYPos, 0f));

		// 330
		contextResults.Distance330VisibilityProperty.SetValue(true);
		xPos = ConstLineLength*(EVTELIX.Network.Thrift.Model.Distance.DISTANCE_330FT.Meters() / dist);
		contextResults.Distance330PositionProperty.SetValue(new Vector3(xPos, distancesYPos, 0f));
		// 1/8
		xPos = ConstLineLength*(EVTELIX.Network.Thrift.Model.Distance.DISTANCE_1_8.Meters() / dist);
		contextResults.Distance18PositionProperty.SetValue(new Vector3(xPos, distancesYPos, 0f));


		// 1000
		contextResults.Distance1000VisibilityProperty.SetValue(true);
		xPos = ConstLineLength*(EVTELIX.Network.Thrift.Model.Distance.DISTANCE_1000FT.Meters() / dist);
		contextResults.Distance1000PositionProperty.SetValue(new Vector3(xPos, distancesYPos, 0f));
		// 1/4
		contextResults.Distance14VisibilityProperty.SetValue(true);
		xPos = ConstLineLength*(EVTELIX.Network.Thrift.Model.Distance.DISTANCE_1_4.Meters() / dist);
		contextResults.Distance14PositionProperty.SetValue(new Vector3(xPos, distancesYPos, 0f));
	}

	/// <summary>
	/// Eighth-mile race: markers at 60, 165 and 330 ft, with the 1/8 marker at the end of the line.
	/// </summary>
	private void Set18MileDistances(float dist)
	{
		//60
		contextResults.Distance60VisibilityProperty.SetValue(true);
		var xPos = ConstLineLength*(EVTELIX.Network.Thrift.Model.Distance.DISTANCE_60FT.Meters() / dist);
		contextResults.Distance60PositionProperty.SetValue(new Vector3(xPos, distancesYPos, 0f));

		// 165
		contextResults.Distance165VisibilityProperty.SetValue(true);
		xPos = ConstLineLength*(EVTELIX.Network.Thrift.Model.Distance.DISTANCE_165FT.Meters() / dist);
		contextResults.Distance165PositionProperty.SetValue(new Vector3(xPos, distancesYPos, 0f));

		// 330
		contextResults.Distance330VisibilityProperty.SetValue(true);
		xPos = ConstLineLength*(EVTELIX.Network.Thrift.Model.Distance.DISTANCE_330FT.Meters() / dist);
		contextResults.Distance330PositionProperty.SetValue(new Vector3(xPos, distancesYPos, 0f));
		// 1/8
		xPos = ConstLineLength*(EVTELIX.Network.Thrift.Model.Distance.DISTANCE_1_8.Meters() / dist);
		contextResults.Distance18PositionProperty.SetValue(new Vector3(xPos, distancesYPos, 0f));
	}
}
