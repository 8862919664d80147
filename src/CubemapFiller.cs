using UnityEngine;

/// <summary>
/// Fills a cubemap's texels from their directions: each texel gets the filler's value for the unit
/// vector from the cube's centre through the texel's centre.
/// </summary>
public static class CubemapFiller
{
	public interface IFiller<T>
	{
		T getColor(Vector3 direction);
	}

	public static void fillCubemap<T>(CubemapStorage<T> storage, IFiller<T> filler)
	{
		int size = storage.size;
		for (int face = 0; face < 6; face++)
		{
			T[] texels = storage.getFace(face);
			for (int y = 0; y < size; y++)
			{
				for (int x = 0; x < size; x++)
				{
					// Texel centres from -1 to 1 across the face; v grows downwards.
					float u = (x + 0.5f) / size * 2f - 1f;
					float v = (y + 0.5f) / size * 2f - 1f;
					texels[y * size + x] = filler.getColor(GetDirection(face, u, v));
				}
			}
		}
	}

	/// <summary>
	/// The direction through a point (u, v) of a face, as the graphics APIs lay cubemap faces out.
	/// </summary>
	public static Vector3 GetDirection(int face, float u, float v)
	{
		Vector3 direction;
		switch (face)
		{
			case 0: direction = new Vector3(1f, -v, -u); break;
			case 1: direction = new Vector3(-1f, -v, u); break;
			case 2: direction = new Vector3(u, 1f, v); break;
			case 3: direction = new Vector3(u, -1f, -v); break;
			case 4: direction = new Vector3(u, -v, 1f); break;
			default: direction = new Vector3(-u, -v, -1f); break;
		}
		return direction.normalized;
	}
}
