using System;

namespace EVTELIX.Network.Thrift
{
	/// <summary>
	/// The session exceptions of the secure transport. Each is one shared instance, so handlers
	/// recognise it by reference.
	/// </summary>
	public static class TSecureTransport
	{
		/// <summary>
		/// The session was taken over by a login of the same player elsewhere.
		/// </summary>
		public static readonly Exception ExceptionSessionInvalidatedByConcurrentAccess = new Exception("Session invalidated by concurrent access");
	}
}
