// Stands in for the vehicle-physics SDK's enums (CarX): wheel slots, tyre, shift and suspension kinds.
namespace CarX
{
    /// <summary>Both spellings are named by the game's code; each pair is one slot.</summary>
    public enum WheelIndex
    {
        frontLeft = 0,
        frontRight = 1,
        rearLeft = 2,
        rearRight = 3,
        FrontLeft = frontLeft,
        FrontRight = frontRight,
        RearLeft = rearLeft,
        RearRight = rearRight,
    }

    /// <summary>Named kinds grip more than a street tyre (any other value).</summary>
    public enum TyreType : byte
    {
        TrackDay = 2,
        R888 = 3,
        Drift = 4,
    }

    public enum GearShiftType : byte
    {
        Auto = 0,
    }

    /// <summary>The game passes suspension kinds through as numbers only.</summary>
    public enum SuspensionType : byte
    {
    }
}
