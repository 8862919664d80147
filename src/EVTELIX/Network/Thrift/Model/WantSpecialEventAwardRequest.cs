/*
 * Carries a special-event value and a profile version as a Thrift struct, with a presence flag for
 * each field so that only assigned fields go onto the wire. Property setters raise the flags in
 * __isset. Write, Equals, GetHashCode, ToString and the XmlSerializer ShouldSerialize hooks all
 * read those flags, and Read fills the object through the same setters, so decoded fields are
 * flagged too.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public class WantSpecialEventAwardRequest : TBase
	{
		private SpecialAppearance _specialEvent;
		private int _profileVersion;

    [Serializable]
		public struct Isset {
			public bool specialEvent;
			public bool profileVersion;
		}

		public WantSpecialEventAwardRequest()
		{
		}

		public SpecialAppearance SpecialEvent
		{
			get
			{
				return _specialEvent;
			}
			set
			{
				// Assigning any value marks the field present, including the enum's default, and
				// nothing in this class clears the flag again.
				__isset.specialEvent = true;
				this._specialEvent = value;
			}
		}

		public int ProfileVersion
		{
			get
			{
				return _profileVersion;
			}
			set
			{
				__isset.profileVersion = true;
				this._profileVersion = value;
			}
		}


		/// <summary>
		/// Clearing a flag here drops that field from Write, Equals, hashing and ToString, while
		/// the stored value stays in the backing field.
		/// </summary>
		public Isset __isset;
		#region XmlSerializer support

		public bool ShouldSerializeSpecialEvent()
		{
			return __isset.specialEvent;
		}

		public bool ShouldSerializeProfileVersion()
		{
			return __isset.profileVersion;
		}

		#endregion XmlSerializer support

		/// <summary>
		/// Reads fields in any order until the Stop marker. An unknown ID, or a field whose wire
		/// type is not I32, is skipped rather than failing, so a field missing from the input keeps
		/// its earlier value and flag.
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
							// The cast does not check that the number is a defined
							// SpecialAppearance member, so an unknown value from the wire is kept
							// as it is.
							SpecialEvent = (SpecialAppearance)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							ProfileVersion = iprot.ReadI32();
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
			TStruct struc = new TStruct("WantSpecialEventAwardRequest");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.specialEvent) {
				field.Name = "specialEvent";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)SpecialEvent);
				oprot.WriteFieldEnd();
			}
			if (__isset.profileVersion) {
				field.Name = "profileVersion";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(ProfileVersion);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as WantSpecialEventAwardRequest;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return ((__isset.specialEvent == other.__isset.specialEvent) && ((!__isset.specialEvent) || (global::System.Object.Equals(SpecialEvent, other.SpecialEvent))))
				&& ((__isset.profileVersion == other.__isset.profileVersion) && ((!__isset.profileVersion) || (global::System.Object.Equals(ProfileVersion, other.ProfileVersion))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.specialEvent) ? (0) : (SpecialEvent.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.profileVersion) ? (0) : (ProfileVersion.GetHashCode()));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("WantSpecialEventAwardRequest(");
			bool __first = true;
			if (__isset.specialEvent) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("SpecialEvent: ");
				__sb.Append(SpecialEvent);
			}
			if (__isset.profileVersion) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("ProfileVersion: ");
				__sb.Append(ProfileVersion);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}

}
