using System;

namespace EVTELIX.Network.N2OServices
{
	/// <summary>
	/// A Google sign-in that did not go through.
	/// </summary>
	public class GoogleLoginException : Exception
	{
		public GoogleLoginException(string message)
			: base(message)
		{
		}
	}
}
