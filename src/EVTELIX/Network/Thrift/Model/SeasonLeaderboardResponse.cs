using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class SeasonLeaderboardResponse : TBase
	{
		/// <summary>
		/// Field ids 1, 2, 3 and 200 are what the peer matches. Properties may be renamed, but the
		/// ids must stay as they are.
		/// </summary>
		private int _seasonNumber;
		private UnixTimeInterval _activeInterval;
		private List<PlacePrize> _placePrizes;
		private SeasonLeaderboard _leaderboard;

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
				// Assigning null still marks the field set. Write and ToString then leave it out,
				// while Equals and GetHashCode still count it as set.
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

		public SeasonLeaderboard Leaderboard
		{
			get
			{
				return _leaderboard;
			}
			set
			{
				__isset.leaderboard = true;
				this._leaderboard = value;
			}
		}

		/// <summary>A deep copy, which its holder may change without touching this one.</summary>
		public SeasonLeaderboardResponse Clone() { return N2O.Util.Serialization.ReadCompactThrift<SeasonLeaderboardResponse>(N2O.Util.Serialization.WriteCompactThrift(this)); }

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool seasonNumber;
			public bool activeInterval;
			public bool placePrizes;
			public bool leaderboard;
		}

		public SeasonLeaderboardResponse() {
		}

		/// <summary>
		/// Read only assigns fields that arrive. Reading into an instance that was used before
		/// keeps the earlier values of any field absent from the stream.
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
						// A field whose wire type does not match is skipped, and the property and
						// its set flag are left as they were.
						if (field.Type == TType.Struct) {
							ActiveInterval = new UnixTimeInterval();
							ActiveInterval.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.List) {
							{
								// Each read starts a new list, replacing any earlier one. A zero
								// count still yields an empty list that is not null and is marked
								// set.
								PlacePrizes = new List<PlacePrize>();
								TList _list143 = iprot.ReadListBegin();
								for( int _i143 = 0; _i143 < _list143.Count; ++_i143)
								{
									PlacePrize _elem143;
									_elem143 = new PlacePrize();
									_elem143.Read(iprot);
									PlacePrizes.Add(_elem143);
								}
								iprot.ReadListEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// This field travels as id 200, not 4. Any new field needs an id that collides
					// with none of 1, 2, 3 or 200.
					case 200:
						if (field.Type == TType.Struct) {
							Leaderboard = new SeasonLeaderboard();
							Leaderboard.Read(iprot);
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
			TStruct struc = new TStruct("SeasonLeaderboardResponse");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.seasonNumber) {
				field.Name = "seasonNumber";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(SeasonNumber);
				oprot.WriteFieldEnd();
			}
			// Reference fields go out only when they are both set and non-null. SeasonNumber needs
			// only its flag.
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
					oprot.WriteListBegin(new TList(TType.Struct, PlacePrizes.Count));
					foreach (PlacePrize _iter144 in PlacePrizes)
					{
						_iter144.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (Leaderboard != null && __isset.leaderboard) {
				field.Name = "leaderboard";
				field.Type = TType.Struct;
				field.ID = 200;
				oprot.WriteFieldBegin(field);
				Leaderboard.Write(oprot);
				oprot.WriteFieldEnd();
			}
			// The Stop marker ends the reader's loop, so it must follow the last field and come
			// before WriteStructEnd.
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as SeasonLeaderboardResponse;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Two instances are equal only when the same fields are set. Values of unset fields
			// are ignored, so an unset SeasonNumber and a set SeasonNumber of 0 differ.
			return ((__isset.seasonNumber == other.__isset.seasonNumber) && ((!__isset.seasonNumber) || (System.Object.Equals(SeasonNumber, other.SeasonNumber))))
				&& ((__isset.activeInterval == other.__isset.activeInterval) && ((!__isset.activeInterval) || (System.Object.Equals(ActiveInterval, other.ActiveInterval))))
				&& ((__isset.placePrizes == other.__isset.placePrizes) && ((!__isset.placePrizes) || (TCollections.Equals(PlacePrizes, other.PlacePrizes))))
				&& ((__isset.leaderboard == other.__isset.leaderboard) && ((!__isset.leaderboard) || (System.Object.Equals(Leaderboard, other.Leaderboard))));
		}

		/// <summary>
		/// The hash follows mutable properties. Changing one after the instance is used as a
		/// dictionary key or set entry makes it unfindable there.
		/// </summary>
		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// Unchecked, so the products wrap on overflow. With only SeasonNumber 3 set, the
				// steps give 3, then 1191, 472827 and 187712319.
				hashcode = (hashcode * 397) ^ ((!__isset.seasonNumber) ? 0 : SeasonNumber.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.activeInterval) ? 0 : (ActiveInterval == null ? 0 : ActiveInterval.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.placePrizes) ? 0 : TCollections.GetHashCode(PlacePrizes));
				hashcode = (hashcode * 397) ^ ((!__isset.leaderboard) ? 0 : (Leaderboard == null ? 0 : Leaderboard.GetHashCode()));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("SeasonLeaderboardResponse(");
			bool __first = true;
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
			if (Leaderboard != null && __isset.leaderboard) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Leaderboard: ");
				__sb.Append(Leaderboard);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
