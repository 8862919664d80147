using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class DriftRealtimeRaceEndRequest : TBase
	{
		/// <summary>
		/// Fields 1 to 4 are read and written by ID. Unknown IDs are skipped on read.
		/// </summary>
		private bool _connectionLost;
		private DriftRaceDetails _raceDetails;
		private string _token;
		private bool _tunnelled;

		public bool ConnectionLost
		{
			get
			{
				return _connectionLost;
			}
			set
			{
				// Assigning false still marks the field as set, so false is sent explicitly rather
				// than omitted.
				__isset.connectionLost = true;
				this._connectionLost = value;
			}
		}

		public DriftRaceDetails RaceDetails
		{
			get
			{
				return _raceDetails;
			}
			set
			{
				__isset.raceDetails = true;
				this._raceDetails = value;
			}
		}

		public string Token
		{
			get
			{
				return _token;
			}
			set
			{
				// A null Token marks the field as set but is not written. Equals then treats it as
				// different from an unset Token.
				__isset.token = true;
				this._token = value;
			}
		}

		public bool Tunnelled
		{
			get
			{
				return _tunnelled;
			}
			set
			{
				__isset.tunnelled = true;
				this._tunnelled = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool connectionLost;
			public bool raceDetails;
			public bool token;
			public bool tunnelled;
		}

		public DriftRealtimeRaceEndRequest() {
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
						// A field 1 of the wrong type is skipped, leaving ConnectionLost unset
						// rather than failing the whole read.
						if (field.Type == TType.Bool) {
							ConnectionLost = iprot.ReadBool();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.Struct) {
							// RaceDetails is replaced by a new instance and filled by its own
							// Read.
							RaceDetails = new DriftRaceDetails();
							RaceDetails.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.String) {
							Token = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.Bool) {
							Tunnelled = iprot.ReadBool();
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
			TStruct struc = new TStruct("DriftRealtimeRaceEndRequest");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// The bool fields depend only on the flag. The reference fields additionally need a
			// non-null value.
			if (__isset.connectionLost) {
				field.Name = "connectionLost";
				field.Type = TType.Bool;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(ConnectionLost);
				oprot.WriteFieldEnd();
			}
			if (RaceDetails != null && __isset.raceDetails) {
				field.Name = "raceDetails";
				field.Type = TType.Struct;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				RaceDetails.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (Token != null && __isset.token) {
				field.Name = "token";
				field.Type = TType.String;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Token);
				oprot.WriteFieldEnd();
			}
			if (__isset.tunnelled) {
				field.Name = "tunnelled";
				field.Type = TType.Bool;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(Tunnelled);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as DriftRealtimeRaceEndRequest;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Token comparison uses string equality, so differing case makes two requests unequal.
			return ((__isset.connectionLost == other.__isset.connectionLost) && ((!__isset.connectionLost) || (System.Object.Equals(ConnectionLost, other.ConnectionLost))))
				&& ((__isset.raceDetails == other.__isset.raceDetails) && ((!__isset.raceDetails) || (System.Object.Equals(RaceDetails, other.RaceDetails))))
				&& ((__isset.token == other.__isset.token) && ((!__isset.token) || (System.Object.Equals(Token, other.Token))))
				&& ((__isset.tunnelled == other.__isset.tunnelled) && ((!__isset.tunnelled) || (System.Object.Equals(Tunnelled, other.Tunnelled))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.connectionLost) ? 0 : ConnectionLost.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.raceDetails) ? 0 : (RaceDetails == null ? 0 : RaceDetails.GetHashCode()));
				// A null Token that is marked set contributes 0, the same as an unset one, even
				// though Equals separates the two.
				hashcode = (hashcode * 397) ^ ((!__isset.token) ? 0 : (Token == null ? 0 : Token.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.tunnelled) ? 0 : Tunnelled.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("DriftRealtimeRaceEndRequest(");
			bool __first = true;
			if (__isset.connectionLost) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("ConnectionLost: ");
				__sb.Append(ConnectionLost);
			}
			if (RaceDetails != null && __isset.raceDetails) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("RaceDetails: ");
				__sb.Append(RaceDetails);
			}
			if (Token != null && __isset.token) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Token: ");
				// The token is appended in full to the text form.
				__sb.Append(Token);
			}
			if (__isset.tunnelled) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Tunnelled: ");
				__sb.Append(Tunnelled);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
