using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class PlayerCarUpgrade : TBase
	{
		private int _plusPoints;
		/// <summary>
		/// Schema is an i16 on the wire. Read accepts only TType.I16 for field 2 and Write uses
		/// WriteI16, so widening it means changing both together.
		/// </summary>
		private short _schema;

		public int PlusPoints
		{
			get
			{
				return _plusPoints;
			}
			set
			{
				__isset.plusPoints = true;
				this._plusPoints = value;
			}
		}

		public short Schema
		{
			get
			{
				return _schema;
			}
			set
			{
				__isset.schema = true;
				this._schema = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool plusPoints;
			public bool schema;
		}

		public PlayerCarUpgrade() {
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
						// A field 1 that arrives as anything but I32 is skipped, which leaves
						// PlusPoints unset rather than converting it.
						if (field.Type == TType.I32) {
							PlusPoints = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I16) {
							Schema = iprot.ReadI16();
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
			TStruct struc = new TStruct("PlayerCarUpgrade");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// An unset field is not sent at all, so the receiver sees it as unset rather than as
			// 0.
			if (__isset.plusPoints) {
				field.Name = "plusPoints";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(PlusPoints);
				oprot.WriteFieldEnd();
			}
			if (__isset.schema) {
				field.Name = "schema";
				field.Type = TType.I16;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI16(Schema);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as PlayerCarUpgrade;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// An unset field equals another unset one whatever value is stored behind it, for
			// example after __isset.plusPoints has been cleared by hand.
			return ((__isset.plusPoints == other.__isset.plusPoints) && ((!__isset.plusPoints) || (System.Object.Equals(PlusPoints, other.PlusPoints))))
				&& ((__isset.schema == other.__isset.schema) && ((!__isset.schema) || (System.Object.Equals(Schema, other.Schema))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// unchecked lets hashcode * 397 wrap on overflow instead of throwing in a checked
				// build.
				hashcode = (hashcode * 397) ^ ((!__isset.plusPoints) ? 0 : PlusPoints.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.schema) ? 0 : Schema.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("PlayerCarUpgrade(");
			bool __first = true;
			if (__isset.plusPoints) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PlusPoints: ");
				__sb.Append(PlusPoints);
			}
			if (__isset.schema) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Schema: ");
				__sb.Append(Schema);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
