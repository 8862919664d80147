// Stand-in for the Thrift C# runtime: a generated struct that writes itself to a protocol.
namespace Thrift.Protocol
{
	public interface TAbstractBase
	{
		void Write(TProtocol oprot);
	}
}
