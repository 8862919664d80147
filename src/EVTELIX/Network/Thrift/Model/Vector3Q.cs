using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	/// <summary>A vector in fixed point: each part a raw Fint (thousandths), as DriftRaceTracker records it.</summary>
	[Serializable]
	public partial class Vector3Q : TBase
	{
		/// <summary>
		/// An unset part reads as 0, the same as an explicit 0. Only the flags tell them apart.
		/// </summary>
		private long _x;
		private long _y;
		private long _z;

		public long X
		{
			get
			{
				return _x;
			}
			set
			{
				__isset.x = true;
				this._x = value;
			}
		}

		public long Y
		{
			get
			{
				return _y;
			}
			set
			{
				__isset.y = true;
				this._y = value;
			}
		}

		public long Z
		{
			get
			{
				return _z;
			}
			set
			{
				__isset.z = true;
				this._z = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool x;
			public bool y;
			public bool z;
		}

		public Vector3Q() {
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
						// Only I64 is accepted. A part sent as I32 is skipped, not widened, and
						// stays unset.
						if (field.Type == TType.I64) {
							X = iprot.ReadI64();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I64) {
							Y = iprot.ReadI64();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.I64) {
							Z = iprot.ReadI64();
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
			TStruct struc = new TStruct("Vector3Q");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// Each part is written only when its flag is set, so a missing part also arrives
			// unset.
			if (__isset.x) {
				field.Name = "x";
				field.Type = TType.I64;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(X);
				oprot.WriteFieldEnd();
			}
			if (__isset.y) {
				field.Name = "y";
				field.Type = TType.I64;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(Y);
				oprot.WriteFieldEnd();
			}
			if (__isset.z) {
				field.Name = "z";
				field.Type = TType.I64;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(Z);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as Vector3Q;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return ((__isset.x == other.__isset.x) && ((!__isset.x) || (System.Object.Equals(X, other.X))))
				&& ((__isset.y == other.__isset.y) && ((!__isset.y) || (System.Object.Equals(Y, other.Y))))
				&& ((__isset.z == other.__isset.z) && ((!__isset.z) || (System.Object.Equals(Z, other.Z))));
		}

		/// <summary>
		/// long.GetHashCode folds the high and low 32 bits together. Example: with only X = 1500
		/// set, the steps give 1500, then 595500, then 236413500.
		/// </summary>
		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.x) ? 0 : X.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.y) ? 0 : Y.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.z) ? 0 : Z.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("Vector3Q(");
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
			if (__isset.z) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Z: ");
				__sb.Append(Z);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
