using System;
using System.Globalization;

/// <summary>
/// Fixed-point number: a whole count of thousandths, so drift scoring gives the same result on
/// every device and on the server. Raw is what goes over the wire.
/// </summary>
public struct Fint : IEquatable<Fint>, IComparable<Fint>
{
	public const long SCALE = 1000;

	public static readonly Fint Zero = FromRaw(0);
	public static readonly Fint One = FromRaw(SCALE);
	public static readonly Fint Two = FromRaw(2 * SCALE);

	public long Raw;

	/// <summary>
	/// A whole number (new Fint(3) is 3.000), as the drift tracker builds its constants and tick
	/// time from ints. A raw count of thousandths (the wire's i64 fields, Raw) goes through the
	/// long constructor or FromRaw.
	/// </summary>
	public Fint(int value)
	{
		Raw = value * SCALE;
	}

	/// <summary>
	/// From a raw count of thousandths, as the server keeps scores.
	/// </summary>
	public Fint(long raw)
	{
		Raw = raw;
	}

	public Fint(float value) : this((double)value)
	{
	}

	public Fint(double value)
	{
		Raw = (long)Math.Round(value * SCALE);
	}

	public static Fint FromRaw(long raw)
	{
		return new Fint(raw);
	}

	public double ToDouble()
	{
		return (double)Raw / SCALE;
	}

	public float ToFloat()
	{
		return (float)ToDouble();
	}

	public static Fint Min(Fint a, Fint b)
	{
		return a.Raw <= b.Raw ? a : b;
	}

	public static Fint Max(Fint a, Fint b)
	{
		return a.Raw >= b.Raw ? a : b;
	}

	/// <summary>
	/// The square root, in whole thousandths (rounded down), the same on every device; a negative
	/// number gives zero.
	/// </summary>
	public static Fint Sqrt(Fint a)
	{
		if (a.Raw <= 0)
			return Zero;
		long n = a.Raw * SCALE;
		long root = (long)Math.Sqrt(n);
		while (root * root > n)
			root--;
		while ((root + 1) * (root + 1) <= n)
			root++;
		return FromRaw(root);
	}

	public static Fint operator +(Fint a, Fint b) { return FromRaw(a.Raw + b.Raw); }
	public static Fint operator -(Fint a, Fint b) { return FromRaw(a.Raw - b.Raw); }
	public static Fint operator -(Fint a) { return FromRaw(-a.Raw); }
	public static Fint operator *(Fint a, Fint b) { return FromRaw(a.Raw * b.Raw / SCALE); }
	public static Fint operator /(Fint a, Fint b) { return FromRaw(a.Raw * SCALE / b.Raw); }
	public static Fint operator *(Fint a, int b) { return FromRaw(a.Raw * b); }
	public static Fint operator /(Fint a, int b) { return FromRaw(a.Raw / b); }

	public static bool operator <(Fint a, Fint b) { return a.Raw < b.Raw; }
	public static bool operator >(Fint a, Fint b) { return a.Raw > b.Raw; }
	public static bool operator <=(Fint a, Fint b) { return a.Raw <= b.Raw; }
	public static bool operator >=(Fint a, Fint b) { return a.Raw >= b.Raw; }
	public static bool operator ==(Fint a, Fint b) { return a.Raw == b.Raw; }
	public static bool operator !=(Fint a, Fint b) { return a.Raw != b.Raw; }

	public bool Equals(Fint other) { return Raw == other.Raw; }
	public override bool Equals(object obj) { return obj is Fint && Equals((Fint)obj); }
	public override int GetHashCode() { return Raw.GetHashCode(); }
	public int CompareTo(Fint other) { return Raw.CompareTo(other.Raw); }

	/// <summary>
	/// The whole part, as scores are shown.
	/// </summary>
	public override string ToString()
	{
		return (Raw / SCALE).ToString(CultureInfo.InvariantCulture);
	}
}
