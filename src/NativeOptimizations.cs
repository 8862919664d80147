using UnityEngine;

/// <summary>
/// The heavy per-texel loops of the graphics code, kept apart so a platform may run them natively.
/// </summary>
internal static class NativeOptimizations
{
	/// <summary>
	/// Writes a specular cubemap from the light lookup tables: each texel is the first colour times
	/// its first light's cosine to power1 plus the second colour times the second's to power2.
	/// The indices run from 0 to lutSize - 1 over cosines 0 to 1.
	/// </summary>
	public static void resolveSpecularCubemap(Cubemap cubemap, SpecularCubemapGenerator.LutSampler[][] lut, int lutSize, float power1, float power2, Vector4 color1, Vector4 color2)
	{
		float[] table1 = PowerTable(lutSize, power1);
		float[] table2 = PowerTable(lutSize, power2);
		for (int face = 0; face < 6; face++)
		{
			SpecularCubemapGenerator.LutSampler[] samplers = lut[face];
			if (samplers == null)
			{
				continue;
			}
			var pixels = new Color[samplers.Length];
			for (int i = 0; i < samplers.Length; i++)
			{
				Vector4 value = color1 * table1[Mathf.Clamp(samplers[i].index1, 0, lutSize - 1)] + color2 * table2[Mathf.Clamp(samplers[i].index2, 0, lutSize - 1)];
				pixels[i] = new Color(Mathf.Clamp01(value.x), Mathf.Clamp01(value.y), Mathf.Clamp01(value.z), 1f);
			}
			cubemap.SetPixels(pixels, (CubemapFace)face);
		}
		cubemap.Apply();
	}

	private static float[] PowerTable(int lutSize, float power)
	{
		var table = new float[lutSize];
		for (int i = 0; i < lutSize; i++)
		{
			table[i] = Mathf.Pow(i / (float)(lutSize - 1), power);
		}
		return table;
	}
}
