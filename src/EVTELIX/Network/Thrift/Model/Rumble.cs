using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class Rumble : TBase
	{
		/// <summary>
		/// Each property setter also raises its flag in __isset. Write, Equals, GetHashCode and
		/// ToString consult those flags, so a field counts as present once it is assigned, even if
		/// it is assigned its default value.
		/// </summary>
		private int _id;
		private Variant _localizedName;
		private int _minParticipants;
		private int _maxParticipants;
		private Price _participationCost;
		private List<PlacePrize> _placePrizes;
		private int _commissionPercent;

		public int Id
		{
			get
			{
				return _id;
			}
			set
			{
				__isset.id = true;
				this._id = value;
			}
		}

		public Variant LocalizedName
		{
			get
			{
				return _localizedName;
			}
			set
			{
				// Assigning null still raises the flag. Write and ToString skip the field because
				// they also test for null, but Equals and GetHashCode treat it as present.
				__isset.localizedName = true;
				this._localizedName = value;
			}
		}

		public int MinParticipants
		{
			get
			{
				return _minParticipants;
			}
			set
			{
				__isset.minParticipants = true;
				this._minParticipants = value;
			}
		}

		public int MaxParticipants
		{
			get
			{
				return _maxParticipants;
			}
			set
			{
				__isset.maxParticipants = true;
				this._maxParticipants = value;
			}
		}

		public Price ParticipationCost
		{
			get
			{
				return _participationCost;
			}
			set
			{
				__isset.participationCost = true;
				this._participationCost = value;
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

		public int CommissionPercent
		{
			get
			{
				return _commissionPercent;
			}
			set
			{
				__isset.commissionPercent = true;
				this._commissionPercent = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool id;
			public bool localizedName;
			public bool minParticipants;
			public bool maxParticipants;
			public bool participationCost;
			public bool placePrizes;
			public bool commissionPercent;
		}

		public Rumble() {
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
				// If an ID arrives with an unexpected wire type, it is skipped and that property
				// and its flag stay untouched. If an ID repeats, the later value overwrites the
				// earlier one.
				switch (field.ID)
				{
					case 1:
						if (field.Type == TType.I32) {
							Id = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.Struct) {
							LocalizedName = new Variant();
							LocalizedName.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// The participant counts and CommissionPercent are stored as sent. No range
					// check, and no check that min is at most max, happens here.
					case 3:
						if (field.Type == TType.I32) {
							MinParticipants = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.I32) {
							MaxParticipants = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == TType.Struct) {
							ParticipationCost = new Price();
							ParticipationCost.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == TType.List) {
							{
								// A fresh list replaces any earlier one. The list header's count
								// decides how many elements are read, so an empty list still
								// raises the flag.
								PlacePrizes = new List<PlacePrize>();
								TList _list199 = iprot.ReadListBegin();
								for( int _i199 = 0; _i199 < _list199.Count; ++_i199)
								{
									PlacePrize _elem199;
									_elem199 = new PlacePrize();
									_elem199.Read(iprot);
									PlacePrizes.Add(_elem199);
								}
								iprot.ReadListEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 7:
						if (field.Type == TType.I32) {
							CommissionPercent = iprot.ReadI32();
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
			TStruct struc = new TStruct("Rumble");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// Int fields are written whenever they are flagged, so an explicit 0 goes out while an
			// unassigned field is omitted. Struct and list fields also need a non-null value.
			if (__isset.id) {
				field.Name = "id";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Id);
				oprot.WriteFieldEnd();
			}
			if (LocalizedName != null && __isset.localizedName) {
				field.Name = "localizedName";
				field.Type = TType.Struct;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				LocalizedName.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (__isset.minParticipants) {
				field.Name = "minParticipants";
				field.Type = TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(MinParticipants);
				oprot.WriteFieldEnd();
			}
			if (__isset.maxParticipants) {
				field.Name = "maxParticipants";
				field.Type = TType.I32;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(MaxParticipants);
				oprot.WriteFieldEnd();
			}
			if (ParticipationCost != null && __isset.participationCost) {
				field.Name = "participationCost";
				field.Type = TType.Struct;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				ParticipationCost.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (PlacePrizes != null && __isset.placePrizes) {
				field.Name = "placePrizes";
				field.Type = TType.List;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.Struct, PlacePrizes.Count));
					foreach (PlacePrize _iter200 in PlacePrizes)
					{
						_iter200.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (__isset.commissionPercent) {
				field.Name = "commissionPercent";
				field.Type = TType.I32;
				field.ID = 7;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(CommissionPercent);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as Rumble;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// The flags must match before values are compared, so Id set to 0 on one side and
			// never assigned on the other compares unequal. Unset fields are ignored whatever
			// their backing value. PlacePrizes compares by contents through TCollections.
			return ((__isset.id == other.__isset.id) && ((!__isset.id) || (System.Object.Equals(Id, other.Id))))
				&& ((__isset.localizedName == other.__isset.localizedName) && ((!__isset.localizedName) || (System.Object.Equals(LocalizedName, other.LocalizedName))))
				&& ((__isset.minParticipants == other.__isset.minParticipants) && ((!__isset.minParticipants) || (System.Object.Equals(MinParticipants, other.MinParticipants))))
				&& ((__isset.maxParticipants == other.__isset.maxParticipants) && ((!__isset.maxParticipants) || (System.Object.Equals(MaxParticipants, other.MaxParticipants))))
				&& ((__isset.participationCost == other.__isset.participationCost) && ((!__isset.participationCost) || (System.Object.Equals(ParticipationCost, other.ParticipationCost))))
				&& ((__isset.placePrizes == other.__isset.placePrizes) && ((!__isset.placePrizes) || (TCollections.Equals(PlacePrizes, other.PlacePrizes))))
				&& ((__isset.commissionPercent == other.__isset.commissionPercent) && ((!__isset.commissionPercent) || (System.Object.Equals(CommissionPercent, other.CommissionPercent))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// Each step multiplies the running value by 397 and wraps on overflow, so field
				// order shapes the result. With only Id = 1 set, the steps give 1, then 397, then
				// 157609, and so on.
				hashcode = (hashcode * 397) ^ ((!__isset.id) ? 0 : Id.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.localizedName) ? 0 : (LocalizedName == null ? 0 : LocalizedName.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.minParticipants) ? 0 : MinParticipants.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.maxParticipants) ? 0 : MaxParticipants.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.participationCost) ? 0 : (ParticipationCost == null ? 0 : ParticipationCost.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.placePrizes) ? 0 : TCollections.GetHashCode(PlacePrizes));
				hashcode = (hashcode * 397) ^ ((!__isset.commissionPercent) ? 0 : CommissionPercent.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("Rumble(");
			bool __first = true;
			// Only flagged fields print, and struct or list fields must also be non-null. The
			// separator goes before every printed field except the first.
			if (__isset.id) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Id: ");
				__sb.Append(Id);
			}
			if (LocalizedName != null && __isset.localizedName) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("LocalizedName: ");
				__sb.Append(LocalizedName);
			}
			if (__isset.minParticipants) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("MinParticipants: ");
				__sb.Append(MinParticipants);
			}
			if (__isset.maxParticipants) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("MaxParticipants: ");
				__sb.Append(MaxParticipants);
			}
			if (ParticipationCost != null && __isset.participationCost) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("ParticipationCost: ");
				__sb.Append(ParticipationCost);
			}
			if (PlacePrizes != null && __isset.placePrizes) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PlacePrizes: ");
				__sb.Append(PlacePrizes);
			}
			if (__isset.commissionPercent) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CommissionPercent: ");
				__sb.Append(CommissionPercent);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
