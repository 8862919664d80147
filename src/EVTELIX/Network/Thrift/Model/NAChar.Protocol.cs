using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	public partial class NAChar : TBase
	{
		/// <summary>
		/// Write, Equals, GetHashCode and ToString look only at these flags. A value of X or Y
		/// whose flag is false is treated as absent.
		/// </summary>
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool x;
			public bool y;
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
							// Field 1 goes to X and field 2 to Y. Any other ID, or a mismatched
							// type, is skipped.
							X = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							Y = iprot.ReadI32();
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
			TStruct struc = new TStruct("NAChar");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.x) {
				field.Name = "x";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(X);
				oprot.WriteFieldEnd();
			}
			if (__isset.y) {
				field.Name = "y";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Y);
				oprot.WriteFieldEnd();
			}
			// The Stop marker ends the reader's loop, so it is written even when neither field is
			// set.
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as NAChar;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return ((__isset.x == other.__isset.x) && ((!__isset.x) || (System.Object.Equals(X, other.X))))
				&& ((__isset.y == other.__isset.y) && ((!__isset.y) || (System.Object.Equals(Y, other.Y))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// If x hashes to h and y is unset, the result is h * 397. For example, h = 5 gives
				// 1985.
				hashcode = (hashcode * 397) ^ ((!__isset.x) ? 0 : X.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.y) ? 0 : Y.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("NAChar(");
			bool __first = true;
			if (__isset.x) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("X: ");
				__sb.Append(X);
			}
			if (__isset.y) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Y: ");
				__sb.Append(Y);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
