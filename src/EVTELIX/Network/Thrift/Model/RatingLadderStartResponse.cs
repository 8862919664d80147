using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class RatingLadderStartResponse : TBase
	{
		/// <summary>
		/// Optional fields, as in the other Thrift structs here. A value counts only while its
		/// __isset flag is true.
		/// </summary>
		private int _repairCost;
		private int _maintenanceCost;
		private CareerState _state;

		public int RepairCost
		{
			get
			{
				return _repairCost;
			}
			set
			{
				// Assigning 0 still marks the cost present, so a zero cost is sent rather than
				// omitted.
				__isset.repairCost = true;
				this._repairCost = value;
			}
		}

		public int MaintenanceCost
		{
			get
			{
				return _maintenanceCost;
			}
			set
			{
				__isset.maintenanceCost = true;
				this._maintenanceCost = value;
			}
		}

		public CareerState State
		{
			get
			{
				return _state;
			}
			set
			{
				__isset.state = true;
				this._state = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool repairCost;
			public bool maintenanceCost;
			public bool state;
		}

		public RatingLadderStartResponse() {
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
						// Any type other than I32 is skipped, and RepairCost stays unset.
						if (field.Type == TType.I32) {
							RepairCost = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							MaintenanceCost = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.Struct) {
							// State is built as a new instance and reads its own fields up to its
							// own Stop marker.
							State = new CareerState();
							State.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					default: 
						// Unknown IDs are skipped so that messages carrying extra fields can still
						// be read.
						TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}

		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("RatingLadderStartResponse");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.repairCost) {
				field.Name = "repairCost";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(RepairCost);
				oprot.WriteFieldEnd();
			}
			if (__isset.maintenanceCost) {
				field.Name = "maintenanceCost";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(MaintenanceCost);
				oprot.WriteFieldEnd();
			}
			// A flagged but null State is left out, so the receiver sees it as unset.
			if (State != null && __isset.state) {
				field.Name = "state";
				field.Type = TType.Struct;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				State.Write(oprot);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as RatingLadderStartResponse;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Unset fields are ignored, so two responses that differ only in unflagged costs
			// compare equal.
			return ((__isset.repairCost == other.__isset.repairCost) && ((!__isset.repairCost) || (System.Object.Equals(RepairCost, other.RepairCost))))
				&& ((__isset.maintenanceCost == other.__isset.maintenanceCost) && ((!__isset.maintenanceCost) || (System.Object.Equals(MaintenanceCost, other.MaintenanceCost))))
				&& ((__isset.state == other.__isset.state) && ((!__isset.state) || (System.Object.Equals(State, other.State))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// Unset fields contribute 0, and unchecked lets the multiply by 397 wrap instead
				// of throwing. Example: if only RepairCost = 10 is set, the steps give 10, then
				// 3970, then 1576090.
				hashcode = (hashcode * 397) ^ ((!__isset.repairCost) ? 0 : RepairCost.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.maintenanceCost) ? 0 : MaintenanceCost.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.state) ? 0 : (State == null ? 0 : State.GetHashCode()));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("RatingLadderStartResponse(");
			bool __first = true;
			if (__isset.repairCost) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("RepairCost: ");
				__sb.Append(RepairCost);
			}
			if (__isset.maintenanceCost) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("MaintenanceCost: ");
				__sb.Append(MaintenanceCost);
			}
			if (State != null && __isset.state) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("State: ");
				__sb.Append(State);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
