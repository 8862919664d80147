// Stands in for the Oculus SDK's math types (Ovr.Vector2f, Vector3f, Vector2i, Sizei, Quatf, Posef) beside the first commit's Ovr structs.
namespace Ovr
{
    public struct Vector2f { public float x, y; }
    public struct Vector3f { public float x, y, z; }
    public struct Vector2i { public int x, y; }
    public struct Sizei { public int w, h; }
    public struct Quatf { public float x, y, z, w; }
    public struct Posef { public Quatf Orientation; public Vector3f Position; }
}
