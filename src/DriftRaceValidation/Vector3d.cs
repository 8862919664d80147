using UnityEngine;

namespace DriftRaceValidation
{
	/// <summary>
	/// A vector in doubles, so that a drift race tracked on the device and checked again on the
	/// server gives the same figures.
	/// </summary>
	public struct Vector3d
	{
		public double x;

		public double y;

		public double z;

		public static readonly Vector3d zero = new Vector3d(0, 0, 0);

		public Vector3d(double x, double y, double z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public double sqrMagnitude
		{
			get { return x * x + y * y + z * z; }
		}

		public double magnitude
		{
			get { return System.Math.Sqrt(sqrMagnitude); }
		}

		public static Vector3d operator -(Vector3d a, Vector3d b)
		{
			return new Vector3d(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3d operator /(Vector3d a, double d)
		{
			return new Vector3d(a.x / d, a.y / d, a.z / d);
		}

		public static explicit operator Vector3d(Vector3 v)
		{
			return new Vector3d(v.x, v.y, v.z);
		}
	}
}
