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

	/// <summary>
	/// The connection failed, as ErrorHandler tells network errors from the server's answers.
	/// </summary>
	public static bool IsNetworkError(this Exception exception)
	{
		return ErrorHandler.IsNetworkError(exception);
	}
}
