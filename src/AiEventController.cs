/// <summary>
/// Replays a recorded opponent game (an event's OpponentGame): each gear shift at its recorded
/// tick and the nitro between its recorded ticks, counted from the recorded start.
/// </summary>
public class AiEventController : AiController
{
	protected override void Drive(int tick)
	{
		int raceTick = tick - RaceData.StartTick;
		// The recording shifts: the car leaves in first.
		if (raceTick == 0)
			Car.CarX.Gear = 1;
		if (RaceData.GearFrames != null)
		{
			int shifts = RaceData.GearFrames.Count;
			for (int i = 0; i < shifts; i++)
			{
				if (RaceData.GearFrames[i] == raceTick && Car.Gear < Car.NumGears)
					Car.CarX.Gear = i + 2;
			}
		}
		if (RaceData.__isset.nitroStart && RaceData.NitroStart == raceTick)
			Car.StartNitro();
	}
}
