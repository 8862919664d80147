using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	/// <summary>A clan rank and the points it takes.</summary>
	[Serializable]
	public partial class ClanRank : TBase
	{
		private int _rank;
		private int _points;

		public int Rank
		{
			get
			{
				return _rank;
			}
			set
			{
				__isset.rank = true;
				this._rank = value;
			}
		}

		public int Points
		{
			get
			{
				return _points;
			}
			set
			{
				__isset.points = true;
				this._points = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool rank;
			public bool points;
		}

		public ClanRank() {
		}

		public void Read (TProtocol iprot)
		{
			TField field;
			iprot.ReadStructBegin();
			while (true)
			{
				// Stop ends the struct, and fields after an unknown ID still read correctly
				// because Skip consumes the whole unknown value.
				field = iprot.ReadFieldBegin();
				if (field.Type == TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					case 1:
						if (field.Type == TType.I32) {
							Rank = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							Points = iprot.ReadI32();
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
			TStruct struc = new TStruct("ClanRank");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// A Rank of 0 that was set is written; one never set is left out, and the reader then
			// keeps it unset.
			if (__isset.rank) {
				field.Name = "rank";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Rank);
				oprot.WriteFieldEnd();
			}
			if (__isset.points) {
				field.Name = "points";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Points);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as ClanRank;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Set-flags are compared first, so a ClanRank read without Points differs from one
			// with Points 0.
			return ((__isset.rank == other.__isset.rank) && ((!__isset.rank) || (System.Object.Equals(Rank, other.Rank))))
				&& ((__isset.points == other.__isset.points) && ((!__isset.points) || (System.Object.Equals(Points, other.Points))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// Example: Rank 3 and Points 100 give (3 * 397) ^ 100 = 1191 ^ 100 = 1219.
				// Swapping these lines gives a different hash for the same values.
				hashcode = (hashcode * 397) ^ ((!__isset.rank) ? 0 : Rank.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.points) ? 0 : Points.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("ClanRank(");
			bool __first = true;
			if (__isset.rank) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Rank: ");
				__sb.Append(Rank);
			}
			if (__isset.points) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Points: ");
				__sb.Append(Points);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
