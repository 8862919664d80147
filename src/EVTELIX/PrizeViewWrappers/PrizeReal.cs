using Thrift.Protocol;

namespace EVTELIX.PrizeViewWrappers
{
	/// <summary>
	/// A real-world prize (Prize.RealPrize) as the reward views show it.
	/// </summary>
	public class PrizeReal : TBase
	{
		public void Read(TProtocol iprot)
		{
			iprot.ReadStructBegin();
			for (TField field = iprot.ReadFieldBegin(); field.Type != TType.Stop; field = iprot.ReadFieldBegin())
			{
				TProtocolUtil.Skip(iprot, field.Type);
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}

		public void Write(TProtocol oprot)
		{
			oprot.WriteStructBegin(new TStruct("PrizeReal"));
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
	}
}
