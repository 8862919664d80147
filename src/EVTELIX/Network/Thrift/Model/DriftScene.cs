/*
 * Holds the six lists that make up a drift scene: obstacle, road and boundary boxes, bonus points,
 * and car start and recovery points. It reads them from a Thrift protocol and writes them back.
 * Each property setter flips a matching flag in __isset. Those flags, not just the values, decide
 * what Write emits, what Equals compares, what GetHashCode mixes in and what ToString prints. Read
 * fills the lists from field IDs 1 to 6 and Write emits them in that same ID order, so the IDs and
 * element types must stay in step with the peer. Each element reads and writes itself through its
 * own Read and Write.
 */
using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  [Serializable]
  public class DriftScene : TBase, TAbstractBase
  {

    /// <summary>
    /// Backing fields stay null until a setter or Read assigns them; nothing in this class creates
    /// an empty list by default.
    /// </summary>
    private System.Collections.Generic.List<Box3Q> _obstacles;
    private System.Collections.Generic.List<Box3Q> _roads;
    private System.Collections.Generic.List<Box3Q> _boundaries;
    private System.Collections.Generic.List<DriftRaceBonusPoint> _bonusPoints;
    private System.Collections.Generic.List<DriftRaceCarPoint> _carStartPoints;
    private System.Collections.Generic.List<DriftRaceCarPoint> _carRecoveryPoints;

    /// <summary>
    /// Setting any list property, even to null, marks it as set; Write still skips a null list, but
    /// Equals and GetHashCode look only at the flag before passing the value on.
    /// </summary>
    public System.Collections.Generic.List<Box3Q> Obstacles
    {
      get
      {
        return _obstacles;
      }
      set
      {
        __isset.obstacles = true;
        this._obstacles = value;
      }
    }

    public System.Collections.Generic.List<Box3Q> Roads
    {
      get
      {
        return _roads;
      }
      set
      {
        __isset.roads = true;
        this._roads = value;
      }
    }

    public System.Collections.Generic.List<Box3Q> Boundaries
    {
      get
      {
        return _boundaries;
      }
      set
      {
        __isset.boundaries = true;
        this._boundaries = value;
      }
    }

    public System.Collections.Generic.List<DriftRaceBonusPoint> BonusPoints
    {
      get
      {
        return _bonusPoints;
      }
      set
      {
        __isset.bonusPoints = true;
        this._bonusPoints = value;
      }
    }

    public System.Collections.Generic.List<DriftRaceCarPoint> CarStartPoints
    {
      get
      {
        return _carStartPoints;
      }
      set
      {
        __isset.carStartPoints = true;
        this._carStartPoints = value;
      }
    }

    public System.Collections.Generic.List<DriftRaceCarPoint> CarRecoveryPoints
    {
      get
      {
        return _carRecoveryPoints;
      }
      set
      {
        __isset.carRecoveryPoints = true;
        this._carRecoveryPoints = value;
      }
    }


    /// <summary>
    /// Presence flags, one per field; a list counts as part of the message only while its flag is
    /// true. Read never clears them, so reusing an instance for a second Read keeps fields that the
    /// new input lacks.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool obstacles;
      public bool roads;
      public bool boundaries;
      public bool bonusPoints;
      public bool carStartPoints;
      public bool carRecoveryPoints;
    }

    /// <summary>
    /// Reads fields until the Stop marker, dispatching on field ID; a known ID with the wrong wire
    /// type, and any unknown ID, is skipped rather than rejected, so input carrying extra fields
    /// still parses.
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
            if (field.Type == TType.List) {
              {
                // Each list field starts from a fresh list, so if the same ID appears twice the
                // later occurrence replaces the earlier one instead of appending to it.
                Obstacles = new System.Collections.Generic.List<Box3Q>();
                TList _list677 = iprot.ReadListBegin();
                // The element count comes from the list header; a count of zero leaves an empty
                // list that is still marked as set.
                for( int _i678 = 0; _i678 < _list677.Count; ++_i678)
                {
                  Box3Q _elem679 = new Box3Q();
                  _elem679 = new Box3Q();
                  // The element consumes its own struct from the protocol, which must end exactly
                  // where the next element or ReadListEnd begins.
                  _elem679.Read(iprot);
                  Obstacles.Add(_elem679);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.List) {
              {
                Roads = new System.Collections.Generic.List<Box3Q>();
                TList _list680 = iprot.ReadListBegin();
                for( int _i681 = 0; _i681 < _list680.Count; ++_i681)
                {
                  Box3Q _elem682 = new Box3Q();
                  _elem682 = new Box3Q();
                  _elem682.Read(iprot);
                  Roads.Add(_elem682);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.List) {
              {
                Boundaries = new System.Collections.Generic.List<Box3Q>();
                TList _list683 = iprot.ReadListBegin();
                for( int _i684 = 0; _i684 < _list683.Count; ++_i684)
                {
                  Box3Q _elem685 = new Box3Q();
                  _elem685 = new Box3Q();
                  _elem685.Read(iprot);
                  Boundaries.Add(_elem685);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.List) {
              {
                BonusPoints = new System.Collections.Generic.List<DriftRaceBonusPoint>();
                TList _list686 = iprot.ReadListBegin();
                for( int _i687 = 0; _i687 < _list686.Count; ++_i687)
                {
                  DriftRaceBonusPoint _elem688 = new DriftRaceBonusPoint();
                  _elem688 = new DriftRaceBonusPoint();
                  _elem688.Read(iprot);
                  BonusPoints.Add(_elem688);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.List) {
              {
                CarStartPoints = new System.Collections.Generic.List<DriftRaceCarPoint>();
                TList _list689 = iprot.ReadListBegin();
                for( int _i690 = 0; _i690 < _list689.Count; ++_i690)
                {
                  DriftRaceCarPoint _elem691 = new DriftRaceCarPoint();
                  _elem691 = new DriftRaceCarPoint();
                  _elem691.Read(iprot);
                  CarStartPoints.Add(_elem691);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.List) {
              {
                CarRecoveryPoints = new System.Collections.Generic.List<DriftRaceCarPoint>();
                TList _list692 = iprot.ReadListBegin();
                for( int _i693 = 0; _i693 < _list692.Count; ++_i693)
                {
                  DriftRaceCarPoint _elem694 = new DriftRaceCarPoint();
                  _elem694 = new DriftRaceCarPoint();
                  _elem694.Read(iprot);
                  CarRecoveryPoints.Add(_elem694);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Skipping by the field's wire type consumes its whole value, keeping the reader aligned
          // for the next ReadFieldBegin.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes only fields whose flag is set and whose list is non-null, in ID order 1 to 6, each as
    /// a list of structs headed by its count, then the Stop marker that Read relies on to end its
    /// loop.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("DriftScene");
      oprot.WriteStructBegin(struc);
      // One TField instance is reused for every field; its name, type and ID are overwritten
      // before each WriteFieldBegin.
      TField field = new TField();
      // Both checks matter: the flag marks the field as present, and the null test keeps a
      // set-but-null list out of the stream.
      if (Obstacles != null && __isset.obstacles) {
        field.Name = "obstacles";
        field.Type = TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The header count is taken from the list before iterating; changing the list during the
          // foreach makes it throw.
          oprot.WriteListBegin(new TList(TType.Struct, Obstacles.Count));
          foreach (Box3Q _iter695 in Obstacles)
          {
            _iter695.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Roads != null && __isset.roads) {
        field.Name = "roads";
        field.Type = TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, Roads.Count));
          foreach (Box3Q _iter696 in Roads)
          {
            _iter696.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Boundaries != null && __isset.boundaries) {
        field.Name = "boundaries";
        field.Type = TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, Boundaries.Count));
          foreach (Box3Q _iter697 in Boundaries)
          {
            _iter697.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (BonusPoints != null && __isset.bonusPoints) {
        field.Name = "bonusPoints";
        field.Type = TType.List;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, BonusPoints.Count));
          foreach (DriftRaceBonusPoint _iter698 in BonusPoints)
          {
            _iter698.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (CarStartPoints != null && __isset.carStartPoints) {
        field.Name = "carStartPoints";
        field.Type = TType.List;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, CarStartPoints.Count));
          foreach (DriftRaceCarPoint _iter699 in CarStartPoints)
          {
            _iter699.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (CarRecoveryPoints != null && __isset.carRecoveryPoints) {
        field.Name = "carRecoveryPoints";
        field.Type = TType.List;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, CarRecoveryPoints.Count));
          foreach (DriftRaceCarPoint _iter700 in CarRecoveryPoints)
          {
            _iter700.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Read ends its loop on this marker, so it has to follow the last field and precede
      // WriteStructEnd.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Two scenes are equal only when every field has the same set flag and, for set fields, the
    /// lists match through TCollections.Equals. An unset field is ignored whatever it holds, and
    /// null or another type gives false.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as DriftScene;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.obstacles == other.__isset.obstacles) && ((!__isset.obstacles) || (global::Thrift.Collections.TCollections.Equals(Obstacles, other.Obstacles))))
        && ((__isset.roads == other.__isset.roads) && ((!__isset.roads) || (global::Thrift.Collections.TCollections.Equals(Roads, other.Roads))))
        && ((__isset.boundaries == other.__isset.boundaries) && ((!__isset.boundaries) || (global::Thrift.Collections.TCollections.Equals(Boundaries, other.Boundaries))))
        && ((__isset.bonusPoints == other.__isset.bonusPoints) && ((!__isset.bonusPoints) || (global::Thrift.Collections.TCollections.Equals(BonusPoints, other.BonusPoints))))
        && ((__isset.carStartPoints == other.__isset.carStartPoints) && ((!__isset.carStartPoints) || (global::Thrift.Collections.TCollections.Equals(CarStartPoints, other.CarStartPoints))))
        && ((__isset.carRecoveryPoints == other.__isset.carRecoveryPoints) && ((!__isset.carRecoveryPoints) || (global::Thrift.Collections.TCollections.Equals(CarRecoveryPoints, other.CarRecoveryPoints))));
    }

    /// <summary>
    /// Mixes each field in order with multiply-by-397 and XOR, letting overflow wrap inside
    /// unchecked; an unset field contributes 0. For example, with only Obstacles set and its list
    /// hash h, the result is h multiplied by 397 five more times. With nothing set the result is 0,
    /// in line with Equals ignoring unset fields.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ ((!__isset.obstacles) ? 0 : (global::Thrift.Collections.TCollections.GetHashCode(Obstacles)));
        hashcode = (hashcode * 397) ^ ((!__isset.roads) ? 0 : (global::Thrift.Collections.TCollections.GetHashCode(Roads)));
        hashcode = (hashcode * 397) ^ ((!__isset.boundaries) ? 0 : (global::Thrift.Collections.TCollections.GetHashCode(Boundaries)));
        hashcode = (hashcode * 397) ^ ((!__isset.bonusPoints) ? 0 : (global::Thrift.Collections.TCollections.GetHashCode(BonusPoints)));
        hashcode = (hashcode * 397) ^ ((!__isset.carStartPoints) ? 0 : (global::Thrift.Collections.TCollections.GetHashCode(CarStartPoints)));
        hashcode = (hashcode * 397) ^ ((!__isset.carRecoveryPoints) ? 0 : (global::Thrift.Collections.TCollections.GetHashCode(CarRecoveryPoints)));
      }
      return hashcode;
    }

    /// <summary>
    /// Prints only fields that are set and non-null, putting ", " before every entry except the
    /// first; with nothing set the result is "DriftScene()".
    /// </summary>
    public override string ToString() {
      TStringBuilder __sb = new TStringBuilder("DriftScene(");
      bool __first = true;
      if (Obstacles != null && __isset.obstacles) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Obstacles: ");
        __sb.Append(Obstacles);
      }
      if (Roads != null && __isset.roads) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Roads: ");
        __sb.Append(Roads);
      }
      if (Boundaries != null && __isset.boundaries) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Boundaries: ");
        __sb.Append(Boundaries);
      }
      if (BonusPoints != null && __isset.bonusPoints) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("BonusPoints: ");
        __sb.Append(BonusPoints);
      }
      if (CarStartPoints != null && __isset.carStartPoints) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CarStartPoints: ");
        __sb.Append(CarStartPoints);
      }
      if (CarRecoveryPoints != null && __isset.carRecoveryPoints) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CarRecoveryPoints: ");
        __sb.Append(CarRecoveryPoints);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
