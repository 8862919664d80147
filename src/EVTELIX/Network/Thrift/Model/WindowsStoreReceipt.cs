/*
 * Represents one store purchase receipt as a Thrift struct of three strings, a nested SpecialOffer
 * struct and a PurchaseSource enum, each optional and tracked by a flag in __isset. Setters raise
 * the flags. Read decodes fields 1 to 5 through those setters, building a new SpecialOffer and
 * handing it the protocol for field 4, and it skips anything unknown or mistyped. Write and
 * ToString emit a field only when it is flagged and, for the strings and the nested struct, also
 * non-null, while Equals and GetHashCode look at the flags alone.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	/// <summary>
	/// Windows Phone Store receipt
	/// </summary>
	[Serializable]
	public class WindowsStoreReceipt : TBase
	{
		/// <summary>
		/// Values are stored unaltered. No member here checks their length or format, and
		/// OriginalXml is kept as text and never parsed.
		/// </summary>
		private string _id;
		private string _productIdentifier;
		private string _originalXml;
		private SpecialOffer _specialOffer;
		private PurchaseSource _source;

    [Serializable]
		public struct Isset {
			public bool id;
			public bool productIdentifier;
			public bool originalXml;
			public bool specialOffer;
			public bool source;
		}

		public WindowsStoreReceipt()
		{
		}

		public string Id
		{
			get
			{
				return _id;
			}
			set
			{
				// Assigning null still flags the field, and Write then skips it because of its
				// null check.
				__isset.id = true;
				this._id = value;
			}
		}

		public string ProductIdentifier
		{
			get
			{
				return _productIdentifier;
			}
			set
			{
				__isset.productIdentifier = true;
				this._productIdentifier = value;
			}
		}

		public string OriginalXml
		{
			get
			{
				return _originalXml;
			}
			set
			{
				__isset.originalXml = true;
				this._originalXml = value;
			}
		}

		public SpecialOffer SpecialOffer
		{
			get
			{
				return _specialOffer;
			}
			set
			{
				__isset.specialOffer = true;
				this._specialOffer = value;
			}
		}

		/// <summary>
		/// 
		/// <seealso cref="PurchaseSource"/>
		/// </summary>
		public PurchaseSource Source
		{
			get
			{
				return _source;
			}
			set
			{
				__isset.source = true;
				this._source = value;
			}
		}


		/// <summary>
		/// Every member below reads these flags. A flag raised by a setter stays raised through
		/// later Read calls, because Read never clears flags.
		/// </summary>
		public Isset __isset;
		#region XmlSerializer support

		/// <summary>
		/// XmlSerializer calls these ShouldSerialize methods to decide whether to emit each
		/// property, so XML output follows the same presence flags as the Thrift encoding.
		/// </summary>
		public bool ShouldSerializeId()
		{
			return __isset.id;
		}

		public bool ShouldSerializeProductIdentifier()
		{
			return __isset.productIdentifier;
		}

		public bool ShouldSerializeOriginalXml()
		{
			return __isset.originalXml;
		}

		public bool ShouldSerializeSpecialOffer()
		{
			return __isset.specialOffer;
		}

		public bool ShouldSerializeSource()
		{
			return __isset.source;
		}

		#endregion XmlSerializer support

		/// <summary>
		/// Reading into an object that already holds values overwrites only the fields present in
		/// the input, and the other fields keep their earlier contents and flags.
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
						// Field 1 must arrive with the String wire type. If a sender encodes it
						// any other way it is skipped, and Id stays unflagged.
						if (field.Type == TType.String) {
							Id = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.String) {
							ProductIdentifier = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.String) {
							OriginalXml = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.Struct) {
							// The nested struct reads its own fields up to its Stop marker, which
							// leaves the stream at this struct's next field header.
							SpecialOffer = new SpecialOffer();
							SpecialOffer.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == TType.I32) {
							// The cast keeps any number the sender wrote, including numbers
							// outside the defined PurchaseSource members.
							Source = (PurchaseSource)iprot.ReadI32();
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
			TStruct struc = new TStruct("WindowsStoreReceipt");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// Fields go out in ID order 1 to 5 with the same IDs and types that Read expects. A
			// receipt whose flagged fields are all non-null therefore reads back with the same
			// flags set.
			if (Id != null && __isset.id) {
				field.Name = "id";
				field.Type = TType.String;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Id);
				oprot.WriteFieldEnd();
			}
			if (ProductIdentifier != null && __isset.productIdentifier) {
				field.Name = "productIdentifier";
				field.Type = TType.String;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(ProductIdentifier);
				oprot.WriteFieldEnd();
			}
			if (OriginalXml != null && __isset.originalXml) {
				field.Name = "originalXml";
				field.Type = TType.String;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(OriginalXml);
				oprot.WriteFieldEnd();
			}
			if (SpecialOffer != null && __isset.specialOffer) {
				field.Name = "specialOffer";
				field.Type = TType.Struct;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				SpecialOffer.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (__isset.source) {
				field.Name = "source";
				field.Type = TType.I32;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)Source);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as WindowsStoreReceipt;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Strings compare by ordinal content through Object.Equals, and SpecialOffer compares
			// through its own Equals. A flagged null on both sides counts as equal.
			return ((__isset.id == other.__isset.id) && ((!__isset.id) || (global::System.Object.Equals(Id, other.Id))))
				&& ((__isset.productIdentifier == other.__isset.productIdentifier) && ((!__isset.productIdentifier) || (global::System.Object.Equals(ProductIdentifier, other.ProductIdentifier))))
				&& ((__isset.originalXml == other.__isset.originalXml) && ((!__isset.originalXml) || (global::System.Object.Equals(OriginalXml, other.OriginalXml))))
				&& ((__isset.specialOffer == other.__isset.specialOffer) && ((!__isset.specialOffer) || (global::System.Object.Equals(SpecialOffer, other.SpecialOffer))))
				&& ((__isset.source == other.__isset.source) && ((!__isset.source) || (global::System.Object.Equals(Source, other.Source))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// Field order matters: swapping the Id and ProductIdentifier values changes the
				// result, because earlier fields are multiplied by 397 more times.
				hashcode = (hashcode * 397) ^ ((!__isset.id) ? (0) : (Id.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.productIdentifier) ? (0) : (ProductIdentifier.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.originalXml) ? (0) : (OriginalXml.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.specialOffer) ? (0) : (SpecialOffer.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.source) ? (0) : (Source.GetHashCode()));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("WindowsStoreReceipt(");
			bool __first = true;
			if (Id != null && __isset.id) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Id: ");
				__sb.Append(Id);
			}
			if (ProductIdentifier != null && __isset.productIdentifier) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("ProductIdentifier: ");
				__sb.Append(ProductIdentifier);
			}
			if (OriginalXml != null && __isset.originalXml) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("OriginalXml: ");
				__sb.Append(OriginalXml);
			}
			if (SpecialOffer != null && __isset.specialOffer) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("SpecialOffer: ");
				__sb.Append(SpecialOffer== null ? "<null>" : SpecialOffer.ToString());
			}
			if (__isset.source) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Source: ");
				__sb.Append(Source);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}

}
