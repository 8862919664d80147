using System;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// A request the server answered with an error code instead of a response.
/// </summary>
public class ClientServerException : Exception
{
	public ResponseError Error { get; private set; }

	public ClientServerException(ResponseError error)
		: base(error.ToString())
	{
		Error = error;
	}
}
