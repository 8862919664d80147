using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class SyncMailResponse : TBase
	{
		/// <summary>
		/// Null and empty differ: a flagged null list is left out of Write, and a flagged empty one
		/// is sent.
		/// </summary>
		private List<Mail> _addedMails;

		public List<Mail> AddedMails
		{
			get
			{
				return _addedMails;
			}
			set
			{
				__isset.addedMails = true;
				this._addedMails = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool addedMails;
		}

		public SyncMailResponse() {
		}

		/// <summary>
		/// Every list field read replaces AddedMails with a new list, so a repeated field drops the
		/// earlier mails. An empty wire list gives an empty, flagged list.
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
						if (field.Type == TType.List) {
							{
								AddedMails = new List<Mail>();
								TList _list155 = iprot.ReadListBegin();
								for( int _i155 = 0; _i155 < _list155.Count; ++_i155)
								{
									Mail _elem155;
									_elem155 = new Mail();
									_elem155.Read(iprot);
									AddedMails.Add(_elem155);
								}
								iprot.ReadListEnd();
							}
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
			TStruct struc = new TStruct("SyncMailResponse");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// The count comes from AddedMails.Count at write time, and each element writes itself
			// as a Mail struct.
			if (AddedMails != null && __isset.addedMails) {
				field.Name = "addedMails";
				field.Type = TType.List;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.Struct, AddedMails.Count));
					foreach (Mail _iter156 in AddedMails)
					{
						_iter156.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as SyncMailResponse;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return ((__isset.addedMails == other.__isset.addedMails) && ((!__isset.addedMails) || (TCollections.Equals(AddedMails, other.AddedMails))));
		}

		/// <summary>
		/// Hashes the list contents through TCollections, or uses 0 when unflagged, to match
		/// Equals.
		/// </summary>
		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.addedMails) ? 0 : TCollections.GetHashCode(AddedMails));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("SyncMailResponse(");
			bool __first = true;
			if (AddedMails != null && __isset.addedMails) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("AddedMails: ");
				__sb.Append(AddedMails);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
