/// <summary>
/// A cubemap's texels in memory: six square faces of size x size values, in the order of
/// CubemapFace (+X, -X, +Y, -Y, +Z, -Z), rows from the top.
/// </summary>
public class CubemapStorage<T>
{
	private readonly T[][] faces = new T[6][];

	public CubemapStorage(int size)
	{
		this.size = size;
		for (int i = 0; i < 6; i++)
		{
			faces[i] = new T[size * size];
		}
	}

	public int size { get; private set; }

	public T[] getFace(int face)
	{
		return faces[face];
	}
}
