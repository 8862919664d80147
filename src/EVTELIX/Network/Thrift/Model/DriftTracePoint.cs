using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class DriftTracePoint : TBase
  {
    private Vector3D _position;
    private Vector3D _eulerAngles;
    private Vector3D _velocity;
    private Vector3D _angularVelocity;
    private byte[] _score;
    private byte[] _bonusScore;
    private DriftBonusType _bonusType;
    private sbyte _comboMultiplierIndex;
    private bool _apply;
    private bool _collision;

    public Vector3D Position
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

    public Vector3D EulerAngles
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

    public Vector3D Velocity
    {
      get
      {
        return _velocity;
      }
      set
      {
        __isset.velocity = true;
        this._velocity = value;
      }
    }

    public Vector3D AngularVelocity
    {
      get
      {
        return _angularVelocity;
      }
      set
      {
        __isset.angularVelocity = true;
        this._angularVelocity = value;
      }
    }

    public byte[] Score
    {
      get
      {
        return _score;
      }
      set
      {
        __isset.score = true;
        this._score = value;
      }
    }

    public byte[] BonusScore
    {
      get
      {
        return _bonusScore;
      }
      set
      {
        __isset.bonusScore = true;
        this._bonusScore = value;
      }
    }

    public DriftBonusType BonusType
    {
      get
      {
        return _bonusType;
      }
      set
      {
        __isset.bonusType = true;
        this._bonusType = value;
      }
    }

    public sbyte ComboMultiplierIndex
    {
      get
      {
        return _comboMultiplierIndex;
      }
      set
      {
        __isset.comboMultiplierIndex = true;
        this._comboMultiplierIndex = value;
      }
    }

    public bool Apply
    {
      get
      {
        return _apply;
      }
      set
      {
        __isset.apply = true;
        this._apply = value;
      }
    }

    public bool Collision
    {
      get
      {
        return _collision;
      }
      set
      {
        __isset.collision = true;
        this._collision = value;
      }
    }

    [Serializable]
    public struct Isset {
            public bool position;
            public bool eulerAngles;
            public bool velocity;
            public bool angularVelocity;
            public bool score;
            public bool bonusScore;
            public bool bonusType;
            public bool comboMultiplierIndex;
            public bool apply;
            public bool collision;
    }

    public Isset __isset;

    #region Read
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
            if (field.Type == TType.Struct) {
              Position = new Vector3D();
              Position.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              EulerAngles = new Vector3D();
              EulerAngles.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Struct) {
              Velocity = new Vector3D();
              Velocity.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Struct) {
              AngularVelocity = new Vector3D();
              AngularVelocity.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.String) {
              Score = iprot.ReadBinary();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.String) {
              BonusScore = iprot.ReadBinary();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.I32) {
              BonusType = (DriftBonusType)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.Byte) {
              ComboMultiplierIndex = iprot.ReadByte();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.Bool) {
              Apply = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.Bool) {
              Collision = iprot.ReadBool();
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

    #endregion

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("DriftTracePoint");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (Position != null && __isset.position) {
        field.Name = "position";
        field.Type = TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        Position.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (EulerAngles != null && __isset.eulerAngles) {
        field.Name = "eulerAngles";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        EulerAngles.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Velocity != null && __isset.velocity) {
        field.Name = "velocity";
        field.Type = TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        Velocity.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (AngularVelocity != null && __isset.angularVelocity) {
        field.Name = "angularVelocity";
        field.Type = TType.Struct;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        AngularVelocity.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Score != null && __isset.score) {
        field.Name = "score";
        field.Type = TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteBinary(Score);
        oprot.WriteFieldEnd();
      }
      if (BonusScore != null && __isset.bonusScore) {
        field.Name = "bonusScore";
        field.Type = TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteBinary(BonusScore);
        oprot.WriteFieldEnd();
      }
      if (__isset.bonusType) {
        field.Name = "bonusType";
        field.Type = TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)BonusType);
        oprot.WriteFieldEnd();
      }
      if (__isset.comboMultiplierIndex) {
        field.Name = "comboMultiplierIndex";
        field.Type = TType.Byte;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(ComboMultiplierIndex);
        oprot.WriteFieldEnd();
      }
      if (__isset.apply) {
        field.Name = "apply";
        field.Type = TType.Bool;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Apply);
        oprot.WriteFieldEnd();
      }
      if (__isset.collision) {
        field.Name = "collision";
        field.Type = TType.Bool;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Collision);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as DriftTracePoint;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.position == other.__isset.position) && ((!__isset.position) || (System.Object.Equals(Position, other.Position))))
        && ((__isset.eulerAngles == other.__isset.eulerAngles) && ((!__isset.eulerAngles) || (System.Object.Equals(EulerAngles, other.EulerAngles))))
        && ((__isset.velocity == other.__isset.velocity) && ((!__isset.velocity) || (System.Object.Equals(Velocity, other.Velocity))))
        && ((__isset.angularVelocity == other.__isset.angularVelocity) && ((!__isset.angularVelocity) || (System.Object.Equals(AngularVelocity, other.AngularVelocity))))
        && ((__isset.score == other.__isset.score) && ((!__isset.score) || (System.Object.Equals(Score, other.Score))))
        && ((__isset.bonusScore == other.__isset.bonusScore) && ((!__isset.bonusScore) || (System.Object.Equals(BonusScore, other.BonusScore))))
        && ((__isset.bonusType == other.__isset.bonusType) && ((!__isset.bonusType) || (System.Object.Equals(BonusType, other.BonusType))))
        && ((__isset.comboMultiplierIndex == other.__isset.comboMultiplierIndex) && ((!__isset.comboMultiplierIndex) || (System.Object.Equals(ComboMultiplierIndex, other.ComboMultiplierIndex))))
        && ((__isset.apply == other.__isset.apply) && ((!__isset.apply) || (System.Object.Equals(Apply, other.Apply))))
        && ((__isset.collision == other.__isset.collision) && ((!__isset.collision) || (System.Object.Equals(Collision, other.Collision))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ ((!__isset.position || Position == null) ? (0) : (Position.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.eulerAngles || EulerAngles == null) ? (0) : (EulerAngles.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.velocity || Velocity == null) ? (0) : (Velocity.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.angularVelocity || AngularVelocity == null) ? (0) : (AngularVelocity.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.score) ? (0) : (Score.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.bonusScore) ? (0) : (BonusScore.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.bonusType) ? (0) : (BonusType.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.comboMultiplierIndex) ? (0) : (ComboMultiplierIndex.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.apply) ? (0) : (Apply.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.collision) ? (0) : (Collision.GetHashCode()));
      }
      return hashcode;
    }

    public override string ToString() {
      var __sb = new TStringBuilder("DriftTracePoint(");
      bool __first = true;
      if (Position != null && __isset.position) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Position: ");
        __sb.Append(Position== null ? "<null>" : Position.ToString());
      }
      if (EulerAngles != null && __isset.eulerAngles) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("EulerAngles: ");
        __sb.Append(EulerAngles== null ? "<null>" : EulerAngles.ToString());
      }
      if (Velocity != null && __isset.velocity) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Velocity: ");
        __sb.Append(Velocity== null ? "<null>" : Velocity.ToString());
      }
      if (AngularVelocity != null && __isset.angularVelocity) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("AngularVelocity: ");
        __sb.Append(AngularVelocity== null ? "<null>" : AngularVelocity.ToString());
      }
      if (Score != null && __isset.score) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Score: ");
        __sb.Append(Score);
      }
      if (BonusScore != null && __isset.bonusScore) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("BonusScore: ");
        __sb.Append(BonusScore);
      }
      if (__isset.bonusType) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("BonusType: ");
        __sb.Append(BonusType);
      }
      if (__isset.comboMultiplierIndex) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ComboMultiplierIndex: ");
        __sb.Append(ComboMultiplierIndex);
      }
      if (__isset.apply) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Apply: ");
        __sb.Append(Apply);
      }
      if (__isset.collision) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Collision: ");
        __sb.Append(Collision);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
