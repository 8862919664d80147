/*
 * Provides the event names used for analytics and sends one event through FlurryAnalytics when a
 * race ends, picking the name and parameters by the race's event type. Some names are templates
 * whose {N} slot is filled just before logging. It also maps a cash amount to a fixed bracket
 * label built from fixed upper bounds.
 */
using UnityEngine;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;
using EVTELIX.Network.Thrift.Model;


public class FlurryEvents : InjectTarget
{
	/// <summary>
	/// These names are public static fields, not constants, so any code can reassign them, and
	/// later LogEvent calls send the new value.
	/// </summary>
	public static string Platform_Name = "Platform_Name";
	public static string Premium_Pack_Buyed = "Premium_Pack_Buyed";
	public static string NewUser_FirstCar = "NewUser_FirstCar";
	public static string User_Bought_New_Car = "User_Bought_New_Car";
	
	/// <summary>
	/// The Shown_ fields send names prefixed with ScreenShown_, so the field name and the logged
	/// text differ.
	/// </summary>
	public static string Shown_MainMenu = "ScreenShown_MainMenu";
	public static string Shown_Garage = "ScreenShown_Garage";
	public static string Shown_WorldMap = "ScreenShown_WorldMap";
	public static string Shown_Leaderboards = "ScreenShown_Leaderboards";
	public static string Shown_Upgrade = "ScreenShown_Upgrade";
	
	public static string Shown_Customization_Main = "ScreenShown_Customization_Main";
	public static string Shown_Customization_StockPaint = "ScreenShown_Customization_StockPaint";
	public static string Shown_Customization_CustomPaint = "ScreenShown_Customization_CustomPaint";
	public static string Shown_Customization_Decals = "ScreenShown_Customization_Decals";
	public static string Shown_Customization_Rims = "ScreenShown_Customization_Rims";
	public static string Shown_Customization_Tint = "ScreenShown_Customization_Tint";

	public static string Car_Customized = "Car_Customized";
	public static string Support_Mail_Sent = "Support_Mail_Sent";

	public static string Race_Start = "Race_Start";
	public static string Race_Finished_Training = "Race_Finished_Training";
	public static string Race_Finished_Career = "Race_Finished_Career";
	public static string Race_Finished_F2F = "Race_Finished_F2F";
	public static string Race_Finished_Drivers_Battle = "Race_Finished_Drivers_Battle";
	public static string Race_Finished_Bet_Race = "Race_Finished_Bet_Race";
	
	public static string Race_Finished_Racing_Set = "Race_Finished_Racing_Set";
	/// <summary>
	/// Names ending in {N} are templates; SendFlurryEventFinishedRace replaces {N} with a race
	/// number or class label before logging.
	/// </summary>
	public static string Race_Finished_Racing_Set_Win_N = "Race_Finished_Racing_Set_Win_{N}";

	public static string Race_Finished_Tournament = "Race_Finished_Tournament";
	public static string Race_Finished_Rating_Ladder = "Race_Finished_Rating_Ladder";
	/// <summary>
	/// Filled with a localized class label, not a raw number, so the logged name depends on the
	/// current localization.
	/// </summary>
	public static string Career_Passed_Class_N = "Career_Passed_Class_{N}";
	
	public static string Clan_Selected = "Clan_Selected";
	public static string Clan_Selected_N = "Clan_Selected_{N}";
	public static string Car_Upgraded_First_Time = "Car_Upgraded_First_Time";
	
	public static string Test_Event_For_Check_Manifest = "Test_Event_For_Check_Manifest";
	
	
	
	
	/// <summary>
	/// Tests upper bounds in ascending order and returns the first bracket whose bound is not
	/// exceeded; e.g. 150 fails the 100 test and passes the 200 test, giving "101-200". Labels use
	/// a dot as the thousands separator.
	/// </summary>
	public string GetCashGroup(int cash)
	{
		// Zero and every negative amount share the "0" bracket.
		if (cash <= 0)
		{
			return "0";
		}
		else if (cash <= 100)
		{
			// Covers 1 to 100, since 0 and below were taken above.
			return "0-100";
		}
		else if (cash <= 200)
		{
			return "101-200";
		}
		else if (cash <= 400)
		{
			return "201-400";
		}
		else if (cash <= 600)
		{
			return "401-600";
		}
		else if (cash <= 800)
		{
			return "601-800";
		}
		else if (cash <= 1000)
		{
			return "801-1.000";
		}
		else if (cash <= 1500)
		{
			return "1.001-1.500";
		}
		else if (cash <= 2000)
		{
			return "1.501-2.000";
		}
		else if (cash <= 5000)
		{
			return "2.001-5.000";
		}
		else if (cash <= 10000)
		{
			return "5.001-10.000";
		}
		else if (cash <= 50000)
		{
			return "10.001-50.000";
		}
		else if (cash <= 100000)
		{
			return "50.001-100.000";
		}
		else if (cash <= 500000)
		{
			return "100.001-500.000";
		}
		else if (cash <= 2000000)
		{
			return "500.001-2.000.000";
		}
		else
		{
			// Every amount above 2,000,000 gets this top label, whatever its size.
			return "2.000.001-999.999.999";
		}
	}
	
