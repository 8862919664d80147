using EVTELIX.Network.Thrift.Model;
using Car = EVTELIX.Cars.Car;

/// <summary>
/// A car as the shop offers it: the stock car, or one of its custom builds (then CustomBuild holds
/// the build's stats, price and author).
/// </summary>
public class CustomCar
{
	public readonly Car Car;
	public readonly CarCustomBuild CustomBuild;

	public CustomCar(Car car, CarCustomBuild customBuild)
	{
		Car = car;
		CustomBuild = customBuild;
	}
}
