using N2O.Util;
using Thrift.Protocol;

/// <summary>
/// Deep copies of the server's model objects, through their own Thrift form, so a copy can be
/// edited without touching the original.
/// </summary>
public static class TBaseExtensions
{
	public static T Clone<T>(this T value) where T : TBase, new()
	{
		return Serialization.ReadCompactThrift<T>(Serialization.WriteCompactThrift(value));
	}
}
