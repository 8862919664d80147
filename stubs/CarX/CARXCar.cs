// Stands in for the vehicle-physics SDK's car component (CarX.CARXCar); the simulation itself is PELVALIXCar, its renamed name.
namespace CarX
{
    /// <summary>Code that finds PELVALIXCar finds this car too.</summary>
    public class CARXCar : PELVALIXCar
    {
    }
}
