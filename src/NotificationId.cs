/// <summary>
/// One local notification slot each: sending again under the same id replaces the pending one.
/// </summary>
public enum NotificationId
{
	CrewRacerWorkIsDone,
	CrewRacerTakeThePrize1,
	CrewRacerTakeThePrize2,
	CrewRacerTakeThePrize3,
	CrewRacerIdleTooLong,
	GiftPrizeBoxBasicAvailable,
	GiftPrizeBoxProAvailable,
	GiftPrizeBoxEliteAvailable,
	GiftPrizeBoxBasic24HoursReminder,
	GiftPrizeBoxPro24HoursReminder,
	GiftPrizeBoxElite24HoursReminder,
	RTMBetLeagueEnded
}
