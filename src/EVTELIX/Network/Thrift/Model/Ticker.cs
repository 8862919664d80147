using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class Ticker : TBase
	{
		private string _key;
		private int _timeCreated;
		private TickerType _type;
		private List<TickerParameter> _parameters;

		/// <summary>
		/// Assigning null still marks Key as set. Write then omits Key, but Equals treats it as
		/// set.
		/// </summary>
		public string Key
		{
			get
			{
				return _key;
			}
			set
			{
				__isset.key = true;
				this._key = value;
			}
		}

		public int TimeCreated
		{
			get
			{
				return _timeCreated;
			}
			set
			{
				__isset.timeCreated = true;
				this._timeCreated = value;
			}
		}

		public TickerType Type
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

		public List<TickerParameter> Parameters
		{
			get
			{
				return _parameters;
			}
			set
			{
				__isset.parameters = true;
				this._parameters = value;
			}
		}

		/// <summary>Parameter at the given position of Parameters.</summary>
		public TickerParameter this[int index] { get { return Parameters[index]; } }
		/// <summary>
		/// This works like the indexer. Parameters must be set, and an index outside 0 to Count - 1
		/// throws.
		/// </summary>
		public TickerParameter GetTickerParameter(int index) { return Parameters[index]; }

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool key;
			public bool timeCreated;
			public bool type;
			public bool parameters;
		}

		public Ticker() {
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
						if (field.Type == TType.String) {
							Key = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							TimeCreated = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.I32) {
							// The cast is unchecked, so a number with no TickerType member is kept
							// as it is.
							Type = (TickerType)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.List) {
							{
								// A new list replaces any earlier Parameters before elements are
								// added.
								Parameters = new List<TickerParameter>();
								TList _list165 = iprot.ReadListBegin();
								for( int _i165 = 0; _i165 < _list165.Count; ++_i165)
								{
									TickerParameter _elem165;
									_elem165 = new TickerParameter();
									_elem165.Read(iprot);
									Parameters.Add(_elem165);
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
			TStruct struc = new TStruct("Ticker");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// An empty string is still written. Only a null or unset Key is left out.
			if (Key != null && __isset.key) {
				field.Name = "key";
				field.Type = TType.String;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Key);
				oprot.WriteFieldEnd();
			}
			// TimeCreated is written whenever it is set, including 0.
			if (__isset.timeCreated) {
				field.Name = "timeCreated";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(TimeCreated);
				oprot.WriteFieldEnd();
			}
			if (__isset.type) {
				field.Name = "type";
				field.Type = TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)Type);
				oprot.WriteFieldEnd();
			}
			if (Parameters != null && __isset.parameters) {
				field.Name = "parameters";
				field.Type = TType.List;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.Struct, Parameters.Count));
					foreach (TickerParameter _iter166 in Parameters)
					{
						_iter166.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as Ticker;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// The flags must match before the values are compared. The Parameters lists are
			// compared through TCollections, not by reference.
			return ((__isset.key == other.__isset.key) && ((!__isset.key) || (System.Object.Equals(Key, other.Key))))
				&& ((__isset.timeCreated == other.__isset.timeCreated) && ((!__isset.timeCreated) || (System.Object.Equals(TimeCreated, other.TimeCreated))))
				&& ((__isset.type == other.__isset.type) && ((!__isset.type) || (System.Object.Equals(Type, other.Type))))
				&& ((__isset.parameters == other.__isset.parameters) && ((!__isset.parameters) || (TCollections.Equals(Parameters, other.Parameters))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// A Key that is set but null hashes to 0, the same as an unset Key. Equals still
				// tells the two apart by their flags.
				hashcode = (hashcode * 397) ^ ((!__isset.key) ? 0 : (Key == null ? 0 : Key.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.timeCreated) ? 0 : TimeCreated.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.type) ? 0 : Type.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.parameters) ? 0 : TCollections.GetHashCode(Parameters));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("Ticker(");
			bool __first = true;
			if (Key != null && __isset.key) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Key: ");
				__sb.Append(Key);
			}
			if (__isset.timeCreated) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TimeCreated: ");
				__sb.Append(TimeCreated);
			}
			if (__isset.type) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Type: ");
				__sb.Append(Type);
			}
			if (Parameters != null && __isset.parameters) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Parameters: ");
				__sb.Append(Parameters);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
