using System;

/// <summary>
/// The members of ErrorHandler that run a request under its care.
/// </summary>
public partial class ErrorHandler
{
	/// <summary>
	/// Runs the request with an onFailure that hands the failure to Handle; a network error's
	/// "try again" runs the whole request again.
	/// </summary>
	public void Execute(Action<Action<Exception>> request)
	{
		request(exception => Handle(exception, () => Execute(request)));
	}

	/// <summary>
	/// Handles a failure that has nothing to retry.
	/// </summary>
	public void Handle(Exception exception)
	{
		Handle(exception, null);
	}
}
