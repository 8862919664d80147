using Thrift.Protocol;

namespace EVTELIX.PrizeViewWrappers
{
	/// <summary>
	/// A prize of VIP points as the reward views show it, beside the Thrift prize items.
	/// </summary>
	public class PrizeVipPoints : TBase
	{
		public int amount;

		public void Read(TProtocol iprot)
		{
			iprot.ReadStructBegin();
			for (TField field = iprot.ReadFieldBegin(); field.Type != TType.Stop; field = iprot.ReadFieldBegin())
			{
				if (field.ID == 1 && field.Type == TType.I32)
					amount = iprot.ReadI32();
				else
					TProtocolUtil.Skip(iprot, field.Type);
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}

		public void Write(TProtocol oprot)
		{
			oprot.WriteStructBegin(new TStruct("PrizeVipPoints"));
			oprot.WriteFieldBegin(new TField("amount", TType.I32, 1));
			oprot.WriteI32(amount);
			oprot.WriteFieldEnd();
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override string ToString()
		{
			return "PrizeVipPoints(amount: " + amount + ")";
		}
	}
}
