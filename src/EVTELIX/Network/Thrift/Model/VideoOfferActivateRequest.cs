using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	/// <summary>The video ad of the offer was watched: the server grants it (for a repair, on the car).</summary>
	[Serializable]
	public partial class VideoOfferActivateRequest : TBase
	{
		/// <summary>
		/// Type and PlayerCarId are flagged independently, so a request may carry either one alone.
		/// </summary>
		private VideoOfferType _type;
		private long _playerCarId;

		public VideoOfferType Type
		{
			get
			{
				return _type;
			}
			set
			{
				__isset.type = true;
				this._type = value;
			}
		}

		public long PlayerCarId
		{
			get
			{
				return _playerCarId;
			}
			set
			{
				__isset.playerCarId = true;
				this._playerCarId = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool type;
			public bool playerCarId;
		}

		public VideoOfferActivateRequest() {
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
							// The cast accepts any int, including values with no named
							// VideoOfferType member.
							Type = (VideoOfferType)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I64) {
							// Only I64 is read. An ID sent as I32 is skipped, and its flag stays
							// unset.
							PlayerCarId = iprot.ReadI64();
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
			TStruct struc = new TStruct("VideoOfferActivateRequest");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// The enum is sent as its int value, so the VideoOfferType numbering is part of the
			// wire format.
			if (__isset.type) {
				field.Name = "type";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)Type);
				oprot.WriteFieldEnd();
			}
			// An unset PlayerCarId is left out, not sent as 0.
			if (__isset.playerCarId) {
				field.Name = "playerCarId";
				field.Type = TType.I64;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(PlayerCarId);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as VideoOfferActivateRequest;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return ((__isset.type == other.__isset.type) && ((!__isset.type) || (System.Object.Equals(Type, other.Type))))
				&& ((__isset.playerCarId == other.__isset.playerCarId) && ((!__isset.playerCarId) || (System.Object.Equals(PlayerCarId, other.PlayerCarId))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.type) ? 0 : Type.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.playerCarId) ? 0 : PlayerCarId.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("VideoOfferActivateRequest(");
			bool __first = true;
			if (__isset.type) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Type: ");
				__sb.Append(Type);
			}
			if (__isset.playerCarId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PlayerCarId: ");
				__sb.Append(PlayerCarId);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
