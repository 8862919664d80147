using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class PlayerCars : TBase
	{
		private long _version;
		/// <summary>
		/// Items may be null even when marked set, and Write and ToString then leave it out.
		/// </summary>
		private List<PlayerCar> _items;
		private long _currentCarId;

		public long Version
		{
			get
			{
				return _version;
			}
			set
			{
				__isset.version = true;
				this._version = value;
			}
		}

		public List<PlayerCar> Items
		{
			get
			{
				return _items;
			}
			set
			{
				__isset.items = true;
				this._items = value;
			}
		}

		public long CurrentCarId
		{
			get
			{
				return _currentCarId;
			}
			set
			{
				__isset.currentCarId = true;
				this._currentCarId = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool version;
			public bool items;
			public bool currentCarId;
		}

		public PlayerCars() {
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
						if (field.Type == TType.I64) {
							Version = iprot.ReadI64();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.List) {
							{
								// Each read builds a new list, so a list obtained earlier is left
								// unchanged.
								Items = new List<PlayerCar>();
								TList _list51 = iprot.ReadListBegin();
								// The count comes from the list header. A count of 0 gives an
								// empty list that is still marked set.
								for( int _i51 = 0; _i51 < _list51.Count; ++_i51)
								{
									PlayerCar _elem51;
									_elem51 = new PlayerCar();
									_elem51.Read(iprot);
									Items.Add(_elem51);
								}
								iprot.ReadListEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.I64) {
							CurrentCarId = iprot.ReadI64();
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
			TStruct struc = new TStruct("PlayerCars");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.version) {
				field.Name = "version";
				field.Type = TType.I64;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(Version);
				oprot.WriteFieldEnd();
			}
			// An empty list is still written with count 0. Only a null or unset Items skips the
			// field.
			if (Items != null && __isset.items) {
				field.Name = "items";
				field.Type = TType.List;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				{
					// The count is written before the elements, so Items must not change during
					// Write or the count would no longer match what follows.
					oprot.WriteListBegin(new TList(TType.Struct, Items.Count));
					foreach (PlayerCar _iter52 in Items)
					{
						_iter52.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (__isset.currentCarId) {
				field.Name = "currentCarId";
				field.Type = TType.I64;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(CurrentCarId);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as PlayerCars;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// TCollections.Equals compares the lists element by element, so two distinct lists
			// holding equal cars are equal.
			return ((__isset.version == other.__isset.version) && ((!__isset.version) || (System.Object.Equals(Version, other.Version))))
				&& ((__isset.items == other.__isset.items) && ((!__isset.items) || (TCollections.Equals(Items, other.Items))))
				&& ((__isset.currentCarId == other.__isset.currentCarId) && ((!__isset.currentCarId) || (System.Object.Equals(CurrentCarId, other.CurrentCarId))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.version) ? 0 : Version.GetHashCode());
				// TCollections.GetHashCode keeps the hash consistent with that element-wise
				// comparison.
				hashcode = (hashcode * 397) ^ ((!__isset.items) ? 0 : TCollections.GetHashCode(Items));
				hashcode = (hashcode * 397) ^ ((!__isset.currentCarId) ? 0 : CurrentCarId.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("PlayerCars(");
			bool __first = true;
			if (__isset.version) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Version: ");
				__sb.Append(Version);
			}
			if (Items != null && __isset.items) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Items: ");
				__sb.Append(Items);
			}
			if (__isset.currentCarId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CurrentCarId: ");
				__sb.Append(CurrentCarId);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
