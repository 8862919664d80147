using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class PrizePrizeBox : TBase
	{
		private PrizeBoxType _type;

		public PrizeBoxType Type
		{
			get
			{
				return _type;
			}
			set
			{
				__isset.type = true;
				this._type = value;
			}
		}

		/// <summary>Number of boxes a grouped entry stands for, set on the client; not sent.</summary>
		public int amount;

		/// <summary>
		/// The flag covers Type only. amount has no flag and takes no part in Read, Write, Equals
		/// or GetHashCode, so two boxes that differ only in amount compare equal and hash alike.
		/// </summary>
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool type;
		}

		public PrizePrizeBox() {
		}

		/// <summary>
		/// A wire value outside the PrizeBoxType members is cast unchecked and kept. An unknown ID,
		/// or a field 1 with another wire type, is skipped and leaves Type unset.
		/// </summary>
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
							Type = (PrizeBoxType)iprot.ReadI32();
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
			TStruct struc = new TStruct("PrizePrizeBox");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.type) {
				field.Name = "type";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)Type);
				oprot.WriteFieldEnd();
			}
			// The stop marker is what ends the reader's loop. Without it, Read would go on
			// consuming whatever bytes follow.
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as PrizePrizeBox;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return ((__isset.type == other.__isset.type) && ((!__isset.type) || (System.Object.Equals(Type, other.Type))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.type) ? 0 : Type.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("PrizePrizeBox(");
			bool __first = true;
			if (__isset.type) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Type: ");
				__sb.Append(Type);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
