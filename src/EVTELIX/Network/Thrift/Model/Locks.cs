using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class Locks : TBase
	{
		/// <summary>
		/// Null until read or assigned; IsUnlocked treats a null set as nothing unlocked.
		/// </summary>
		private THashSet<UnlockableContent> _unlockedContent;
		/// <summary>
		/// Holds the class levels whose license the profile owns; the car overload of IsUnlocked
		/// looks up a car's level in network_commonConstants.CAR_CLASS_LEVELS by tier, then class.
		/// </summary>
		private THashSet<CarClassLevel> _unlockedCarClassLevels;

		public THashSet<UnlockableContent> UnlockedContent
		{
			get
			{
				return _unlockedContent;
			}
			set
			{
				__isset.unlockedContent = true;
				this._unlockedContent = value;
			}
		}

		public THashSet<CarClassLevel> UnlockedCarClassLevels
		{
			get
			{
				return _unlockedCarClassLevels;
			}
			set
			{
				__isset.unlockedCarClassLevels = true;
				this._unlockedCarClassLevels = value;
			}
		}

		/// <summary>Whether the profile has this content unlocked.</summary>
		public bool IsUnlocked(UnlockableContent content) { return UnlockedContent != null && UnlockedContent.Contains(content); }
		/// <summary>Whether the profile holds the license of the car's class level (its class and tier).</summary>
		public bool IsUnlocked(EVTELIX.Cars.Car car) { return UnlockedCarClassLevels != null && UnlockedCarClassLevels.Contains(network_commonConstants.CAR_CLASS_LEVELS[car.Tier][car.Class]); }
		/// <summary>Whether the crew member of this speciality may work: the promoter once unlocked, the others always.</summary>
		public bool IsCrewMemberUnlocked(CrewSpeciality speciality) { return speciality != CrewSpeciality.PROMOTER || IsUnlocked(UnlockableContent.CREW_PROMOTER); }
		/// <summary>
		/// member must not be null, since its Speciality is read right away.
		/// </summary>
		public bool IsCrewMemberUnlocked(CrewMember member) { return IsCrewMemberUnlocked(member.Speciality); }
		/// <summary>Whether upgrades of this category may be installed: engine upgrades once unlocked, the others always.</summary>
		public bool IsUnlockedUpgrade(UpgradeCategory category) { return category != UpgradeCategory.ENGINE || IsUnlocked(UnlockableContent.UPGRADE_ENGINE); }

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool unlockedContent;
			public bool unlockedCarClassLevels;
		}

		public Locks() {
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
						if (field.Type == TType.Set) {
							{
								// A new set replaces any earlier one, so reading the field again
								// does not merge old and new entries.
								UnlockedContent = new THashSet<UnlockableContent>();
								TSet _set29 = iprot.ReadSetBegin();
								for( int _i29 = 0; _i29 < _set29.Count; ++_i29)
								{
									UnlockableContent _elem29;
									// Each element travels as an i32 and is cast without a range
									// check, so numbers with no named value are kept as they are.
									_elem29 = (UnlockableContent)iprot.ReadI32();
									// Repeated values on the wire collapse into one entry, since
									// this is a set.
									UnlockedContent.Add(_elem29);
								}
								iprot.ReadSetEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.Set) {
							{
								// Same as field 1: a fresh set, then one i32 per element cast to
								// CarClassLevel.
								UnlockedCarClassLevels = new THashSet<CarClassLevel>();
								TSet _set30 = iprot.ReadSetBegin();
								for( int _i30 = 0; _i30 < _set30.Count; ++_i30)
								{
									CarClassLevel _elem30;
									_elem30 = (CarClassLevel)iprot.ReadI32();
									UnlockedCarClassLevels.Add(_elem30);
								}
								iprot.ReadSetEnd();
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
			TStruct struc = new TStruct("Locks");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// An empty set is still written with a count of 0; only a null set is left out.
			if (UnlockedContent != null && __isset.unlockedContent) {
				field.Name = "unlockedContent";
				field.Type = TType.Set;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				{
					// The count goes out before the elements, so the set must not change until the
					// loop ends, or the header and the elements disagree.
					oprot.WriteSetBegin(new TSet(TType.I32, UnlockedContent.Count));
					foreach (UnlockableContent _iter31 in UnlockedContent)
					{
						// Enums go on the wire as their int value, the same form Read casts back.
						oprot.WriteI32((int)_iter31);
					}
					oprot.WriteSetEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (UnlockedCarClassLevels != null && __isset.unlockedCarClassLevels) {
				field.Name = "unlockedCarClassLevels";
				field.Type = TType.Set;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteSetBegin(new TSet(TType.I32, UnlockedCarClassLevels.Count));
					foreach (CarClassLevel _iter32 in UnlockedCarClassLevels)
					{
						oprot.WriteI32((int)_iter32);
					}
					oprot.WriteSetEnd();
				}
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as Locks;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// TCollections.Equals compares the members of the two sets, not the references.
			return ((__isset.unlockedContent == other.__isset.unlockedContent) && ((!__isset.unlockedContent) || (TCollections.Equals(UnlockedContent, other.UnlockedContent))))
				&& ((__isset.unlockedCarClassLevels == other.__isset.unlockedCarClassLevels) && ((!__isset.unlockedCarClassLevels) || (TCollections.Equals(UnlockedCarClassLevels, other.UnlockedCarClassLevels))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// The set's hash comes from its members, so two sets with the same content hash
				// alike, as Equals requires.
				hashcode = (hashcode * 397) ^ ((!__isset.unlockedContent) ? 0 : TCollections.GetHashCode(UnlockedContent));
				hashcode = (hashcode * 397) ^ ((!__isset.unlockedCarClassLevels) ? 0 : TCollections.GetHashCode(UnlockedCarClassLevels));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("Locks(");
			bool __first = true;
			if (UnlockedContent != null && __isset.unlockedContent) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("UnlockedContent: ");
				__sb.Append(UnlockedContent);
			}
			if (UnlockedCarClassLevels != null && __isset.unlockedCarClassLevels) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("UnlockedCarClassLevels: ");
				__sb.Append(UnlockedCarClassLevels);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
