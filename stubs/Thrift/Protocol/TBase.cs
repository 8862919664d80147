// Stand-in for the Thrift C# runtime: a generated struct that reads itself from a protocol.
namespace Thrift.Protocol
{
	public interface TBase : TAbstractBase
	{
		void Read(TProtocol iprot);
	}
}
