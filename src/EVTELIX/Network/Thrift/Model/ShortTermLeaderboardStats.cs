using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class ShortTermLeaderboardStats : TBase
	{
		/// <summary>
		/// Fields are written in ID order 1 to 5, so EventLocalizedName (2) goes before Rank (3).
		/// </summary>
		private int _eventId;
		private Variant _eventLocalizedName;
		private int _rank;
		private Prize _specialPrize;
		private List<PlacePrize> _placePrizes;

		public int EventId
		{
			get
			{
				return _eventId;
			}
			set
			{
				__isset.eventId = true;
				this._eventId = value;
			}
		}

		public Variant EventLocalizedName
		{
			get
			{
				return _eventLocalizedName;
			}
			set
			{
				__isset.eventLocalizedName = true;
				this._eventLocalizedName = value;
			}
		}

		public int Rank
		{
			get
			{
				return _rank;
			}
			set
			{
				__isset.rank = true;
				this._rank = value;
			}
		}

		public Prize SpecialPrize
		{
			get
			{
				return _specialPrize;
			}
			set
			{
				__isset.specialPrize = true;
				this._specialPrize = value;
			}
		}

		/// <summary>
		/// IsInTop reads this list and Rank without checking __isset. An unset Rank stays 0 and
		/// never counts. Any entry whose Place is at least Rank makes it true, so list order does
		/// not matter: with places 3 and 10, rank 7 is in and rank 11 is not.
		/// </summary>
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

		/// <summary>The final rank (from 1) lies within the last place that wins a prize.</summary>
		public bool IsInTop() { if (PlacePrizes == null || Rank < 1) return false; foreach (var placePrize in PlacePrizes) { if (Rank <= placePrize.Place) return true; } return false; }

		/// <summary>
		/// Flags are raised by the setters and by Read. A field counts as present only while its
		/// flag is true.
		/// </summary>
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool eventId;
			public bool eventLocalizedName;
			public bool rank;
			public bool specialPrize;
			public bool placePrizes;
		}

		public ShortTermLeaderboardStats() {
		}

		/// <summary>
		/// Unknown IDs and type mismatches are skipped. Fields missing from the stream keep their
		/// previous values.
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
							EventId = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.Struct) {
							// A fresh Variant is created for each read, so an earlier instance
							// held elsewhere is not changed.
							EventLocalizedName = new Variant();
							EventLocalizedName.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.I32) {
							Rank = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.Struct) {
							SpecialPrize = new Prize();
							SpecialPrize.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == TType.List) {
							{
								// The list is replaced before its elements are read, so a failure
								// partway leaves a partial list assigned.
								PlacePrizes = new List<PlacePrize>();
								TList _list153 = iprot.ReadListBegin();
								for( int _i153 = 0; _i153 < _list153.Count; ++_i153)
								{
									PlacePrize _elem153;
									_elem153 = new PlacePrize();
									_elem153.Read(iprot);
									PlacePrizes.Add(_elem153);
								}
								iprot.ReadListEnd();
							}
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
			TStruct struc = new TStruct("ShortTermLeaderboardStats");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.eventId) {
				field.Name = "eventId";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(EventId);
				oprot.WriteFieldEnd();
			}
			// A set but null struct field is silently omitted, not written as an empty struct.
			if (EventLocalizedName != null && __isset.eventLocalizedName) {
				field.Name = "eventLocalizedName";
				field.Type = TType.Struct;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				EventLocalizedName.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (__isset.rank) {
				field.Name = "rank";
				field.Type = TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Rank);
				oprot.WriteFieldEnd();
			}
			if (SpecialPrize != null && __isset.specialPrize) {
				field.Name = "specialPrize";
				field.Type = TType.Struct;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				SpecialPrize.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (PlacePrizes != null && __isset.placePrizes) {
				field.Name = "placePrizes";
				field.Type = TType.List;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.Struct, PlacePrizes.Count));
					foreach (PlacePrize _iter154 in PlacePrizes)
					{
						_iter154.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as ShortTermLeaderboardStats;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Unset fields are ignored only when both sides leave them unset. PlacePrizes compare
			// element by element through TCollections.
			return ((__isset.eventId == other.__isset.eventId) && ((!__isset.eventId) || (System.Object.Equals(EventId, other.EventId))))
				&& ((__isset.eventLocalizedName == other.__isset.eventLocalizedName) && ((!__isset.eventLocalizedName) || (System.Object.Equals(EventLocalizedName, other.EventLocalizedName))))
				&& ((__isset.rank == other.__isset.rank) && ((!__isset.rank) || (System.Object.Equals(Rank, other.Rank))))
				&& ((__isset.specialPrize == other.__isset.specialPrize) && ((!__isset.specialPrize) || (System.Object.Equals(SpecialPrize, other.SpecialPrize))))
				&& ((__isset.placePrizes == other.__isset.placePrizes) && ((!__isset.placePrizes) || (TCollections.Equals(PlacePrizes, other.PlacePrizes))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// Unset fields contribute 0, matching Equals. The multiply-by-397 chain overflows
				// and wraps by design in unchecked.
				hashcode = (hashcode * 397) ^ ((!__isset.eventId) ? 0 : EventId.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.eventLocalizedName) ? 0 : (EventLocalizedName == null ? 0 : EventLocalizedName.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.rank) ? 0 : Rank.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.specialPrize) ? 0 : (SpecialPrize == null ? 0 : SpecialPrize.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.placePrizes) ? 0 : TCollections.GetHashCode(PlacePrizes));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("ShortTermLeaderboardStats(");
			bool __first = true;
			if (__isset.eventId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("EventId: ");
				__sb.Append(EventId);
			}
			if (EventLocalizedName != null && __isset.eventLocalizedName) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("EventLocalizedName: ");
				__sb.Append(EventLocalizedName);
			}
			if (__isset.rank) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Rank: ");
				__sb.Append(Rank);
			}
			if (SpecialPrize != null && __isset.specialPrize) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("SpecialPrize: ");
				__sb.Append(SpecialPrize);
			}
			if (PlacePrizes != null && __isset.placePrizes) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PlacePrizes: ");
				__sb.Append(PlacePrizes);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
