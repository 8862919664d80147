using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class DriftRaceCarPoint : TBase
	{
		/// <summary>
		/// Carries an Id, two Vector3Q values and two integers, sent as fields 1 to 5.
		/// </summary>
		private DriftRacePointId _id;
		private Vector3Q _position;
		private Vector3Q _eulerAngles;
		/// <summary>
		/// These integers default to 0 and count as unset until assigned. An explicit 0 is sent and
		/// compares unequal to an unset value.
		/// </summary>
		private int _randomPositionRadius;
		private int _randomEulerAngleDelta;

		public DriftRacePointId Id
		{
			get
			{
				return _id;
			}
			set
			{
				__isset.id = true;
				this._id = value;
			}
		}

		public Vector3Q Position
		{
			get
			{
				return _position;
			}
			set
			{
				__isset.position = true;
				this._position = value;
			}
		}

		public Vector3Q EulerAngles
		{
			get
			{
				return _eulerAngles;
			}
			set
			{
				__isset.eulerAngles = true;
				this._eulerAngles = value;
			}
		}

		public int RandomPositionRadius
		{
			get
			{
				return _randomPositionRadius;
			}
			set
			{
				__isset.randomPositionRadius = true;
				this._randomPositionRadius = value;
			}
		}

		public int RandomEulerAngleDelta
		{
			get
			{
				return _randomEulerAngleDelta;
			}
			set
			{
				__isset.randomEulerAngleDelta = true;
				this._randomEulerAngleDelta = value;
			}
		}

		/// <summary>
		/// Flags are raised only by the setters, so writing the private fields directly leaves them
		/// unsent.
		/// </summary>
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool id;
			public bool position;
			public bool eulerAngles;
			public bool randomPositionRadius;
			public bool randomEulerAngleDelta;
		}

		public DriftRaceCarPoint() {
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
							// The cast keeps out-of-range integers as raw enum values without
							// validation.
							Id = (DriftRacePointId)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.Struct) {
							// A fresh Vector3Q is created before reading, so any instance held
							// elsewhere from a previous value is not modified.
							Position = new Vector3Q();
							Position.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.Struct) {
							EulerAngles = new Vector3Q();
							EulerAngles.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// Fields 4 and 5 share the I32 type, so only the ID tells them apart. Swapping
					// IDs would silently swap the two values.
					case 4:
						if (field.Type == TType.I32) {
							RandomPositionRadius = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == TType.I32) {
							RandomEulerAngleDelta = iprot.ReadI32();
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
			TStruct struc = new TStruct("DriftRaceCarPoint");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.id) {
				field.Name = "id";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)Id);
				oprot.WriteFieldEnd();
			}
			// The two struct fields need to be both set and non-null. The value-type fields need
			// only the flag.
			if (Position != null && __isset.position) {
				field.Name = "position";
				field.Type = TType.Struct;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				Position.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (EulerAngles != null && __isset.eulerAngles) {
				field.Name = "eulerAngles";
				field.Type = TType.Struct;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				EulerAngles.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (__isset.randomPositionRadius) {
				field.Name = "randomPositionRadius";
				field.Type = TType.I32;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(RandomPositionRadius);
				oprot.WriteFieldEnd();
			}
			if (__isset.randomEulerAngleDelta) {
				field.Name = "randomEulerAngleDelta";
				field.Type = TType.I32;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(RandomEulerAngleDelta);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as DriftRaceCarPoint;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Each field must agree on its flag and, when set, on its value. A value stored
			// without the flag is ignored.
			return ((__isset.id == other.__isset.id) && ((!__isset.id) || (System.Object.Equals(Id, other.Id))))
				&& ((__isset.position == other.__isset.position) && ((!__isset.position) || (System.Object.Equals(Position, other.Position))))
				&& ((__isset.eulerAngles == other.__isset.eulerAngles) && ((!__isset.eulerAngles) || (System.Object.Equals(EulerAngles, other.EulerAngles))))
				&& ((__isset.randomPositionRadius == other.__isset.randomPositionRadius) && ((!__isset.randomPositionRadius) || (System.Object.Equals(RandomPositionRadius, other.RandomPositionRadius))))
				&& ((__isset.randomEulerAngleDelta == other.__isset.randomEulerAngleDelta) && ((!__isset.randomEulerAngleDelta) || (System.Object.Equals(RandomEulerAngleDelta, other.RandomEulerAngleDelta))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// If only RandomPositionRadius = 5 is set, field 4 gives 0*397 ^ 5 = 5 and field 5
				// gives 5*397 ^ 0 = 1985.
				hashcode = (hashcode * 397) ^ ((!__isset.id) ? 0 : Id.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.position) ? 0 : (Position == null ? 0 : Position.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.eulerAngles) ? 0 : (EulerAngles == null ? 0 : EulerAngles.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.randomPositionRadius) ? 0 : RandomPositionRadius.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.randomEulerAngleDelta) ? 0 : RandomEulerAngleDelta.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("DriftRaceCarPoint(");
			bool __first = true;
			// Unset fields are left out, and a comma is placed only between printed fields.
			if (__isset.id) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Id: ");
				__sb.Append(Id);
			}
			if (Position != null && __isset.position) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Position: ");
				__sb.Append(Position);
			}
			if (EulerAngles != null && __isset.eulerAngles) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("EulerAngles: ");
				__sb.Append(EulerAngles);
			}
			if (__isset.randomPositionRadius) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("RandomPositionRadius: ");
				__sb.Append(RandomPositionRadius);
			}
			if (__isset.randomEulerAngleDelta) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("RandomEulerAngleDelta: ");
				__sb.Append(RandomEulerAngleDelta);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
