using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class ClaimGiftRequest : TBase
	{
		private GiftType _giftType;
		private int _profileVersion;

		public GiftType GiftType
		{
			get
			{
				return _giftType;
			}
			set
			{
				__isset.giftType = true;
				this._giftType = value;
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

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool giftType;
			public bool profileVersion;
		}

		public ClaimGiftRequest() {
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
							// The cast keeps any int, including values with no named GiftType
							// member; nothing checks the range here.
							GiftType = (GiftType)iprot.ReadI32();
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
			TStruct struc = new TStruct("ClaimGiftRequest");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// Each field goes out only when set; the reader then leaves an absent field unset
			// instead of treating it as zero.
			if (__isset.giftType) {
				field.Name = "giftType";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				// Written as the underlying int, mirroring the cast in Read.
				oprot.WriteI32((int)GiftType);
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
			var other = that as ClaimGiftRequest;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return ((__isset.giftType == other.__isset.giftType) && ((!__isset.giftType) || (System.Object.Equals(GiftType, other.GiftType))))
				&& ((__isset.profileVersion == other.__isset.profileVersion) && ((!__isset.profileVersion) || (System.Object.Equals(ProfileVersion, other.ProfileVersion))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// The order of these two lines matters: swapping them changes the hash. An unset
				// field adds 0, the same as a set field whose value hashes to 0.
				hashcode = (hashcode * 397) ^ ((!__isset.giftType) ? 0 : GiftType.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.profileVersion) ? 0 : ProfileVersion.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("ClaimGiftRequest(");
			bool __first = true;
			if (__isset.giftType) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("GiftType: ");
				__sb.Append(GiftType);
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
