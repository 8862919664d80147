// Stand-in for the Thrift C# runtime: base of the exceptions the runtime throws.
using System;

namespace Thrift
{
	public class TException : Exception
	{
		public TException() { }

		public TException(string message) : base(message) { }

		public TException(string message, Exception inner) : base(message, inner) { }
	}
}
