using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class PrizeCardOpenResponse : TBase
	{
		/// <summary>
		/// Card-opening result: an inventory item id as i32 field 1 and a Profile struct as field
		/// 2.
		/// </summary>
		private int _inventoryItemId;
		private Profile _profile;

		public int InventoryItemId
		{
			get
			{
				return _inventoryItemId;
			}
			set
			{
				__isset.inventoryItemId = true;
				this._inventoryItemId = value;
			}
		}

		public Profile Profile
		{
			get
			{
				return _profile;
			}
			set
			{
				__isset.profile = true;
				this._profile = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool inventoryItemId;
			public bool profile;
		}

		public PrizeCardOpenResponse() {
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
							InventoryItemId = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						// A new Profile is built each time field 2 arrives, so a repeated field
						// keeps only the last one.
						if (field.Type == TType.Struct) {
							Profile = new Profile();
							Profile.Read(iprot);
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
			TStruct struc = new TStruct("PrizeCardOpenResponse");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// The i32 field is written whenever it is flagged. The struct field below also needs a
			// non-null value, because calling Write on null would throw.
			if (__isset.inventoryItemId) {
				field.Name = "inventoryItemId";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(InventoryItemId);
				oprot.WriteFieldEnd();
			}
			if (Profile != null && __isset.profile) {
				field.Name = "profile";
				field.Type = TType.Struct;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				Profile.Write(oprot);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as PrizeCardOpenResponse;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// A profile assigned as null still counts as set, so it equals only another
			// set-but-null profile.
			return ((__isset.inventoryItemId == other.__isset.inventoryItemId) && ((!__isset.inventoryItemId) || (System.Object.Equals(InventoryItemId, other.InventoryItemId))))
				&& ((__isset.profile == other.__isset.profile) && ((!__isset.profile) || (System.Object.Equals(Profile, other.Profile))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.inventoryItemId) ? 0 : InventoryItemId.GetHashCode());
				// A null profile adds 0, the same as an unset one, but Equals still tells the two
				// apart.
				hashcode = (hashcode * 397) ^ ((!__isset.profile) ? 0 : (Profile == null ? 0 : Profile.GetHashCode()));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("PrizeCardOpenResponse(");
			bool __first = true;
			if (__isset.inventoryItemId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("InventoryItemId: ");
				__sb.Append(InventoryItemId);
			}
			if (Profile != null && __isset.profile) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Profile: ");
				__sb.Append(Profile);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
