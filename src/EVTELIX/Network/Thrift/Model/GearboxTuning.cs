using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class GearboxTuning : TBase
	{
		/// <summary>
		/// Each setter also raises its flag in __isset. Write, Equals, GetHashCode and ToString go
		/// by those flags, so a field assigned 0 counts as present, while one never assigned is
		/// left out.
		/// </summary>
		private int _finalDrive;
		private int _overRevLimiter;
		private List<int> _gears;

		public int FinalDrive
		{
			get
			{
				return _finalDrive;
			}
			set
			{
				__isset.finalDrive = true;
				this._finalDrive = value;
			}
		}

		public int OverRevLimiter
		{
			get
			{
				return _overRevLimiter;
			}
			set
			{
				__isset.overRevLimiter = true;
				this._overRevLimiter = value;
			}
		}

		public List<int> Gears
		{
			get
			{
				return _gears;
			}
			set
			{
				__isset.gears = true;
				this._gears = value;
			}
		}

		/// <summary>
		/// Nothing here clears a flag once it is raised. Assigning null to Gears still marks it as
		/// set.
		/// </summary>
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool finalDrive;
			public bool overRevLimiter;
			public bool gears;
		}

		public GearboxTuning() {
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
							FinalDrive = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							OverRevLimiter = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.List) {
							{
								// Every occurrence of field 3 builds a fresh list, so a repeated
								// field replaces the earlier elements instead of adding to them.
								Gears = new List<int>();
								TList _list23 = iprot.ReadListBegin();
								for( int _i23 = 0; _i23 < _list23.Count; ++_i23)
								{
									int _elem23;
									_elem23 = iprot.ReadI32();
									Gears.Add(_elem23);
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
			TStruct struc = new TStruct("GearboxTuning");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.finalDrive) {
				field.Name = "finalDrive";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(FinalDrive);
				oprot.WriteFieldEnd();
			}
			if (__isset.overRevLimiter) {
				field.Name = "overRevLimiter";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(OverRevLimiter);
				oprot.WriteFieldEnd();
			}
			// Both checks are needed. A Gears set to null is flagged but not written, so a reader
			// sees it as absent.
			if (Gears != null && __isset.gears) {
				field.Name = "gears";
				field.Type = TType.List;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.I32, Gears.Count));
					foreach (int _iter24 in Gears)
					{
						oprot.WriteI32(_iter24);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			// The Stop marker ends the reader's field loop. Without it, Read would carry on into
			// whatever data follows.
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as GearboxTuning;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return ((__isset.finalDrive == other.__isset.finalDrive) && ((!__isset.finalDrive) || (System.Object.Equals(FinalDrive, other.FinalDrive))))
				&& ((__isset.overRevLimiter == other.__isset.overRevLimiter) && ((!__isset.overRevLimiter) || (System.Object.Equals(OverRevLimiter, other.OverRevLimiter))))
				&& ((__isset.gears == other.__isset.gears) && ((!__isset.gears) || (TCollections.Equals(Gears, other.Gears))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// With only FinalDrive = 3 set, the hash goes 3, then 3 * 397 = 1191, then 1191 *
				// 397 = 472827. Unchecked keeps overflow wrapping even in a checked build.
				hashcode = (hashcode * 397) ^ ((!__isset.finalDrive) ? 0 : FinalDrive.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.overRevLimiter) ? 0 : OverRevLimiter.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.gears) ? 0 : TCollections.GetHashCode(Gears));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("GearboxTuning(");
			bool __first = true;
			if (__isset.finalDrive) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("FinalDrive: ");
				__sb.Append(FinalDrive);
			}
			if (__isset.overRevLimiter) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("OverRevLimiter: ");
				__sb.Append(OverRevLimiter);
			}
			if (Gears != null && __isset.gears) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Gears: ");
				__sb.Append(Gears);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
