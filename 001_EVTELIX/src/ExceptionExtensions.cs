using System;

public static class ExceptionExtensions
{
	/// <summary>
	/// The connection failed, as ErrorHandler tells network errors from the server's answers.
	/// </summary>
	public static bool IsNetworkError(this Exception exception)
	{
		return ErrorHandler.IsNetworkError(exception);
	}
}
