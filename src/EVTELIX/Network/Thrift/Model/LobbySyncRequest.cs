using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	/// <summary>The lobby's sync: the versions of what the client holds, so the server sends only what changed.</summary>
	[Serializable]
	public partial class LobbySyncRequest : TBase
	{
		/// <summary>
		/// Null until read or assigned; the versions are only sent when set and non-null.
		/// </summary>
		private EventsVersions _eventsVersions;

		public EventsVersions EventsVersions
		{
			get
			{
				return _eventsVersions;
			}
			set
			{
				// Setting null still raises the flag, but Write then leaves the field out, so the
				// peer sees it as absent.
				__isset.eventsVersions = true;
				this._eventsVersions = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool eventsVersions;
		}

		public LobbySyncRequest() {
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
						if (field.Type == TType.Struct) {
							// A fresh instance is made before reading, so nothing from an earlier
							// value is merged into the new one.
							EventsVersions = new EventsVersions();
							EventsVersions.Read(iprot);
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
			TStruct struc = new TStruct("LobbySyncRequest");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// Both checks are needed: the flag alone would let a null value reach
			// EventsVersions.Write.
			if (EventsVersions != null && __isset.eventsVersions) {
				field.Name = "eventsVersions";
				field.Type = TType.Struct;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				EventsVersions.Write(oprot);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as LobbySyncRequest;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// When both sides are set, two null values count as equal.
			return ((__isset.eventsVersions == other.__isset.eventsVersions) && ((!__isset.eventsVersions) || (System.Object.Equals(EventsVersions, other.EventsVersions))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// Unset and null both hash to 0, in line with Equals treating them alike.
				hashcode = (hashcode * 397) ^ ((!__isset.eventsVersions) ? 0 : (EventsVersions == null ? 0 : EventsVersions.GetHashCode()));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("LobbySyncRequest(");
			bool __first = true;
			if (EventsVersions != null && __isset.eventsVersions) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("EventsVersions: ");
				__sb.Append(EventsVersions);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
