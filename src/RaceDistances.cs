using EVTELIX.Network.Thrift.Model;

/// <summary>
/// The length of each race distance and timing mark of a drag strip, in metres.
/// </summary>
public static class RaceDistances
{
	public const float METERS_PER_FOOT = 0.3048f;

	public const float METERS_PER_MILE = 1609.344f;

	public static float Meters(this Distance distance)
	{
		switch (distance)
		{
			case Distance.DISTANCE_1: return METERS_PER_MILE;
			case Distance.DISTANCE_1_2: return METERS_PER_MILE / 2f;
			case Distance.DISTANCE_1_4: return METERS_PER_MILE / 4f;
			case Distance.DISTANCE_1_8: return METERS_PER_MILE / 8f;
			case Distance.DISTANCE_60FT: return 60f * METERS_PER_FOOT;
			case Distance.DISTANCE_85FT: return 85f * METERS_PER_FOOT;
			case Distance.DISTANCE_165FT: return 165f * METERS_PER_FOOT;
			case Distance.DISTANCE_330FT: return 330f * METERS_PER_FOOT;
			case Distance.DISTANCE_1000FT: return 1000f * METERS_PER_FOOT;
			default: return 0f;
		}
	}

	/// <summary>
	/// The three split marks a race's result shows its times at, scaled to the race (as the
	/// tuning result screen picks them): 1/8 mile and shorter get 60, 165 and 330 ft.
	/// </summary>
	public static Distance[] GetSubDistancesByDistance(this Distance distance)
	{
		switch (distance)
		{
			case Distance.DISTANCE_1: return new[] { Distance.DISTANCE_1_8, Distance.DISTANCE_1_4, Distance.DISTANCE_1_2 };
			case Distance.DISTANCE_1_2: return new[] { Distance.DISTANCE_330FT, Distance.DISTANCE_1_8, Distance.DISTANCE_1_4 };
			case Distance.DISTANCE_1_4: return new[] { Distance.DISTANCE_165FT, Distance.DISTANCE_330FT, Distance.DISTANCE_1_8 };
			default: return new[] { Distance.DISTANCE_60FT, Distance.DISTANCE_165FT, Distance.DISTANCE_330FT };
		}
	}
}
