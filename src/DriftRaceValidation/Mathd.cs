namespace DriftRaceValidation
{
	/// <summary>
	/// Mathf's helpers in doubles, for the drift race's tracking.
	/// </summary>
	public static class Mathd
	{
		public static double Min(params double[] values)
		{
			double min = values[0];
			for (int i = 1; i < values.Length; i++)
			{
				if (values[i] < min)
					min = values[i];
			}
			return min;
		}

		/// <summary>
		/// The angle in [0, 360) that points the same way: -90 gives 270.
		/// </summary>
		public static double NormalizeAngle360(double angle)
		{
			angle %= 360d;
			return angle < 0d ? angle + 360d : angle;
		}

		/// <summary>
		/// The shortest turn from current to target, in (-180, 180]: from 350 to 10 is 20.
		/// </summary>
		public static double DeltaAngle(double current, double target)
		{
			double delta = NormalizeAngle360(target - current);
			return delta > 180d ? delta - 360d : delta;
		}
	}
}
