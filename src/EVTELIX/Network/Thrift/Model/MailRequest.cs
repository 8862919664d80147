using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class MailRequest : TBase
	{
		/// <summary>
		/// Every field is optional. __isset records which ones are present, and Read, Write,
		/// Equals, GetHashCode and ToString all consult it. An unset int reads as 0, so only the
		/// flag tells a sent 0 from an absent one.
		/// </summary>
		private int _mailBoxType;
		private int _existingMailsCount;
		private long _lastMailId;
		private List<long> _existingMails;
		private List<long> _deletedMails;

		public int MailBoxType
		{
			get
			{
				return _mailBoxType;
			}
			set
			{
				// Any assignment, even of 0, marks the field present, so Write will send it.
				__isset.mailBoxType = true;
				this._mailBoxType = value;
			}
		}

		public int ExistingMailsCount
		{
			get
			{
				return _existingMailsCount;
			}
			set
			{
				__isset.existingMailsCount = true;
				this._existingMailsCount = value;
			}
		}

		public long LastMailId
		{
			get
			{
				return _lastMailId;
			}
			set
			{
				__isset.lastMailId = true;
				this._lastMailId = value;
			}
		}

		public List<long> ExistingMails
		{
			get
			{
				return _existingMails;
			}
			set
			{
				// Assigning null still raises the flag, but Write and ToString leave out a null
				// list.
				__isset.existingMails = true;
				this._existingMails = value;
			}
		}

		public List<long> DeletedMails
		{
			get
			{
				return _deletedMails;
			}
			set
			{
				__isset.deletedMails = true;
				this._deletedMails = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool mailBoxType;
			public bool existingMailsCount;
			public bool lastMailId;
			public bool existingMails;
			public bool deletedMails;
		}

		public MailRequest() {
		}

		/// <summary>
		/// Fields may arrive in any order, and the loop ends only at the Stop marker. Flags are
		/// raised here and never cleared, so a reused instance keeps fields that the stream omits.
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
							MailBoxType = iprot.ReadI32();
						} else { 
							// A known ID with an unexpected wire type is skipped instead of
							// failing, and the value and flag stay as they were.
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							ExistingMailsCount = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.I64) {
							LastMailId = iprot.ReadI64();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.List) {
							{
								// A fresh list is made for each occurrence, so a repeated field 4
								// replaces the earlier elements instead of appending to them.
								ExistingMails = new List<long>();
								TList _list185 = iprot.ReadListBegin();
								for( int _i185 = 0; _i185 < _list185.Count; ++_i185)
								{
									long _elem185;
									_elem185 = iprot.ReadI64();
									ExistingMails.Add(_elem185);
								}
								iprot.ReadListEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == TType.List) {
							{
								DeletedMails = new List<long>();
								TList _list186 = iprot.ReadListBegin();
								for( int _i186 = 0; _i186 < _list186.Count; ++_i186)
								{
									long _elem186;
									_elem186 = iprot.ReadI64();
									DeletedMails.Add(_elem186);
								}
								iprot.ReadListEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// Unknown IDs are skipped, so messages that carry newer fields still parse.
					default: 
						TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}

		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("MailRequest");
			oprot.WriteStructBegin(struc);
			// One TField is reused. Each block sets Name, Type and ID before WriteFieldBegin.
			TField field = new TField();
			if (__isset.mailBoxType) {
				field.Name = "mailBoxType";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(MailBoxType);
				oprot.WriteFieldEnd();
			}
			if (__isset.existingMailsCount) {
				field.Name = "existingMailsCount";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(ExistingMailsCount);
				oprot.WriteFieldEnd();
			}
			if (__isset.lastMailId) {
				field.Name = "lastMailId";
				field.Type = TType.I64;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(LastMailId);
				oprot.WriteFieldEnd();
			}
			if (ExistingMails != null && __isset.existingMails) {
				field.Name = "existingMails";
				field.Type = TType.List;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				{
					// The element count is written before the elements, so ExistingMails must not
					// change while it is being written.
					oprot.WriteListBegin(new TList(TType.I64, ExistingMails.Count));
					foreach (long _iter187 in ExistingMails)
					{
						oprot.WriteI64(_iter187);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (DeletedMails != null && __isset.deletedMails) {
				field.Name = "deletedMails";
				field.Type = TType.List;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.I64, DeletedMails.Count));
					foreach (long _iter188 in DeletedMails)
					{
						oprot.WriteI64(_iter188);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			// The Stop marker is what ends the reader's field loop.
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as MailRequest;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// A field set on only one side makes the objects unequal. Values count only when both
			// sides set the field, and lists compare element by element through TCollections.
			return ((__isset.mailBoxType == other.__isset.mailBoxType) && ((!__isset.mailBoxType) || (System.Object.Equals(MailBoxType, other.MailBoxType))))
				&& ((__isset.existingMailsCount == other.__isset.existingMailsCount) && ((!__isset.existingMailsCount) || (System.Object.Equals(ExistingMailsCount, other.ExistingMailsCount))))
				&& ((__isset.lastMailId == other.__isset.lastMailId) && ((!__isset.lastMailId) || (System.Object.Equals(LastMailId, other.LastMailId))))
				&& ((__isset.existingMails == other.__isset.existingMails) && ((!__isset.existingMails) || (TCollections.Equals(ExistingMails, other.ExistingMails))))
				&& ((__isset.deletedMails == other.__isset.deletedMails) && ((!__isset.deletedMails) || (TCollections.Equals(DeletedMails, other.DeletedMails))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// Unset fields add 0. Example with only the first two fields set, to 1 and 2:
				// after two steps the value is (1 * 397) ^ 2 = 399. Each later unset field then
				// multiplies by 397 and XORs 0.
				hashcode = (hashcode * 397) ^ ((!__isset.mailBoxType) ? 0 : MailBoxType.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.existingMailsCount) ? 0 : ExistingMailsCount.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.lastMailId) ? 0 : LastMailId.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.existingMails) ? 0 : TCollections.GetHashCode(ExistingMails));
				hashcode = (hashcode * 397) ^ ((!__isset.deletedMails) ? 0 : TCollections.GetHashCode(DeletedMails));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("MailRequest(");
			bool __first = true;
			if (__isset.mailBoxType) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("MailBoxType: ");
				__sb.Append(MailBoxType);
			}
			if (__isset.existingMailsCount) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("ExistingMailsCount: ");
				__sb.Append(ExistingMailsCount);
			}
			if (__isset.lastMailId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("LastMailId: ");
				__sb.Append(LastMailId);
			}
			if (ExistingMails != null && __isset.existingMails) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("ExistingMails: ");
				__sb.Append(ExistingMails);
			}
			if (DeletedMails != null && __isset.deletedMails) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("DeletedMails: ");
				__sb.Append(DeletedMails);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
