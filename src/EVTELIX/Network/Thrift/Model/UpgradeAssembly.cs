using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class UpgradeAssembly : TBase
	{
		/// <summary>
		/// Primary is an enum sent as a plain I32. The five units are nested structs at IDs 2
		/// through 6, one above their name suffix.
		/// </summary>
		private UpgradeAttribute _primary;
		private UpgradeAttributes _unit_1;
		private UpgradeAttributes _unit_2;
		private UpgradeAttributes _unit_3;
		private UpgradeAttributes _unit_4;
		private UpgradeAttributes _unit_5;

		public UpgradeAttribute Primary
		{
			get
			{
				return _primary;
			}
			set
			{
				// Setting Primary to DURABILITY (0) still flags it, so it is written even though 0
				// is also the default.
				__isset.primary = true;
				this._primary = value;
			}
		}

		public UpgradeAttributes Unit_1
		{
			get
			{
				return _unit_1;
			}
			set
			{
				__isset.unit_1 = true;
				this._unit_1 = value;
			}
		}

		public UpgradeAttributes Unit_2
		{
			get
			{
				return _unit_2;
			}
			set
			{
				__isset.unit_2 = true;
				this._unit_2 = value;
			}
		}

		public UpgradeAttributes Unit_3
		{
			get
			{
				return _unit_3;
			}
			set
			{
				__isset.unit_3 = true;
				this._unit_3 = value;
			}
		}

		public UpgradeAttributes Unit_4
		{
			get
			{
				return _unit_4;
			}
			set
			{
				__isset.unit_4 = true;
				this._unit_4 = value;
			}
		}

		public UpgradeAttributes Unit_5
		{
			get
			{
				return _unit_5;
			}
			set
			{
				__isset.unit_5 = true;
				this._unit_5 = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool primary;
			public bool unit_1;
			public bool unit_2;
			public bool unit_3;
			public bool unit_4;
			public bool unit_5;
		}

		public UpgradeAssembly() {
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
							// The cast accepts any int, so a number outside UpgradeAttribute's
							// members is stored as is, not rejected.
							Primary = (UpgradeAttribute)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.Struct) {
							// Each unit gets a fresh instance before reading, so a repeated ID
							// replaces the earlier unit.
							Unit_1 = new UpgradeAttributes();
							Unit_1.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.Struct) {
							Unit_2 = new UpgradeAttributes();
							Unit_2.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.Struct) {
							Unit_3 = new UpgradeAttributes();
							Unit_3.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == TType.Struct) {
							Unit_4 = new UpgradeAttributes();
							Unit_4.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == TType.Struct) {
							Unit_5 = new UpgradeAttributes();
							Unit_5.Read(iprot);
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
			TStruct struc = new TStruct("UpgradeAssembly");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.primary) {
				field.Name = "primary";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				// Sent as the enum's number, so the values in UpgradeAttribute are part of the
				// wire format.
				oprot.WriteI32((int)Primary);
				oprot.WriteFieldEnd();
			}
			// Unit_1 uses ID 2 because ID 1 belongs to Primary. Every unit must be both non-null
			// and flagged to be sent.
			if (Unit_1 != null && __isset.unit_1) {
				field.Name = "unit_1";
				field.Type = TType.Struct;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				Unit_1.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (Unit_2 != null && __isset.unit_2) {
				field.Name = "unit_2";
				field.Type = TType.Struct;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				Unit_2.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (Unit_3 != null && __isset.unit_3) {
				field.Name = "unit_3";
				field.Type = TType.Struct;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				Unit_3.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (Unit_4 != null && __isset.unit_4) {
				field.Name = "unit_4";
				field.Type = TType.Struct;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				Unit_4.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (Unit_5 != null && __isset.unit_5) {
				field.Name = "unit_5";
				field.Type = TType.Struct;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				Unit_5.Write(oprot);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as UpgradeAssembly;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// A unit that was never set and one assigned null differ here by flag, even though
			// Write sends neither.
			return ((__isset.primary == other.__isset.primary) && ((!__isset.primary) || (System.Object.Equals(Primary, other.Primary))))
				&& ((__isset.unit_1 == other.__isset.unit_1) && ((!__isset.unit_1) || (System.Object.Equals(Unit_1, other.Unit_1))))
				&& ((__isset.unit_2 == other.__isset.unit_2) && ((!__isset.unit_2) || (System.Object.Equals(Unit_2, other.Unit_2))))
				&& ((__isset.unit_3 == other.__isset.unit_3) && ((!__isset.unit_3) || (System.Object.Equals(Unit_3, other.Unit_3))))
				&& ((__isset.unit_4 == other.__isset.unit_4) && ((!__isset.unit_4) || (System.Object.Equals(Unit_4, other.Unit_4))))
				&& ((__isset.unit_5 == other.__isset.unit_5) && ((!__isset.unit_5) || (System.Object.Equals(Unit_5, other.Unit_5))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// An unset Primary and a set DURABILITY both contribute 0 here. Equals still tells
				// them apart by flag.
				hashcode = (hashcode * 397) ^ ((!__isset.primary) ? 0 : Primary.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.unit_1) ? 0 : (Unit_1 == null ? 0 : Unit_1.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.unit_2) ? 0 : (Unit_2 == null ? 0 : Unit_2.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.unit_3) ? 0 : (Unit_3 == null ? 0 : Unit_3.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.unit_4) ? 0 : (Unit_4 == null ? 0 : Unit_4.GetHashCode()));
				// Reordering these lines changes every hash, because each earlier round is
				// multiplied by 397 again.
				hashcode = (hashcode * 397) ^ ((!__isset.unit_5) ? 0 : (Unit_5 == null ? 0 : Unit_5.GetHashCode()));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("UpgradeAssembly(");
			bool __first = true;
			if (__isset.primary) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Primary: ");
				__sb.Append(Primary);
			}
			// Units print only when non-null and flagged. Commas are added only between the parts
			// actually printed.
			if (Unit_1 != null && __isset.unit_1) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Unit_1: ");
				__sb.Append(Unit_1);
			}
			if (Unit_2 != null && __isset.unit_2) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Unit_2: ");
				__sb.Append(Unit_2);
			}
			if (Unit_3 != null && __isset.unit_3) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Unit_3: ");
				__sb.Append(Unit_3);
			}
			if (Unit_4 != null && __isset.unit_4) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Unit_4: ");
				__sb.Append(Unit_4);
			}
			if (Unit_5 != null && __isset.unit_5) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Unit_5: ");
				__sb.Append(Unit_5);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
