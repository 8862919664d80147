using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class CustomizationColor : TBase
	{
		/// <summary>
		/// One raw i32; this type checks no range, so any int, negative included, is kept as is.
		/// </summary>
		private int _color;

		public int Color
		{
			get
			{
				return _color;
			}
			set
			{
				// Setting the color, even to 0, marks it present so Write sends it.
				__isset.color = true;
				this._color = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool color;
		}

		public CustomizationColor() {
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
							Color = iprot.ReadI32();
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
			TStruct struc = new TStruct("CustomizationColor");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// An unset color writes an empty struct, which reads back with the flag still false.
			if (__isset.color) {
				field.Name = "color";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Color);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as CustomizationColor;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// An unset color never equals a set one, even when the stored value is 0 in both.
			return ((__isset.color == other.__isset.color) && ((!__isset.color) || (System.Object.Equals(Color, other.Color))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// A set color c hashes to c, because 0*397 ^ c = c. An unset color also hashes to
				// 0, which Equals still tells apart from a set 0.
				hashcode = (hashcode * 397) ^ ((!__isset.color) ? 0 : Color.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("CustomizationColor(");
			bool __first = true;
			if (__isset.color) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Color: ");
				__sb.Append(Color);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
