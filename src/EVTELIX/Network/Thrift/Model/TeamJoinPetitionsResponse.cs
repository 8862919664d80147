using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	/// <summary>The requests to join a closed team that its leader has not answered yet.</summary>
	[Serializable]
	public partial class TeamJoinPetitionsResponse : TBase
	{
		private List<TeamJoinPetition> _petitions;

		public List<TeamJoinPetition> Petitions
		{
			get
			{
				return _petitions;
			}
			set
			{
				__isset.petitions = true;
				this._petitions = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool petitions;
		}

		public TeamJoinPetitionsResponse() {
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
								// A fresh list replaces any earlier one. A zero or negative
								// declared count gives an empty list, not null.
								Petitions = new List<TeamJoinPetition>();
								TList _list227 = iprot.ReadListBegin();
								for( int _i227 = 0; _i227 < _list227.Count; ++_i227)
								{
									TeamJoinPetition _elem227;
									_elem227 = new TeamJoinPetition();
									// Each petition is read in full before being added, so the
									// list keeps wire order.
									_elem227.Read(iprot);
									Petitions.Add(_elem227);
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
			TStruct struc = new TStruct("TeamJoinPetitionsResponse");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// A flagged but null list is not written. The reader then has Petitions null and its
			// flag false, not an empty list.
			if (Petitions != null && __isset.petitions) {
				field.Name = "petitions";
				field.Type = TType.List;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.Struct, Petitions.Count));
					foreach (TeamJoinPetition _iter228 in Petitions)
					{
						_iter228.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as TeamJoinPetitionsResponse;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Two responses with Petitions unset are equal whatever lists they hold. Set lists are
			// compared by content.
			return ((__isset.petitions == other.__isset.petitions) && ((!__isset.petitions) || (TCollections.Equals(Petitions, other.Petitions))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.petitions) ? 0 : TCollections.GetHashCode(Petitions));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("TeamJoinPetitionsResponse(");
			bool __first = true;
			if (Petitions != null && __isset.petitions) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Petitions: ");
				__sb.Append(Petitions);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
