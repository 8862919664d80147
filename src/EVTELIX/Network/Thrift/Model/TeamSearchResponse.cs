using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class TeamSearchResponse : TBase
	{
		private List<ShortTeam> _teams;

		/// <summary>
		/// Assigning marks the field as set even when the value is null. Write and ToString still
		/// leave a null list out, but Equals counts it as set.
		/// </summary>
		public List<ShortTeam> Teams
		{
			get
			{
				return _teams;
			}
			set
			{
				__isset.teams = true;
				this._teams = value;
			}
		}

		/// <summary>
		/// There is one flag per field, and only the property setters turn it on. While a flag is
		/// false, Write, Equals, GetHashCode and ToString all ignore that field.
		/// </summary>
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool teams;
		}

		public TeamSearchResponse() {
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
						// A field 1 of any other wire type is skipped, and Teams stays unset.
						if (field.Type == TType.List) {
							{
								// A new list replaces any earlier one, so if field 1 arrives twice
								// only the last list is kept.
								Teams = new List<ShortTeam>();
								TList _list229 = iprot.ReadListBegin();
								for( int _i229 = 0; _i229 < _list229.Count; ++_i229)
								{
									ShortTeam _elem229;
									_elem229 = new ShortTeam();
									_elem229.Read(iprot);
									Teams.Add(_elem229);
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
			TStruct struc = new TStruct("TeamSearchResponse");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (Teams != null && __isset.teams) {
				field.Name = "teams";
				field.Type = TType.List;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.Struct, Teams.Count));
					foreach (ShortTeam _iter230 in Teams)
					{
						_iter230.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as TeamSearchResponse;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return ((__isset.teams == other.__isset.teams) && ((!__isset.teams) || (TCollections.Equals(Teams, other.Teams))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.teams) ? 0 : TCollections.GetHashCode(Teams));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("TeamSearchResponse(");
			bool __first = true;
			if (Teams != null && __isset.teams) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Teams: ");
				__sb.Append(Teams);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
