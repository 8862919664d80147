using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class AchievementLevel : TBase
	{
		/// <summary>
		/// Wire ids: 1 Level, 2 Version, 3 UnlockCars, 4 UnlockDecals, 5 PremiumFunds. Zero is
		/// valid for the ints; presence shows only in __isset.
		/// </summary>
		private int _level;
		private int _version;
		/// <summary>
		/// Both unlock fields are sets, so an id can appear at most once in each.
		/// </summary>
		private THashSet<int> _unlockCars;
		private THashSet<int> _unlockDecals;
		private int _premiumFunds;

		public int Level
		{
			get
			{
				return _level;
			}
			set
			{
				__isset.level = true;
				this._level = value;
			}
		}

		public int Version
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

		public THashSet<int> UnlockCars
		{
			get
			{
				return _unlockCars;
			}
			set
			{
				__isset.unlockCars = true;
				this._unlockCars = value;
			}
		}

		public THashSet<int> UnlockDecals
		{
			get
			{
				return _unlockDecals;
			}
			set
			{
				__isset.unlockDecals = true;
				this._unlockDecals = value;
			}
		}

		public int PremiumFunds
		{
			get
			{
				return _premiumFunds;
			}
			set
			{
				__isset.premiumFunds = true;
				this._premiumFunds = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool level;
			public bool version;
			public bool unlockCars;
			public bool unlockDecals;
			public bool premiumFunds;
		}

		public AchievementLevel() {
		}

		/// <summary>
		/// Only fields on the wire are assigned. Reading into a used instance keeps earlier values
		/// for absent fields.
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
						if (field.Type == TType.I32) {
							Level = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							Version = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.Set) {
							{
								// A new set replaces any earlier one. Duplicate ids on the wire
								// collapse, so Count can be below the sent count.
								UnlockCars = new THashSet<int>();
								TSet _set195 = iprot.ReadSetBegin();
								for( int _i195 = 0; _i195 < _set195.Count; ++_i195)
								{
									int _elem195;
									_elem195 = iprot.ReadI32();
									UnlockCars.Add(_elem195);
								}
								iprot.ReadSetEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.Set) {
							{
								// As for UnlockCars, duplicates collapse and a repeated field
								// keeps only the last set.
								UnlockDecals = new THashSet<int>();
								TSet _set196 = iprot.ReadSetBegin();
								for( int _i196 = 0; _i196 < _set196.Count; ++_i196)
								{
									int _elem196;
									_elem196 = iprot.ReadI32();
									UnlockDecals.Add(_elem196);
								}
								iprot.ReadSetEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == TType.I32) {
							PremiumFunds = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// Unknown ids are skipped, so messages with extra fields still read.
					default: 
						TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}

		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("AchievementLevel");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.level) {
				field.Name = "level";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Level);
				oprot.WriteFieldEnd();
			}
			if (__isset.version) {
				field.Name = "version";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Version);
				oprot.WriteFieldEnd();
			}
			// A set that is flagged but null is not written. It reads back as unset, so the copy
			// differs under Equals.
			if (UnlockCars != null && __isset.unlockCars) {
				field.Name = "unlockCars";
				field.Type = TType.Set;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				{
					// Elements go out in the set's enumeration order, which the wire does not
					// preserve as meaningful.
					oprot.WriteSetBegin(new TSet(TType.I32, UnlockCars.Count));
					foreach (int _iter197 in UnlockCars)
					{
						oprot.WriteI32(_iter197);
					}
					oprot.WriteSetEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (UnlockDecals != null && __isset.unlockDecals) {
				field.Name = "unlockDecals";
				field.Type = TType.Set;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteSetBegin(new TSet(TType.I32, UnlockDecals.Count));
					foreach (int _iter198 in UnlockDecals)
					{
						oprot.WriteI32(_iter198);
					}
					oprot.WriteSetEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (__isset.premiumFunds) {
				field.Name = "premiumFunds";
				field.Type = TType.I32;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(PremiumFunds);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as AchievementLevel;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Sets compare by content through TCollections, not by reference.
			return ((__isset.level == other.__isset.level) && ((!__isset.level) || (System.Object.Equals(Level, other.Level))))
				&& ((__isset.version == other.__isset.version) && ((!__isset.version) || (System.Object.Equals(Version, other.Version))))
				&& ((__isset.unlockCars == other.__isset.unlockCars) && ((!__isset.unlockCars) || (TCollections.Equals(UnlockCars, other.UnlockCars))))
				&& ((__isset.unlockDecals == other.__isset.unlockDecals) && ((!__isset.unlockDecals) || (TCollections.Equals(UnlockDecals, other.UnlockDecals))))
				&& ((__isset.premiumFunds == other.__isset.premiumFunds) && ((!__isset.premiumFunds) || (System.Object.Equals(PremiumFunds, other.PremiumFunds))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// Example: with only Level = 1 set, the steps give 1, 397, 157609, 62570773, then
				// wrap to -929206895 under unchecked.
				hashcode = (hashcode * 397) ^ ((!__isset.level) ? 0 : Level.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.version) ? 0 : Version.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.unlockCars) ? 0 : TCollections.GetHashCode(UnlockCars));
				hashcode = (hashcode * 397) ^ ((!__isset.unlockDecals) ? 0 : TCollections.GetHashCode(UnlockDecals));
				hashcode = (hashcode * 397) ^ ((!__isset.premiumFunds) ? 0 : PremiumFunds.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("AchievementLevel(");
			bool __first = true;
			if (__isset.level) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Level: ");
				__sb.Append(Level);
			}
			if (__isset.version) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Version: ");
				__sb.Append(Version);
			}
			if (UnlockCars != null && __isset.unlockCars) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("UnlockCars: ");
				__sb.Append(UnlockCars);
			}
			if (UnlockDecals != null && __isset.unlockDecals) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("UnlockDecals: ");
				__sb.Append(UnlockDecals);
			}
			if (__isset.premiumFunds) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PremiumFunds: ");
				__sb.Append(PremiumFunds);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
