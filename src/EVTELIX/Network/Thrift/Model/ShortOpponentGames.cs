using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class ShortOpponentGames : TBase
	{
		/// <summary>
		/// Games keeps entries in wire order, with one Read call consuming each element.
		/// </summary>
		private List<ShortOpponentGame> _games;

		public List<ShortOpponentGame> Games
		{
			get
			{
				return _games;
			}
			set
			{
				__isset.games = true;
				this._games = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool games;
		}

		public ShortOpponentGames() {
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
								// A new list replaces any earlier one. A zero count gives an empty
								// list that is not null and is marked set.
								Games = new List<ShortOpponentGame>();
								TList _list145 = iprot.ReadListBegin();
								for( int _i145 = 0; _i145 < _list145.Count; ++_i145)
								{
									ShortOpponentGame _elem145;
									_elem145 = new ShortOpponentGame();
									_elem145.Read(iprot);
									Games.Add(_elem145);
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
			TStruct struc = new TStruct("ShortOpponentGames");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// The list goes out only when it is both set and non-null. An empty list is still
			// written, with count 0.
			if (Games != null && __isset.games) {
				field.Name = "games";
				field.Type = TType.List;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.Struct, Games.Count));
					foreach (ShortOpponentGame _iter146 in Games)
					{
						_iter146.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as ShortOpponentGames;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Instances are equal only when both have Games set or neither does. Games that are
			// unset and Games that are empty differ.
			return ((__isset.games == other.__isset.games) && ((!__isset.games) || (TCollections.Equals(Games, other.Games))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.games) ? 0 : TCollections.GetHashCode(Games));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("ShortOpponentGames(");
			bool __first = true;
			if (Games != null && __isset.games) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Games: ");
				__sb.Append(Games);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
