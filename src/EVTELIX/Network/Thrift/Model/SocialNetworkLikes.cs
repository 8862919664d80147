using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	/// <summary>The social pages a profile has liked or followed from the game.</summary>
	[Serializable]
	public partial class SocialNetworkLikes : TBase
	{
		/// <summary>
		/// Being a set, this collapses duplicate entries received from the wire.
		/// </summary>
		private THashSet<SocialNetwork> _networks;

		public THashSet<SocialNetwork> Networks
		{
			get
			{
				return _networks;
			}
			set
			{
				__isset.networks = true;
				this._networks = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool networks;
		}

		public SocialNetworkLikes() {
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
								// The set is replaced before elements are read. A failed read
								// leaves it partly filled.
								Networks = new THashSet<SocialNetwork>();
								TSet _set233 = iprot.ReadSetBegin();
								for( int _i233 = 0; _i233 < _set233.Count; ++_i233)
								{
									SocialNetwork _elem233;
									// The cast does not check the value, so a number with no named
									// SocialNetwork member is still stored.
									_elem233 = (SocialNetwork)iprot.ReadI32();
									Networks.Add(_elem233);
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
			TStruct struc = new TStruct("SocialNetworkLikes");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (Networks != null && __isset.networks) {
				field.Name = "networks";
				field.Type = TType.Set;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				{
					// The count written is the set's count after duplicates were removed. It must
					// match the number of elements that follow.
					oprot.WriteSetBegin(new TSet(TType.I32, Networks.Count));
					foreach (SocialNetwork _iter234 in Networks)
					{
						oprot.WriteI32((int)_iter234);
					}
					oprot.WriteSetEnd();
				}
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as SocialNetworkLikes;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Sets are compared by contents through TCollections, not by reference.
			return ((__isset.networks == other.__isset.networks) && ((!__isset.networks) || (TCollections.Equals(Networks, other.Networks))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.networks) ? 0 : TCollections.GetHashCode(Networks));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("SocialNetworkLikes(");
			bool __first = true;
			if (Networks != null && __isset.networks) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Networks: ");
				__sb.Append(Networks);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
