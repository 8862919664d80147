/*
 * Pairs an Opponent and an OpponentCar with two integers, CreationTime and DriftPoints, and moves
 * them to and from a Thrift protocol stream under field IDs 1 to 4. Each setter raises its flag in
 * __isset, and Write, Equals, GetHashCode and ToString use those flags to decide which fields
 * count. The two nested structs are decoded and encoded by their own Read and Write, so this class
 * only frames them as struct fields.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  /// <summary>
  /// Attributes:
  ///  - Opponent
  ///  - OpponentCar
  ///  - CreationTime
  ///  - DriftPoints
  /// </summary>
  [Serializable]
  public class DriftOpponentGame : TBase
  {
    private Opponent _opponent;
    private OpponentCar _opponentCar;
    /// <summary>
    /// Both ints default to 0, so only their flags distinguish a real 0 from an absent value.
    /// </summary>
    private int _creationTime;
    private int _driftPoints;

    [Serializable]
    public struct Isset {
      public bool opponent;
      public bool opponentCar;
      public bool creationTime;
      public bool driftPoints;
    }

    public DriftOpponentGame() {
    }

    public Opponent Opponent {
      get {
        return _opponent;
      }
      set {
        // Setting null still raises the flag, so Write omits the field while Equals treats it as
        // present.
        __isset.opponent = true;
        this._opponent = value;
      }
    }

    public OpponentCar OpponentCar {
      get {
        return _opponentCar;
      }
      set {
        __isset.opponentCar = true;
        this._opponentCar = value;
      }
    }

    public int CreationTime {
      get {
        return _creationTime;
      }
      set {
        __isset.creationTime = true;
        this._creationTime = value;
      }
    }

    public int DriftPoints {
      get {
        return _driftPoints;
      }
      set {
        __isset.driftPoints = true;
        this._driftPoints = value;
      }
    }


    /// <summary>
    /// Shared by every member below; a field counts only while its flag here is true.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Flags and fields are not reset first, so a field missing from the stream keeps whatever the
    /// instance held before.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.Struct) {
              // The new object is stored before it is read, so a failure partway through leaves a
              // partly filled Opponent in place.
              Opponent = new Opponent();
              Opponent.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              OpponentCar = new OpponentCar();
              OpponentCar.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              CreationTime = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              DriftPoints = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs other than 1 to 4, and known IDs with the wrong type, are consumed by Skip, which
          // keeps the stream aligned for the next field header.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Runs after every field, handled or skipped, pairing each ReadFieldBegin.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes the set fields in ID order. Struct fields also need a non-null value, int fields need
    /// only their flag, and the stop marker closes the struct for Read's loop.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("DriftOpponentGame");
      oprot.WriteStructBegin(struc);
      // This one TField is reused, and each block sets Name, Type and ID before writing.
      TField field = new TField();
      if (Opponent != null && __isset.opponent) {
        field.Name = "opponent";
        field.Type = TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        Opponent.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (OpponentCar != null && __isset.opponentCar) {
        field.Name = "opponentCar";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        OpponentCar.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.creationTime) {
        field.Name = "creationTime";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CreationTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.driftPoints) {
        field.Name = "driftPoints";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DriftPoints);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Nested structs are compared with object.Equals, so their own Equals overrides decide the
    /// result; unset fields are ignored only when both sides leave them unset.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as DriftOpponentGame;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.opponent == other.__isset.opponent) && ((!__isset.opponent) || (System.Object.Equals(Opponent, other.Opponent))))
        && ((__isset.opponentCar == other.__isset.opponentCar) && ((!__isset.opponentCar) || (System.Object.Equals(OpponentCar, other.OpponentCar))))
        && ((__isset.creationTime == other.__isset.creationTime) && ((!__isset.creationTime) || (System.Object.Equals(CreationTime, other.CreationTime))))
        && ((__isset.driftPoints == other.__isset.driftPoints) && ((!__isset.driftPoints) || (System.Object.Equals(DriftPoints, other.DriftPoints))));
    }

    /// <summary>
    /// Example: with only CreationTime 2 and DriftPoints 5 set, the hash is 0 after the two struct
    /// steps, 2 after CreationTime, then 2 * 397 = 794, and 794 XOR 5 = 799.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (!__isset.opponent || Opponent == null ? 0 : (Opponent.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.opponentCar || OpponentCar == null ? 0 : (OpponentCar.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.creationTime ? 0 : (CreationTime.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.driftPoints ? 0 : (DriftPoints.GetHashCode()));
      }
      return hashcode;
    }

    /// <summary>
    /// Produces output such as DriftOpponentGame(CreationTime: 2, DriftPoints: 5), with nested
    /// structs printed through their own ToString.
    /// </summary>
    public override string ToString() {
      var __sb = new TStringBuilder("DriftOpponentGame(");
      bool __first = true;
      if (Opponent != null && __isset.opponent) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Opponent: ");
        __sb.Append(Opponent== null ? "<null>" : Opponent.ToString());
      }
      if (OpponentCar != null && __isset.opponentCar) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("OpponentCar: ");
        __sb.Append(OpponentCar== null ? "<null>" : OpponentCar.ToString());
      }
      if (__isset.creationTime) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CreationTime: ");
        __sb.Append(CreationTime);
      }
      if (__isset.driftPoints) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("DriftPoints: ");
        __sb.Append(DriftPoints);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
