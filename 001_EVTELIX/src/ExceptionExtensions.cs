using System;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// What a failure of a server request says.
/// </summary>
public static class ExceptionExtensions
{
	/// <summary>
	/// The server refused the request with this error.
	/// </summary>
	public static bool IsResponseErr(this Exception exception, ResponseError error)
	{
		var cse = exception as ClientServerException;
		return cse != null && cse.Error == error;
	}
}
