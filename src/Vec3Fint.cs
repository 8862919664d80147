using UnityEngine;

/// <summary>
/// A vector of three Fint, for the drift tracker's device-independent sums.
/// </summary>
public struct Vec3Fint
{
	public static readonly Vec3Fint Zero = new Vec3Fint(Fint.Zero, Fint.Zero, Fint.Zero);

	public Fint x;
	public Fint y;
	public Fint z;

	public Vec3Fint(Fint x, Fint y, Fint z)
	{
		this.x = x;
		this.y = y;
		this.z = z;
	}

	public Vec3Fint(Vector3 v) : this(new Fint(v.x), new Fint(v.y), new Fint(v.z))
	{
	}

	public Vector3 ToVector3()
	{
		return new Vector3(x.ToFloat(), y.ToFloat(), z.ToFloat());
	}

	public static Fint Dot(Vec3Fint a, Vec3Fint b)
	{
		return a.x * b.x + a.y * b.y + a.z * b.z;
	}

	public static Fint SqrMagnitude(Vec3Fint v)
	{
		return Dot(v, v);
	}

	public static Vec3Fint operator +(Vec3Fint a, Vec3Fint b)
	{
		return new Vec3Fint(a.x + b.x, a.y + b.y, a.z + b.z);
	}

	public static Vec3Fint operator -(Vec3Fint a, Vec3Fint b)
	{
		return new Vec3Fint(a.x - b.x, a.y - b.y, a.z - b.z);
	}

	public static Vec3Fint operator /(Vec3Fint v, Fint d)
	{
		return new Vec3Fint(v.x / d, v.y / d, v.z / d);
	}

	public Fint Magnitude()
	{
		return Fint.Sqrt(SqrMagnitude(this));
	}

	/// <summary>
	/// Scales the vector to length one; a zero vector (no direction) stays as it is and gives false.
	/// </summary>
	public bool TryNormalize()
	{
		Fint magnitude = Magnitude();
		if (magnitude <= Fint.Zero)
			return false;
		x = x / magnitude;
		y = y / magnitude;
		z = z / magnitude;
		return true;
	}
}
