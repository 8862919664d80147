using Car = EVTELIX.Cars.Car;

/// <summary>
/// A shop list entry's car: the stock car, and the id of the custom build it shows (none for the
/// plain car).
/// </summary>
public class CarCustomData
{
	public Car CarData;
	public string CustomBuiltCarId;
}
