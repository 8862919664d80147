using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class VipConfig : TBase
	{
		/// <summary>
		/// Levels keep the order they arrive in; nothing here sorts them by points.
		/// </summary>
		private List<VipLevel> _levels;
		private VipStatusPurchase _vipStatusPurchase;

		public List<VipLevel> Levels
		{
			get
			{
				return _levels;
			}
			set
			{
				__isset.levels = true;
				this._levels = value;
			}
		}

		public VipStatusPurchase VipStatusPurchase
		{
			get
			{
				return _vipStatusPurchase;
			}
			set
			{
				__isset.vipStatusPurchase = true;
				this._vipStatusPurchase = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool levels;
			public bool vipStatusPurchase;
		}

		public VipConfig() {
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
						if (field.Type == TType.List) {
							{
								// Replaces any earlier list. Each element is read as a full
								// VipLevel with its own nested lists.
								Levels = new List<VipLevel>();
								TList _list175 = iprot.ReadListBegin();
								for( int _i175 = 0; _i175 < _list175.Count; ++_i175)
								{
									VipLevel _elem175;
									// A new VipLevel per element, so elements never share state.
									_elem175 = new VipLevel();
									_elem175.Read(iprot);
									Levels.Add(_elem175);
								}
								iprot.ReadListEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.Struct) {
							// A repeated purchase field replaces the earlier object.
							VipStatusPurchase = new VipStatusPurchase();
							VipStatusPurchase.Read(iprot);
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
			TStruct struc = new TStruct("VipConfig");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// An empty Levels list is still written; only a null or unset list is left out.
			if (Levels != null && __isset.levels) {
				field.Name = "levels";
				field.Type = TType.List;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				{
					// Levels must not hold null elements, because each one is written by calling
					// its Write.
					oprot.WriteListBegin(new TList(TType.Struct, Levels.Count));
					foreach (VipLevel _iter176 in Levels)
					{
						_iter176.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (VipStatusPurchase != null && __isset.vipStatusPurchase) {
				field.Name = "vipStatusPurchase";
				field.Type = TType.Struct;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				VipStatusPurchase.Write(oprot);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as VipConfig;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Levels compare element by element in order, so the same levels in a different order
			// are unequal.
			return ((__isset.levels == other.__isset.levels) && ((!__isset.levels) || (TCollections.Equals(Levels, other.Levels))))
				&& ((__isset.vipStatusPurchase == other.__isset.vipStatusPurchase) && ((!__isset.vipStatusPurchase) || (System.Object.Equals(VipStatusPurchase, other.VipStatusPurchase))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// An unset field adds 0 to the hash.
				hashcode = (hashcode * 397) ^ ((!__isset.levels) ? 0 : TCollections.GetHashCode(Levels));
				hashcode = (hashcode * 397) ^ ((!__isset.vipStatusPurchase) ? 0 : (VipStatusPurchase == null ? 0 : VipStatusPurchase.GetHashCode()));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("VipConfig(");
			bool __first = true;
			if (Levels != null && __isset.levels) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Levels: ");
				__sb.Append(Levels);
			}
			if (VipStatusPurchase != null && __isset.vipStatusPurchase) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("VipStatusPurchase: ");
				__sb.Append(VipStatusPurchase);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
