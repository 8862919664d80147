using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class DecalLayer : TBase
	{
		/// <summary>
		/// Eight independent optional fields; any subset may be present, and none is checked
		/// against another.
		/// </summary>
		private int _color;
		private int _decalId;
		/// <summary>
		/// Flipped is a bool, so it uses the Bool wire type while all other fields use I32.
		/// </summary>
		private bool _flipped;
		private int _x;
		private int _y;
		private int _angle;
		private int _scale;
		/// <summary>
		/// Id travels as field 8; the field ids, not the declaration order, tie the wire to these
		/// properties.
		/// </summary>
		private int _id;

		public int Color
		{
			get
			{
				return _color;
			}
			set
			{
				__isset.color = true;
				this._color = value;
			}
		}

		public int DecalId
		{
			get
			{
				return _decalId;
			}
			set
			{
				__isset.decalId = true;
				this._decalId = value;
			}
		}

		public bool Flipped
		{
			get
			{
				return _flipped;
			}
			set
			{
				__isset.flipped = true;
				this._flipped = value;
			}
		}

		public int X
		{
			get
			{
				return _x;
			}
			set
			{
				__isset.x = true;
				this._x = value;
			}
		}

		public int Y
		{
			get
			{
				return _y;
			}
			set
			{
				__isset.y = true;
				this._y = value;
			}
		}

		public int Angle
		{
			get
			{
				return _angle;
			}
			set
			{
				__isset.angle = true;
				this._angle = value;
			}
		}

		public int Scale
		{
			get
			{
				return _scale;
			}
			set
			{
				__isset.scale = true;
				this._scale = value;
			}
		}

		public int Id
		{
			get
			{
				return _id;
			}
			set
			{
				__isset.id = true;
				this._id = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool color;
			public bool decalId;
			public bool flipped;
			public bool x;
			public bool y;
			public bool angle;
			public bool scale;
			public bool id;
		}

		/// <summary>
		/// A new layer has every flag false, so writing it at once sends an empty struct.
		/// </summary>
		public DecalLayer() {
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
				// Fields may arrive in any order; each case matches by id, and a repeated id
				// overwrites the earlier value.
				switch (field.ID)
				{
					case 1:
						if (field.Type == TType.I32) {
							Color = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							DecalId = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						// A Flipped field sent with another type is skipped, so Flipped stays
						// unset rather than converted.
						if (field.Type == TType.Bool) {
							Flipped = iprot.ReadBool();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.I32) {
							X = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == TType.I32) {
							Y = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == TType.I32) {
							Angle = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 7:
						if (field.Type == TType.I32) {
							Scale = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 8:
						if (field.Type == TType.I32) {
							Id = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// Unknown ids are skipped, so extra fields from a sender do not break reading.
					default: 
						TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}

		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("DecalLayer");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// Fields are written in id order 1 to 8, each only when its flag is set.
			if (__isset.color) {
				field.Name = "color";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Color);
				oprot.WriteFieldEnd();
			}
			if (__isset.decalId) {
				field.Name = "decalId";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(DecalId);
				oprot.WriteFieldEnd();
			}
			// Flipped=false is still written when set, so a received false is not confused with
			// absent.
			if (__isset.flipped) {
				field.Name = "flipped";
				field.Type = TType.Bool;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(Flipped);
				oprot.WriteFieldEnd();
			}
			if (__isset.x) {
				field.Name = "x";
				field.Type = TType.I32;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(X);
				oprot.WriteFieldEnd();
			}
			if (__isset.y) {
				field.Name = "y";
				field.Type = TType.I32;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Y);
				oprot.WriteFieldEnd();
			}
			if (__isset.angle) {
				field.Name = "angle";
				field.Type = TType.I32;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Angle);
				oprot.WriteFieldEnd();
			}
			if (__isset.scale) {
				field.Name = "scale";
				field.Type = TType.I32;
				field.ID = 7;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Scale);
				oprot.WriteFieldEnd();
			}
			if (__isset.id) {
				field.Name = "id";
				field.Type = TType.I32;
				field.ID = 8;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Id);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as DecalLayer;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Equal only when both layers have the same present fields with equal values; unset
			// values are ignored.
			return ((__isset.color == other.__isset.color) && ((!__isset.color) || (System.Object.Equals(Color, other.Color))))
				&& ((__isset.decalId == other.__isset.decalId) && ((!__isset.decalId) || (System.Object.Equals(DecalId, other.DecalId))))
				&& ((__isset.flipped == other.__isset.flipped) && ((!__isset.flipped) || (System.Object.Equals(Flipped, other.Flipped))))
				&& ((__isset.x == other.__isset.x) && ((!__isset.x) || (System.Object.Equals(X, other.X))))
				&& ((__isset.y == other.__isset.y) && ((!__isset.y) || (System.Object.Equals(Y, other.Y))))
				&& ((__isset.angle == other.__isset.angle) && ((!__isset.angle) || (System.Object.Equals(Angle, other.Angle))))
				&& ((__isset.scale == other.__isset.scale) && ((!__isset.scale) || (System.Object.Equals(Scale, other.Scale))))
				&& ((__isset.id == other.__isset.id) && ((!__isset.id) || (System.Object.Equals(Id, other.Id))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// Unchecked lets the multiply wrap instead of throwing. With only X=2 and Y=3 set:
				// 2, then 794^3=793, then three *397 steps wrap to -1920984563.
				hashcode = (hashcode * 397) ^ ((!__isset.color) ? 0 : Color.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.decalId) ? 0 : DecalId.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.flipped) ? 0 : Flipped.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.x) ? 0 : X.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.y) ? 0 : Y.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.angle) ? 0 : Angle.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.scale) ? 0 : Scale.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.id) ? 0 : Id.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			// Only present fields appear, comma-separated; X=2 and Y=3 alone give "DecalLayer(X:
			// 2, Y: 3)".
			var __sb = new TStringBuilder("DecalLayer(");
			bool __first = true;
			if (__isset.color) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Color: ");
				__sb.Append(Color);
			}
			if (__isset.decalId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("DecalId: ");
				__sb.Append(DecalId);
			}
			if (__isset.flipped) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Flipped: ");
				__sb.Append(Flipped);
			}
			if (__isset.x) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("X: ");
				__sb.Append(X);
			}
			if (__isset.y) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Y: ");
				__sb.Append(Y);
			}
			if (__isset.angle) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Angle: ");
				__sb.Append(Angle);
			}
			if (__isset.scale) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Scale: ");
				__sb.Append(Scale);
			}
			if (__isset.id) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Id: ");
				__sb.Append(Id);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
