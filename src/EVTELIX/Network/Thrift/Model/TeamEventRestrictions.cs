using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class TeamEventRestrictions : TBase
	{
		/// <summary>
		/// Each field is optional and tracked in __isset. The two collections are only written when
		/// they are both flagged and non-null.
		/// </summary>
		private int _carModel;
		private THashSet<CarClassTier> _carClassTiers;
		private List<CarClassTierKey> _carClassTierKeys;

		public int CarModel
		{
			get
			{
				return _carModel;
			}
			set
			{
				__isset.carModel = true;
				this._carModel = value;
			}
		}

		public THashSet<CarClassTier> CarClassTiers
		{
			get
			{
				return _carClassTiers;
			}
			set
			{
				__isset.carClassTiers = true;
				this._carClassTiers = value;
			}
		}

		public List<CarClassTierKey> CarClassTierKeys
		{
			get
			{
				return _carClassTierKeys;
			}
			set
			{
				__isset.carClassTierKeys = true;
				this._carClassTierKeys = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool carModel;
			public bool carClassTiers;
			public bool carClassTierKeys;
		}

		public TeamEventRestrictions() {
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
							CarModel = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.Set) {
							{
								// Each read builds a fresh set that replaces any earlier one
								// instead of merging into it.
								CarClassTiers = new THashSet<CarClassTier>();
								TSet _set159 = iprot.ReadSetBegin();
								// The loop runs as many times as the count declared on the wire. A
								// zero or negative count leaves an empty set, not null.
								for( int _i159 = 0; _i159 < _set159.Count; ++_i159)
								{
									CarClassTier _elem159;
									_elem159 = new CarClassTier();
									_elem159.Read(iprot);
									// Add ignores an element the set already holds, so the set can
									// end up smaller than the declared count.
									CarClassTiers.Add(_elem159);
								}
								iprot.ReadSetEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.List) {
							{
								// This is a list, so order and repeated entries survive a round
								// trip, unlike the set in field 2.
								CarClassTierKeys = new List<CarClassTierKey>();
								TList _list160 = iprot.ReadListBegin();
								for( int _i160 = 0; _i160 < _list160.Count; ++_i160)
								{
									CarClassTierKey _elem160;
									_elem160 = new CarClassTierKey();
									_elem160.Read(iprot);
									CarClassTierKeys.Add(_elem160);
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
			TStruct struc = new TStruct("TeamEventRestrictions");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.carModel) {
				field.Name = "carModel";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(CarModel);
				oprot.WriteFieldEnd();
			}
			if (CarClassTiers != null && __isset.carClassTiers) {
				field.Name = "carClassTiers";
				field.Type = TType.Set;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				{
					// The count is written before the elements. A null element makes its Write
					// call fail after the header is out, leaving the struct partly written.
					oprot.WriteSetBegin(new TSet(TType.Struct, CarClassTiers.Count));
					foreach (CarClassTier _iter161 in CarClassTiers)
					{
						_iter161.Write(oprot);
					}
					oprot.WriteSetEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (CarClassTierKeys != null && __isset.carClassTierKeys) {
				field.Name = "carClassTierKeys";
				field.Type = TType.List;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.Struct, CarClassTierKeys.Count));
					foreach (CarClassTierKey _iter162 in CarClassTierKeys)
					{
						_iter162.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as TeamEventRestrictions;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Collections are compared by content through TCollections, not by reference.
			return ((__isset.carModel == other.__isset.carModel) && ((!__isset.carModel) || (System.Object.Equals(CarModel, other.CarModel))))
				&& ((__isset.carClassTiers == other.__isset.carClassTiers) && ((!__isset.carClassTiers) || (TCollections.Equals(CarClassTiers, other.CarClassTiers))))
				&& ((__isset.carClassTierKeys == other.__isset.carClassTierKeys) && ((!__isset.carClassTierKeys) || (TCollections.Equals(CarClassTierKeys, other.CarClassTierKeys))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.carModel) ? 0 : CarModel.GetHashCode());
				// Unset collections add 0. Set ones hash by content, so changing a collection
				// while it sits in a hashed container loses it.
				hashcode = (hashcode * 397) ^ ((!__isset.carClassTiers) ? 0 : TCollections.GetHashCode(CarClassTiers));
				hashcode = (hashcode * 397) ^ ((!__isset.carClassTierKeys) ? 0 : TCollections.GetHashCode(CarClassTierKeys));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("TeamEventRestrictions(");
			bool __first = true;
			if (__isset.carModel) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CarModel: ");
				__sb.Append(CarModel);
			}
			if (CarClassTiers != null && __isset.carClassTiers) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CarClassTiers: ");
				__sb.Append(CarClassTiers);
			}
			if (CarClassTierKeys != null && __isset.carClassTierKeys) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CarClassTierKeys: ");
				__sb.Append(CarClassTierKeys);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
