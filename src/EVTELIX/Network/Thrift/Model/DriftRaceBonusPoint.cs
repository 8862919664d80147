using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class DriftRaceBonusPoint : TBase
	{
		/// <summary>
		/// Id is a value type, so only the isset flag decides whether it is sent.
		/// </summary>
		private DriftRacePointId _id;

		public DriftRacePointId Id
		{
			get
			{
				return _id;
			}
			set
			{
				__isset.id = true;
				this._id = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool id;
		}

		public DriftRaceBonusPoint() {
		}

		public void Read (TProtocol iprot)
		{
			TField field;
			iprot.ReadStructBegin();
			while (true)
			{
				field = iprot.ReadFieldBegin();
				if (field.Type == TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					case 1:
						if (field.Type == TType.I32) {
							// The cast does no range check. An integer with no matching
							// DriftRacePointId member is kept as that raw number.
							Id = (DriftRacePointId)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					default: 
						TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}

		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("DriftRaceBonusPoint");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// An unassigned Id reads as POINT_1 (0) but is not written, because the flag stays
			// false.
			if (__isset.id) {
				field.Name = "id";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)Id);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as DriftRaceBonusPoint;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return ((__isset.id == other.__isset.id) && ((!__isset.id) || (System.Object.Equals(Id, other.Id))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// With Id set to POINT_1 the hash is 0, the same as when Id is unset.
				hashcode = (hashcode * 397) ^ ((!__isset.id) ? 0 : Id.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("DriftRaceBonusPoint(");
			bool __first = true;
			if (__isset.id) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Id: ");
				__sb.Append(Id);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
