using System;

namespace EVTELIX.Network.N2OServices
{
	/// <summary>
	/// A Facebook sign-in or request that did not go through.
	/// </summary>
	public class FacebookException : Exception
	{
		public FacebookException(string message)
			: base(message)
		{
		}
	}
}
