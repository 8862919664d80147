using System;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// Decides whether an engine run past its rev limiter blows. Odds are in hundredths of a percent
/// (CERTAIN = 10000 is a sure blow). Draws come from a seeded xoshiro256** generator, so a given
/// seed always gives the same sequence of outcomes.
/// </summary>
public class EngineBlowRandomizer
{
	public const int CERTAIN = 10000;

	/// <summary>Durability of a new engine: FIXED_FLOAT_PRECISION * 100.</summary>
	public static readonly int MAX_DURABILITY = network_commonConstants.FIXED_FLOAT_PRECISION * 100;

	/// <summary>Over-rev, in percent of the limiter, that a fully durable engine survives at most.</summary>
	private const int FATAL_OVERREV_PERCENT = 20;

	/// <summary>Over-rev up to this many percent is tolerated.</summary>
	private const int TOLERATED_OVERREV_PERCENT = 1;

	private ulong s0, s1, s2, s3;

	public EngineBlowRandomizer() : this(Environment.TickCount)
	{
	}

	public EngineBlowRandomizer(int seed)
	{
		// SplitMix64 spreads the seed over the four state words.
		ulong x = (ulong)seed;
		s0 = SplitMix(ref x);
		s1 = SplitMix(ref x);
		s2 = SplitMix(ref x);
		s3 = SplitMix(ref x);
	}

	/// <summary>
	/// Odds of a blow for one check: they grow with the square of the over-rev in percent, reach
	/// CERTAIN at 20% for a new engine, and scale inversely with durability. Up to 1% over the
	/// limiter the odds are 0. Example: 10% over at full durability gives 2500.
	/// </summary>
	public int GetEngineBlowProbability(int rpm, int revLimiter, int durability)
	{
		if (revLimiter <= 0)
		{
			return 0;
		}
		long overPercent = (long)(rpm - revLimiter) * 100 / revLimiter;
		if (overPercent <= TOLERATED_OVERREV_PERCENT)
		{
			return 0;
		}
		long odds = overPercent * overPercent * CERTAIN / (FATAL_OVERREV_PERCENT * FATAL_OVERREV_PERCENT);
		return (int)Math.Min(int.MaxValue, odds * MAX_DURABILITY / Math.Max(1, durability));
	}

	public bool IsEngineBlown(int rpm, int revLimiter, int durability)
	{
		return IsEngineBlown(GetEngineBlowProbability(rpm, revLimiter, durability));
	}

	/// <summary>
	/// One draw: a roll in [0, CERTAIN) blows the engine when it lands in the top
	/// <paramref name="probability"/> of the range. Every call takes a draw, even for 0.
	/// </summary>
	public bool IsEngineBlown(int probability)
	{
		int roll = (int)(Next() % CERTAIN);
		return roll >= CERTAIN - probability;
	}

	private static ulong SplitMix(ref ulong x)
	{
		ulong z = (x += 0x9E3779B97F4A7C15UL);
		z = (z ^ (z >> 30)) * 0xBF58476D1CE4E5B9UL;
		z = (z ^ (z >> 27)) * 0x94D049BB133111EBUL;
		return z ^ (z >> 31);
	}

	private static ulong RotateLeft(ulong x, int k)
	{
		return (x << k) | (x >> (64 - k));
	}

	private ulong Next()
	{
		ulong result = RotateLeft(s1 * 5, 7) * 9;
		ulong t = s1 << 17;
		s2 ^= s0;
		s3 ^= s1;
		s1 ^= s2;
		s0 ^= s3;
		s2 ^= t;
		s3 = RotateLeft(s3, 45);
		return result;
	}
}
