// Stands in for the vehicle-physics SDK's ground ray tracers (CarX.IRayTracer and its fast form).
namespace CarX
{
    /// <summary>The game only hands a tracer to the car and to its geometry; the stand-in drives on flat ground.</summary>
    public interface IRayTracer
    {
    }

    public class FastRayTracer : IRayTracer
    {
    }
}
