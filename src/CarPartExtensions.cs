using EVTELIX.Network.Thrift.Model;

/// <summary>
/// How a car part is named in the car models: its paint material's name holds the part's name in
/// lower case (e.g. "front_bumper").
/// </summary>
public static class CarPartExtensions
{
	public static string GetMaterialName(this CarPart part)
	{
		return part.ToString().ToLower();
	}
}
