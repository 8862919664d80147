using System.Collections.Generic;
using EVTELIX.Network.Thrift.Model;
using Thrift.Protocol;

namespace EVTELIX.PrizeViewWrappers
{
	/// <summary>
	/// One car drawn at random from the possible ones, as the reward views show it.
	/// </summary>
	public class PrizeRandomCar : TBase
	{
		public List<PrizeCar> possibleCars;

		public void Read(TProtocol iprot)
		{
			iprot.ReadStructBegin();
			// Reads until Stop. Unknown ids, or field 1 with a type other than List, are skipped,
			// so extra fields from the other side do not break parsing.
			for (TField field = iprot.ReadFieldBegin(); field.Type != TType.Stop; field = iprot.ReadFieldBegin())
			{
				if (field.ID == 1 && field.Type == TType.List)
				{
					// A new list for each field 1 seen, so a repeated field replaces the cars read
					// earlier.
					possibleCars = new List<PrizeCar>();
					TList list = iprot.ReadListBegin();
					for (int i = 0; i < list.Count; i++)
					{
						var car = new PrizeCar();
						car.Read(iprot);
						possibleCars.Add(car);
					}
					iprot.ReadListEnd();
				}
				else
					TProtocolUtil.Skip(iprot, field.Type);
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}

		public void Write(TProtocol oprot)
		{
			oprot.WriteStructBegin(new TStruct("PrizeRandomCar"));
			// A null list writes no field, so the reader leaves possibleCars null. An empty list
			// still writes field 1 with zero entries.
			if (possibleCars != null)
			{
				oprot.WriteFieldBegin(new TField("possibleCars", TType.List, 1));
				oprot.WriteListBegin(new TList(TType.Struct, possibleCars.Count));
				foreach (PrizeCar car in possibleCars)
					car.Write(oprot);
				oprot.WriteListEnd();
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
	}
}
