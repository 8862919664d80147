using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class UpdateProfileRequest : TBase
	{
		/// <summary>
		/// Every field is optional. A request carries any subset, and Write sends only the flagged
		/// ones.
		/// </summary>
		private int _clan;
		private string _username;
		private string _email;
		private bool _subscribedToMarketingBullshit;
		private byte[] _passwordHash;
		private byte[] _currentPasswordHash;

		public int Clan
		{
			get
			{
				return _clan;
			}
			set
			{
				__isset.clan = true;
				this._clan = value;
			}
		}

		public string Username
		{
			get
			{
				return _username;
			}
			set
			{
				__isset.username = true;
				this._username = value;
			}
		}

		public string Email
		{
			get
			{
				return _email;
			}
			set
			{
				__isset.email = true;
				this._email = value;
			}
		}

		public bool SubscribedToMarketingBullshit
		{
			get
			{
				return _subscribedToMarketingBullshit;
			}
			set
			{
				__isset.subscribedToMarketingBullshit = true;
				this._subscribedToMarketingBullshit = value;
			}
		}

		/// <summary>
		/// The setter stores the caller's array reference as is, so later changes to that array
		/// show up in Write, Equals and GetHashCode.
		/// </summary>
		public byte[] PasswordHash
		{
			get
			{
				return _passwordHash;
			}
			set
			{
				__isset.passwordHash = true;
				this._passwordHash = value;
			}
		}

		public byte[] CurrentPasswordHash
		{
			get
			{
				return _currentPasswordHash;
			}
			set
			{
				__isset.currentPasswordHash = true;
				this._currentPasswordHash = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool clan;
			public bool username;
			public bool email;
			public bool subscribedToMarketingBullshit;
			public bool passwordHash;
			public bool currentPasswordHash;
		}

		public UpdateProfileRequest() {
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
							Clan = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.String) {
							Username = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.String) {
							Email = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.Bool) {
							SubscribedToMarketingBullshit = iprot.ReadBool();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == TType.String) {
							// Binary fields share the string wire type, hence the TType.String
							// check. ReadBinary keeps the raw bytes without text decoding.
							PasswordHash = iprot.ReadBinary();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == TType.String) {
							CurrentPasswordHash = iprot.ReadBinary();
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
			TStruct struc = new TStruct("UpdateProfileRequest");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// Clan and the bool cannot be null, so the flag alone decides; an assigned false for
			// SubscribedToMarketingBullshit is still written.
			if (__isset.clan) {
				field.Name = "clan";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Clan);
				oprot.WriteFieldEnd();
			}
			// Strings and byte arrays need both a non-null value and the flag. A flagged null is
			// left out of the output.
			if (Username != null && __isset.username) {
				field.Name = "username";
				field.Type = TType.String;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Username);
				oprot.WriteFieldEnd();
			}
			if (Email != null && __isset.email) {
				field.Name = "email";
				field.Type = TType.String;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Email);
				oprot.WriteFieldEnd();
			}
			if (__isset.subscribedToMarketingBullshit) {
				field.Name = "subscribedToMarketingBullshit";
				field.Type = TType.Bool;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(SubscribedToMarketingBullshit);
				oprot.WriteFieldEnd();
			}
			if (PasswordHash != null && __isset.passwordHash) {
				field.Name = "passwordHash";
				// Written as TType.String with WriteBinary, matching the type that Read expects
				// for ID 5.
				field.Type = TType.String;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteBinary(PasswordHash);
				oprot.WriteFieldEnd();
			}
			if (CurrentPasswordHash != null && __isset.currentPasswordHash) {
				field.Name = "currentPasswordHash";
				field.Type = TType.String;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				oprot.WriteBinary(CurrentPasswordHash);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as UpdateProfileRequest;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Byte arrays go through TCollections.Equals, so two separate arrays with the same
			// bytes compare equal. The other fields use plain value equality.
			return ((__isset.clan == other.__isset.clan) && ((!__isset.clan) || (System.Object.Equals(Clan, other.Clan))))
				&& ((__isset.username == other.__isset.username) && ((!__isset.username) || (System.Object.Equals(Username, other.Username))))
				&& ((__isset.email == other.__isset.email) && ((!__isset.email) || (System.Object.Equals(Email, other.Email))))
				&& ((__isset.subscribedToMarketingBullshit == other.__isset.subscribedToMarketingBullshit) && ((!__isset.subscribedToMarketingBullshit) || (System.Object.Equals(SubscribedToMarketingBullshit, other.SubscribedToMarketingBullshit))))
				&& ((__isset.passwordHash == other.__isset.passwordHash) && ((!__isset.passwordHash) || (TCollections.Equals(PasswordHash, other.PasswordHash))))
				&& ((__isset.currentPasswordHash == other.__isset.currentPasswordHash) && ((!__isset.currentPasswordHash) || (TCollections.Equals(CurrentPasswordHash, other.CurrentPasswordHash))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// Six multiply-xor rounds in field order. Example: only Clan 3 set gives 3 * 397^5
				// after all rounds, with the unset fields adding 0 each.
				hashcode = (hashcode * 397) ^ ((!__isset.clan) ? 0 : Clan.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.username) ? 0 : (Username == null ? 0 : Username.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.email) ? 0 : (Email == null ? 0 : Email.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.subscribedToMarketingBullshit) ? 0 : SubscribedToMarketingBullshit.GetHashCode());
				// Content-based hash for the arrays, to stay consistent with the content-based
				// Equals above.
				hashcode = (hashcode * 397) ^ ((!__isset.passwordHash) ? 0 : TCollections.GetHashCode(PasswordHash));
				hashcode = (hashcode * 397) ^ ((!__isset.currentPasswordHash) ? 0 : TCollections.GetHashCode(CurrentPasswordHash));
			}
			return hashcode;
		}

		/// <summary>
		/// Clan and the bool print whenever flagged; strings and arrays print only when also
		/// non-null.
		/// </summary>
		public override string ToString() {
			var __sb = new TStringBuilder("UpdateProfileRequest(");
			bool __first = true;
			if (__isset.clan) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Clan: ");
				__sb.Append(Clan);
			}
			if (Username != null && __isset.username) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Username: ");
				__sb.Append(Username);
			}
			if (Email != null && __isset.email) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Email: ");
				__sb.Append(Email);
			}
			if (__isset.subscribedToMarketingBullshit) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("SubscribedToMarketingBullshit: ");
				__sb.Append(SubscribedToMarketingBullshit);
			}
			if (PasswordHash != null && __isset.passwordHash) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PasswordHash: ");
				__sb.Append(PasswordHash);
			}
			if (CurrentPasswordHash != null && __isset.currentPasswordHash) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CurrentPasswordHash: ");
				__sb.Append(CurrentPasswordHash);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
