using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class CrewMechanicQueryResponse : TBase
	{
		/// <summary>
		/// Four optional I32 fields with Thrift IDs 1 to 4. Each setter marks its __isset flag, and
		/// only flagged fields are written, compared, hashed and printed.
		/// </summary>
		private int _workTimeInSeconds;
		private int _disassembleFunds;
		private int _disassembleRandomConsumables;
		private int _disassemblePlusPointsBlueprintChest;

		public int WorkTimeInSeconds
		{
			get
			{
				return _workTimeInSeconds;
			}
			set
			{
				// Assigning any value, 0 included, marks the field present. Clear
				// __isset.workTimeInSeconds directly to leave it out again.
				__isset.workTimeInSeconds = true;
				this._workTimeInSeconds = value;
			}
		}

		public int DisassembleFunds
		{
			get
			{
				return _disassembleFunds;
			}
			set
			{
				__isset.disassembleFunds = true;
				this._disassembleFunds = value;
			}
		}

		public int DisassembleRandomConsumables
		{
			get
			{
				return _disassembleRandomConsumables;
			}
			set
			{
				__isset.disassembleRandomConsumables = true;
				this._disassembleRandomConsumables = value;
			}
		}

		public int DisassemblePlusPointsBlueprintChest
		{
			get
			{
				return _disassemblePlusPointsBlueprintChest;
			}
			set
			{
				__isset.disassemblePlusPointsBlueprintChest = true;
				this._disassemblePlusPointsBlueprintChest = value;
			}
		}

		/// <summary>
		/// Public and mutable. Clearing a flag keeps the value in memory but drops it from Write,
		/// Equals, GetHashCode and ToString.
		/// </summary>
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool workTimeInSeconds;
			public bool disassembleFunds;
			public bool disassembleRandomConsumables;
			public bool disassemblePlusPointsBlueprintChest;
		}

		public CrewMechanicQueryResponse() {
		}

		public void Read (TProtocol iprot)
		{
			TField field;
			iprot.ReadStructBegin();
			while (true)
			{
				field = iprot.ReadFieldBegin();
				// The Stop marker that Write emits last is the only way out of this loop.
				if (field.Type == TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					case 1:
						// A known ID with an unexpected wire type is skipped rather than thrown
						// on, and its flag stays unset.
						if (field.Type == TType.I32) {
							WorkTimeInSeconds = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							DisassembleFunds = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.I32) {
							DisassembleRandomConsumables = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.I32) {
							DisassemblePlusPointsBlueprintChest = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// Unknown IDs are skipped, so extra fields from the peer are tolerated.
					default: 
						TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}

		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("CrewMechanicQueryResponse");
			oprot.WriteStructBegin(struc);
			// One TField is reused. Each block sets Name, Type and ID before writing, and those
			// IDs must match the Read cases.
			TField field = new TField();
			if (__isset.workTimeInSeconds) {
				field.Name = "workTimeInSeconds";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(WorkTimeInSeconds);
				oprot.WriteFieldEnd();
			}
			if (__isset.disassembleFunds) {
				field.Name = "disassembleFunds";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(DisassembleFunds);
				oprot.WriteFieldEnd();
			}
			if (__isset.disassembleRandomConsumables) {
				field.Name = "disassembleRandomConsumables";
				field.Type = TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(DisassembleRandomConsumables);
				oprot.WriteFieldEnd();
			}
			if (__isset.disassemblePlusPointsBlueprintChest) {
				field.Name = "disassemblePlusPointsBlueprintChest";
				field.Type = TType.I32;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(DisassemblePlusPointsBlueprintChest);
				oprot.WriteFieldEnd();
			}
			// This terminator is required, or Read would keep consuming fields past the struct.
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as CrewMechanicQueryResponse;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Flags are compared first, so an unset field differs from one set to 0.
			return ((__isset.workTimeInSeconds == other.__isset.workTimeInSeconds) && ((!__isset.workTimeInSeconds) || (System.Object.Equals(WorkTimeInSeconds, other.WorkTimeInSeconds))))
				&& ((__isset.disassembleFunds == other.__isset.disassembleFunds) && ((!__isset.disassembleFunds) || (System.Object.Equals(DisassembleFunds, other.DisassembleFunds))))
				&& ((__isset.disassembleRandomConsumables == other.__isset.disassembleRandomConsumables) && ((!__isset.disassembleRandomConsumables) || (System.Object.Equals(DisassembleRandomConsumables, other.DisassembleRandomConsumables))))
				&& ((__isset.disassemblePlusPointsBlueprintChest == other.__isset.disassemblePlusPointsBlueprintChest) && ((!__isset.disassemblePlusPointsBlueprintChest) || (System.Object.Equals(DisassemblePlusPointsBlueprintChest, other.DisassemblePlusPointsBlueprintChest))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			// unchecked lets the multiply wrap instead of throwing in checked builds. With only
			// WorkTimeInSeconds = 5 set, the steps give 5, 1985, 788045, then 312853865.
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.workTimeInSeconds) ? 0 : WorkTimeInSeconds.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.disassembleFunds) ? 0 : DisassembleFunds.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.disassembleRandomConsumables) ? 0 : DisassembleRandomConsumables.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.disassemblePlusPointsBlueprintChest) ? 0 : DisassemblePlusPointsBlueprintChest.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("CrewMechanicQueryResponse(");
			bool __first = true;
			if (__isset.workTimeInSeconds) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("WorkTimeInSeconds: ");
				__sb.Append(WorkTimeInSeconds);
			}
			if (__isset.disassembleFunds) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("DisassembleFunds: ");
				__sb.Append(DisassembleFunds);
			}
			if (__isset.disassembleRandomConsumables) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("DisassembleRandomConsumables: ");
				__sb.Append(DisassembleRandomConsumables);
			}
			if (__isset.disassemblePlusPointsBlueprintChest) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("DisassemblePlusPointsBlueprintChest: ");
				__sb.Append(DisassemblePlusPointsBlueprintChest);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
