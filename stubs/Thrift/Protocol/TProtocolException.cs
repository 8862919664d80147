// Stand-in for the Thrift C# runtime: the data on the wire does not make sense.
namespace Thrift.Protocol
{
	public class TProtocolException : TException
	{
		public const int UNKNOWN = 0;
		public const int INVALID_DATA = 1;
		public const int NEGATIVE_SIZE = 2;
		public const int SIZE_LIMIT = 3;
		public const int BAD_VERSION = 4;
		public const int NOT_IMPLEMENTED = 5;
		public const int DEPTH_LIMIT = 6;

		public TProtocolException(int type, string message) : base(message)
		{
			Type = type;
		}

		public int Type { get; }
	}
}
