using EVTELIX.Network.Thrift.Model;

/// <summary>
/// One recorded moment of a drag run (launch, gear change, nitro, or passing a distance mark):
/// when it happened, the speed and rpm then, how well it was timed, and where on the track.
/// </summary>
public class SwitchData
{
	public SwitchType Type;

	public Grade Grade;

	/// <summary>Seconds since the start.</summary>
	public float Time;

	/// <summary>In the player's units (km/h or mph), as the car reports it.</summary>
	public float Speed;

	public int Rpm;

	/// <summary>Track position over the race distance, 0..1.</summary>
	public float RelativePosition;

	/// <summary>For the nitro: the share of the race distance it lasted, 0..1.</summary>
	public float LengthPercents;

	public SwitchData(SwitchType type, Grade grade, float time, float speed, int rpm, float relativePosition)
	{
		Type = type;
		Grade = grade;
		Time = time;
		Speed = speed;
		Rpm = rpm;
		RelativePosition = relativePosition;
	}
}
