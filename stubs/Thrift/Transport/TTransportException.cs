// Stand-in for the Thrift C# runtime: a transport failed (closed, or the data ended early).
using System;

namespace Thrift.Transport
{
	public class TTransportException : TException
	{
		public enum ExceptionType { Unknown, NotOpen, AlreadyOpen, TimedOut, EndOfFile, Interrupted }

		public TTransportException(ExceptionType type, string message, Exception inner = null)
			: base(message, inner)
		{
			Type = type;
		}

		public ExceptionType Type { get; }
	}
}
