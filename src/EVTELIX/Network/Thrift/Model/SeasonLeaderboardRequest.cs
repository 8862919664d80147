using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	/// <summary>Asks for the standings of the season with this id.</summary>
	[Serializable]
	public partial class SeasonLeaderboardRequest : TBase
	{
		/// <summary>
		/// SeasonId is field id 1 on the wire. The peer matches on that id and not on the name, so
		/// the id must stay as it is even if the property is renamed.
		/// </summary>
		private int _seasonId;

		public int SeasonId
		{
			get
			{
				return _seasonId;
			}
			set
			{
				// Any assignment marks the field set, including 0. Only a request whose SeasonId
				// was never assigned goes out with no season id at all.
				__isset.seasonId = true;
				this._seasonId = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool seasonId;
		}

		public SeasonLeaderboardRequest() {
		}

		public void Read (TProtocol iprot)
		{
			TField field;
			iprot.ReadStructBegin();
			while (true)
			{
				field = iprot.ReadFieldBegin();
				// A Stop field marks the end of the struct's fields and is the only way out of
				// this loop.
				if (field.Type == TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					case 1:
						if (field.Type == TType.I32) {
							SeasonId = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// Unknown ids are skipped, so a peer that sends extra fields does not break
					// this reader.
					default: 
						TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}

		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("SeasonLeaderboardRequest");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.seasonId) {
				field.Name = "seasonId";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(SeasonId);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as SeasonLeaderboardRequest;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return ((__isset.seasonId == other.__isset.seasonId) && ((!__isset.seasonId) || (System.Object.Equals(SeasonId, other.SeasonId))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// With SeasonId 5 set, the hash is (0 * 397) ^ 5 = 5. With it unset, the hash is
				// 0.
				hashcode = (hashcode * 397) ^ ((!__isset.seasonId) ? 0 : SeasonId.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("SeasonLeaderboardRequest(");
			bool __first = true;
			if (__isset.seasonId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("SeasonId: ");
				__sb.Append(SeasonId);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
