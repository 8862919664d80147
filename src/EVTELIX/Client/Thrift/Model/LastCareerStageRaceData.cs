using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using EVTELIX.Network.Thrift.Model;

namespace EVTELIX.Client.Thrift.Model
{
	[Serializable]
	public partial class LastCareerStageRaceData : TBase
	{
		/// <summary>
		/// Zero is a real Stage or Race. Whether a value was received shows only in __isset, and
		/// Write sends only flagged fields.
		/// </summary>
		private int _stage;
		private int _race;
		private CareerStageInfo _careerStageInfo;

		public int Stage
		{
			get
			{
				return _stage;
			}
			set
			{
				__isset.stage = true;
				this._stage = value;
			}
		}

		public int Race
		{
			get
			{
				return _race;
			}
			set
			{
				__isset.race = true;
				this._race = value;
			}
		}

		public CareerStageInfo CareerStageInfo
		{
			get
			{
				return _careerStageInfo;
			}
			set
			{
				__isset.careerStageInfo = true;
				this._careerStageInfo = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool stage;
			public bool race;
			public bool careerStageInfo;
		}

		public LastCareerStageRaceData() {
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
							// Assigning through the setter also raises the flag, which Write and
							// Equals rely on.
							Stage = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							Race = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.Struct) {
							// A fresh instance is read for each field 3, so a repeated field
							// replaces the earlier one.
							CareerStageInfo = new CareerStageInfo();
							CareerStageInfo.Read(iprot);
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
			TStruct struc = new TStruct("LastCareerStageRaceData");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// Value-type fields need no null check and are written whenever flagged, zero
			// included.
			if (__isset.stage) {
				field.Name = "stage";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Stage);
				oprot.WriteFieldEnd();
			}
			if (__isset.race) {
				field.Name = "race";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Race);
				oprot.WriteFieldEnd();
			}
			if (CareerStageInfo != null && __isset.careerStageInfo) {
				field.Name = "careerStageInfo";
				field.Type = TType.Struct;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				CareerStageInfo.Write(oprot);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as LastCareerStageRaceData;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Fields compare by flag first. Stage set to 0 does not equal Stage never set.
			return ((__isset.stage == other.__isset.stage) && ((!__isset.stage) || (System.Object.Equals(Stage, other.Stage))))
				&& ((__isset.race == other.__isset.race) && ((!__isset.race) || (System.Object.Equals(Race, other.Race))))
				&& ((__isset.careerStageInfo == other.__isset.careerStageInfo) && ((!__isset.careerStageInfo) || (System.Object.Equals(CareerStageInfo, other.CareerStageInfo))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.stage) ? 0 : Stage.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.race) ? 0 : Race.GetHashCode());
				// A set-but-null CareerStageInfo hashes like an unset one, though Equals tells
				// them apart.
				hashcode = (hashcode * 397) ^ ((!__isset.careerStageInfo) ? 0 : (CareerStageInfo == null ? 0 : CareerStageInfo.GetHashCode()));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("LastCareerStageRaceData(");
			bool __first = true;
			if (__isset.stage) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Stage: ");
				__sb.Append(Stage);
			}
			if (__isset.race) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Race: ");
				__sb.Append(Race);
			}
			if (CareerStageInfo != null && __isset.careerStageInfo) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CareerStageInfo: ");
				__sb.Append(CareerStageInfo);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