	/// <summary>
	/// Logs exactly one race-finished event, plus at most one follow-up event, with parameters
	/// written as "key:value" strings. playerCar is read in every branch except TRAINING, so it
	/// must be non-null for all other types.
	/// </summary>
	public void SendFlurryEventFinishedRace(GameEvent gameEvent, float reactionTime, bool isWin, PlayerCar playerCar, int careerStage)
	{
		switch (gameEvent.Type)
		{
			case EVTELIX.Network.Thrift.Model.EventType.TRAINING:
				// Training sends only the career stage, with no result or car details.
				FlurryAnalytics.Instance().LogEvent(Race_Finished_Training, new string[]{	
						"careerStage:" + careerStage
					});
				break;
				
			case EVTELIX.Network.Thrift.Model.EventType.CAREER:
				FlurryAnalytics.Instance().LogEvent(Race_Finished_Career, new string[]{	
																			"result:" + ((isWin) ? "win" : "lose"),
																			"careerStage:" + careerStage,
																			"carAssetName:" + playerCar.AssetName,
																			"carModelName:" + playerCar.ModelName,
																			"raceNumber:" + gameEvent.Race
																			});
																			
				// Fires on the class's last race: with RaceCount 5 it triggers when Race is 4.
				if (gameEvent.Race + 1 == gameEvent.RaceCount)
				{
					// The slot gets the localized text for "CarClass_" plus the stock car's class
					// id.
					FlurryAnalytics.Instance().LogEvent(Career_Passed_Class_N.Replace("{N}", Localization.Get("CarClass_" + playerCar.StockCar.ClassId)),
															new string[]{
																						"carAssetName:" + playerCar.AssetName,
																						"carModelName:" + playerCar.ModelName
															});	
				}
				break;
				
			case EVTELIX.Network.Thrift.Model.EventType.F2F:
				// Face-to-face results carry no raceNumber, unlike career and tournament.
				FlurryAnalytics.Instance().LogEvent(Race_Finished_F2F, new string[]			{	
						"result:" + ((isWin) ? "win" : "lose"),
						"careerStage:" + careerStage,
						"carAssetName:" + playerCar.AssetName,
						"carModelName:" + playerCar.ModelName
						});
				break;
				
			case EVTELIX.Network.Thrift.Model.EventType.RACE_SET:
				FlurryAnalytics.Instance().LogEvent(Race_Finished_Racing_Set, new string[]{	
																			"result:" + ((isWin) ? "win" : "lose"),
																			"careerStage:" + careerStage,
																			"carAssetName:" + playerCar.AssetName,
																			"carModelName:" + playerCar.ModelName,
																			"raceNumber:" + gameEvent.Race
				});
				// Only wins send the second event, whose name carries the race number; e.g. Race 2
				// gives Race_Finished_Racing_Set_Win_2.
				if (isWin)
				{
					FlurryAnalytics.Instance().LogEvent(Race_Finished_Racing_Set_Win_N.Replace("{N}", gameEvent.Race.ToString()),
															new string[]{
																"careerStage:" + careerStage,
																"carAssetName:" + playerCar.AssetName,
																"carModelName:" + playerCar.ModelName										
															});	
				}
				break;
				
			case EVTELIX.Network.Thrift.Model.EventType.TOURNAMENT:
				FlurryAnalytics.Instance().LogEvent(Race_Finished_Tournament, new string[]{	
						"result:" + ((isWin) ? "win" : "lose"),
						"careerStage:" + careerStage,
						"carAssetName:" + playerCar.AssetName,
						"carModelName:" + playerCar.ModelName,
						"raceNumber:" + gameEvent.Race
						});
				break;

			case EVTELIX.Network.Thrift.Model.EventType.RATING_LADDER:
				// Like F2F, rating ladder omits raceNumber.
				FlurryAnalytics.Instance().LogEvent(Race_Finished_Rating_Ladder, new string[]{	
																			"result:" + ((isWin) ? "win" : "lose"),
																			"careerStage:" + careerStage,
																			"carAssetName:" + playerCar.AssetName,
																			"carModelName:" + playerCar.ModelName
				});
				break;
				
			default:
				// Any other type gets a name built at run time from Race_Finished_REST_ plus the
				// type's enum text, so each type is logged under a distinct name.
				FlurryAnalytics.Instance().LogEvent("Race_Finished_REST_" + gameEvent.Type, new string[]{	
																					"result:" + ((isWin) ? "win" : "lose"),
																					"careerStage:" + careerStage,
																					"carAssetName:" + playerCar.AssetName,
																					"carModelName:" + playerCar.ModelName			
																							});
				break;
		}
	}
}
