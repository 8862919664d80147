using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class LikePlayerCarResponse : TBase
	{
		/// <summary>
		/// Zero is a valid like count, so only __isset.likes tells a sent zero from a missing
		/// field.
		/// </summary>
		private int _likes;

		public int Likes
		{
			get
			{
				return _likes;
			}
			set
			{
				// Assigning through the property is what makes Write send the field; setting
				// _likes directly leaves it unsent.
				__isset.likes = true;
				this._likes = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool likes;
		}

		public LikePlayerCarResponse() {
		}

		public void Read (TProtocol iprot)
		{
			TField field;
			iprot.ReadStructBegin();
			while (true)
			{
				field = iprot.ReadFieldBegin();
				// Stop marks the end of this struct's fields, so the loop never runs past it.
				if (field.Type == TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					case 1:
						// A field with id 1 but another wire type is skipped rather than failing
						// the whole read.
						if (field.Type == TType.I32) {
							Likes = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// Ids this class does not know are skipped, so a peer may add fields without
					// breaking this reader.
					default: 
						TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}

		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("LikePlayerCarResponse");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.likes) {
				field.Name = "likes";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Likes);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as LikePlayerCarResponse;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Two unset instances are equal whatever _likes holds, matching GetHashCode, which
			// gives 0 for an unset field.
			return ((__isset.likes == other.__isset.likes) && ((!__isset.likes) || (System.Object.Equals(Likes, other.Likes))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.likes) ? 0 : Likes.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("LikePlayerCarResponse(");
			bool __first = true;
			if (__isset.likes) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Likes: ");
				__sb.Append(Likes);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
