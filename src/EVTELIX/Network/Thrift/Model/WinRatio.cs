/*
 * Pairs a count of races with a count of races won, as two optional I32 fields in a Thrift struct.
 * Each setter flags its field in __isset, and those flags decide what Write emits, what Equals
 * compares, what GetHashCode mixes in and what ToString prints. Read skips unknown or mistyped
 * fields and sets the rest through the setters. Nothing here checks that WonRaces is at most
 * TotalRaces or that either count is non-negative.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public class WinRatio : TBase
	{
		private int _totalRaces;
		private int _wonRaces;

    [Serializable]
		public struct Isset {
			public bool totalRaces;
			public bool wonRaces;
		}

		public WinRatio()
		{
		}

		public int TotalRaces
		{
			get
			{
				return _totalRaces;
			}
			set
			{
				__isset.totalRaces = true;
				this._totalRaces = value;
			}
		}

		public int WonRaces
		{
			get
			{
				return _wonRaces;
			}
			set
			{
				__isset.wonRaces = true;
				this._wonRaces = value;
			}
		}


		public Isset __isset;
		#region XmlSerializer support

		public bool ShouldSerializeTotalRaces()
		{
			return __isset.totalRaces;
		}

		public bool ShouldSerializeWonRaces()
		{
			return __isset.wonRaces;
		}

		#endregion XmlSerializer support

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
				// Fields are matched by ID, not by position, so input that sends field 2 before
				// field 1 decodes the same way.
				switch (field.ID)
				{
					case 1:
						if (field.Type == TType.I32) {
							TotalRaces = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							WonRaces = iprot.ReadI32();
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
			TStruct struc = new TStruct("WinRatio");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.totalRaces) {
				field.Name = "totalRaces";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(TotalRaces);
				oprot.WriteFieldEnd();
			}
			if (__isset.wonRaces) {
				field.Name = "wonRaces";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(WonRaces);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		/// <summary>
		/// The flags must match first, so a ratio with TotalRaces flagged as 0 is not equal to one
		/// where TotalRaces was never set.
		/// </summary>
		public override bool Equals(object that) {
			var other = that as WinRatio;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return ((__isset.totalRaces == other.__isset.totalRaces) && ((!__isset.totalRaces) || (global::System.Object.Equals(TotalRaces, other.TotalRaces))))
				&& ((__isset.wonRaces == other.__isset.wonRaces) && ((!__isset.wonRaces) || (global::System.Object.Equals(WonRaces, other.WonRaces))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// Each step multiplies the running value by 397 and XORs in the next field, and an
				// int hashes to itself. With TotalRaces 10 and WonRaces 3 the value goes from 10
				// to 10*397 = 3970, then 3970 ^ 3 = 3969. An unflagged field contributes 0.
				hashcode = (hashcode * 397) ^ ((!__isset.totalRaces) ? (0) : (TotalRaces.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.wonRaces) ? (0) : (WonRaces.GetHashCode()));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("WinRatio(");
			bool __first = true;
			if (__isset.totalRaces) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TotalRaces: ");
				__sb.Append(TotalRaces);
			}
			if (__isset.wonRaces) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("WonRaces: ");
				__sb.Append(WonRaces);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}

}
