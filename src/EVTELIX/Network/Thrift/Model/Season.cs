using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class Season : TBase
	{
		/// <summary>
		/// Season data with six optional fields. Each getter returns its stored value even when the
		/// flag is false, so 0 can mean either unset or received as 0.
		/// </summary>
		private int _seasonNumber;
		private UnixTimeInterval _activeInterval;
		private List<PlacePrize> _placePrizes;
		private int _seasonId;
		/// <summary>
		/// PreviousSeasonId and PreviousSeasonNumber travel as separate fields 5 and 6, and either
		/// may arrive without the other.
		/// </summary>
		private int _previousSeasonId;
		private int _previousSeasonNumber;

		public int SeasonNumber
		{
			get
			{
				return _seasonNumber;
			}
			set
			{
				__isset.seasonNumber = true;
				this._seasonNumber = value;
			}
		}

		public UnixTimeInterval ActiveInterval
		{
			get
			{
				return _activeInterval;
			}
			set
			{
				__isset.activeInterval = true;
				this._activeInterval = value;
			}
		}

		public List<PlacePrize> PlacePrizes
		{
			get
			{
				return _placePrizes;
			}
			set
			{
				__isset.placePrizes = true;
				this._placePrizes = value;
			}
		}

		public int SeasonId
		{
			get
			{
				return _seasonId;
			}
			set
			{
				__isset.seasonId = true;
				this._seasonId = value;
			}
		}

		public int PreviousSeasonId
		{
			get
			{
				return _previousSeasonId;
			}
			set
			{
				__isset.previousSeasonId = true;
				this._previousSeasonId = value;
			}
		}

		public int PreviousSeasonNumber
		{
			get
			{
				return _previousSeasonNumber;
			}
			set
			{
				__isset.previousSeasonNumber = true;
				this._previousSeasonNumber = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool seasonNumber;
			public bool activeInterval;
			public bool placePrizes;
			public bool seasonId;
			public bool previousSeasonId;
			public bool previousSeasonNumber;
		}

		public Season() {
		}

		/// <summary>
		/// Fields are read by ID in whatever order they arrive. A type mismatch on a known ID skips
		/// the value and leaves its flag as it was.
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
							SeasonNumber = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.Struct) {
							// The interval is assigned and flagged, then filled. A failed inner
							// read leaves it partly filled but still set.
							ActiveInterval = new UnixTimeInterval();
							ActiveInterval.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.List) {
							{
								// Each arrival of field 3 starts a new list, so a repeated field
								// replaces the earlier prizes. The count in the list header
								// decides how many entries are read.
								PlacePrizes = new List<PlacePrize>();
								TList _list139 = iprot.ReadListBegin();
								for( int _i139 = 0; _i139 < _list139.Count; ++_i139)
								{
									PlacePrize _elem139;
									_elem139 = new PlacePrize();
									_elem139.Read(iprot);
									PlacePrizes.Add(_elem139);
								}
								iprot.ReadListEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.I32) {
							SeasonId = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == TType.I32) {
							PreviousSeasonId = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == TType.I32) {
							PreviousSeasonNumber = iprot.ReadI32();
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
			TStruct struc = new TStruct("Season");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// Fields are written in ID order 1 to 6, and only when flagged. Struct and list fields
			// also need a non-null value.
			if (__isset.seasonNumber) {
				field.Name = "seasonNumber";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(SeasonNumber);
				oprot.WriteFieldEnd();
			}
			if (ActiveInterval != null && __isset.activeInterval) {
				field.Name = "activeInterval";
				field.Type = TType.Struct;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				ActiveInterval.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (PlacePrizes != null && __isset.placePrizes) {
				field.Name = "placePrizes";
				field.Type = TType.List;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				{
					// The count written is PlacePrizes.Count at this moment. The list must not
					// change while the foreach runs, and every entry must be non-null.
					oprot.WriteListBegin(new TList(TType.Struct, PlacePrizes.Count));
					foreach (PlacePrize _iter140 in PlacePrizes)
					{
						_iter140.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (__isset.seasonId) {
				field.Name = "seasonId";
				field.Type = TType.I32;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(SeasonId);
				oprot.WriteFieldEnd();
			}
			if (__isset.previousSeasonId) {
				field.Name = "previousSeasonId";
				field.Type = TType.I32;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(PreviousSeasonId);
				oprot.WriteFieldEnd();
			}
			if (__isset.previousSeasonNumber) {
				field.Name = "previousSeasonNumber";
				field.Type = TType.I32;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(PreviousSeasonNumber);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as Season;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Unset fields are equal regardless of their stored values. PlacePrizes is compared
			// through TCollections rather than by reference.
			return ((__isset.seasonNumber == other.__isset.seasonNumber) && ((!__isset.seasonNumber) || (System.Object.Equals(SeasonNumber, other.SeasonNumber))))
				&& ((__isset.activeInterval == other.__isset.activeInterval) && ((!__isset.activeInterval) || (System.Object.Equals(ActiveInterval, other.ActiveInterval))))
				&& ((__isset.placePrizes == other.__isset.placePrizes) && ((!__isset.placePrizes) || (TCollections.Equals(PlacePrizes, other.PlacePrizes))))
				&& ((__isset.seasonId == other.__isset.seasonId) && ((!__isset.seasonId) || (System.Object.Equals(SeasonId, other.SeasonId))))
				&& ((__isset.previousSeasonId == other.__isset.previousSeasonId) && ((!__isset.previousSeasonId) || (System.Object.Equals(PreviousSeasonId, other.PreviousSeasonId))))
				&& ((__isset.previousSeasonNumber == other.__isset.previousSeasonNumber) && ((!__isset.previousSeasonNumber) || (System.Object.Equals(PreviousSeasonNumber, other.PreviousSeasonNumber))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// Example with only SeasonNumber = 2 set: 2, then 794, 315218 and 125141546. The
				// next step passes the int range and wraps, which unchecked allows.
				hashcode = (hashcode * 397) ^ ((!__isset.seasonNumber) ? 0 : SeasonNumber.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.activeInterval) ? 0 : (ActiveInterval == null ? 0 : ActiveInterval.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.placePrizes) ? 0 : TCollections.GetHashCode(PlacePrizes));
				hashcode = (hashcode * 397) ^ ((!__isset.seasonId) ? 0 : SeasonId.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.previousSeasonId) ? 0 : PreviousSeasonId.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.previousSeasonNumber) ? 0 : PreviousSeasonNumber.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("Season(");
			bool __first = true;
			// Only flagged fields are listed, flagged nulls are skipped, and commas go between
			// entries.
			if (__isset.seasonNumber) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("SeasonNumber: ");
				__sb.Append(SeasonNumber);
			}
			if (ActiveInterval != null && __isset.activeInterval) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("ActiveInterval: ");
				__sb.Append(ActiveInterval);
			}
			if (PlacePrizes != null && __isset.placePrizes) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PlacePrizes: ");
				__sb.Append(PlacePrizes);
			}
			if (__isset.seasonId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("SeasonId: ");
				__sb.Append(SeasonId);
			}
			if (__isset.previousSeasonId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PreviousSeasonId: ");
				__sb.Append(PreviousSeasonId);
			}
			if (__isset.previousSeasonNumber) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PreviousSeasonNumber: ");
				__sb.Append(PreviousSeasonNumber);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
