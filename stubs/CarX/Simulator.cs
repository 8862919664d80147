// Stands in for the vehicle-physics SDK's simulator (CarX.Simulator): steps every live car one fixed tick.
using System.Collections.Generic;

namespace CarX
{
    public class Simulator
    {
        static Simulator instance;
        readonly List<CARXCar> cars = new List<CARXCar>();

        public static Simulator Instance => instance ?? (instance = new Simulator());

        internal void Add(CARXCar car)
        {
            if (!cars.Contains(car))
                cars.Add(car);
        }

        internal void Remove(CARXCar car) => cars.Remove(car);

        /// <summary>Called by the game from FixedUpdate; one step of Time.fixedDeltaTime for each car.</summary>
        public void FixedTick()
        {
            foreach (var car in cars.ToArray())
                car.Tick(UnityEngine.Time.fixedDeltaTime);
        }
    }
}
