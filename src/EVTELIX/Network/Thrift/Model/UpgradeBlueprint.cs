/*
 * Holds a blueprint's car ID, category, unit, schema, plus points and brand, and reads and writes
 * them as a Thrift struct with field IDs 1 to 6. Setters raise the matching __isset flag, and
 * Write, Equals, GetHashCode and ToString act only on flagged fields. Read assigns through those
 * same setters, so a field read from the stream becomes set exactly as if a caller had assigned
 * it.
 */
using System;
using System.Linq;
using Thrift.Protocol;
using Thrift.Transport;
using Thrift.Collections;


namespace EVTELIX.Network.Thrift.Model
{
  [Serializable]
  public class UpgradeBlueprint : TBase
  {
    private int _carId;
    private UpgradeCategory _category;
    private UpgradeUnit _unit;
    private short _schema;
    private int _plusPoints;
    private UpgradeBrand _brand;

    /// <summary>
    /// This flag set is public; clearing a flag hides that field from Write, Equals, hashing and
    /// printing without changing its stored value.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool carId;
      public bool category;
      public bool unit;
      public bool schema;
      public bool plusPoints;
      public bool brand;
    }

    /// <summary>
    /// Starts with no field set, so Write emits only the header and stop field until a property is
    /// assigned.
    /// </summary>
    public UpgradeBlueprint() {
    }

    public int CarId
    {
      get
      {
        return _carId;
      }
      set
      {
        // Assigning any value, 0 included, marks CarId as present.
        __isset.carId = true;
        this._carId = value;
      }
    }

    public UpgradeCategory Category
    {
      get
      {
        return _category;
      }
      set
      {
        __isset.category = true;
        this._category = value;
      }
    }

    public UpgradeUnit Unit
    {
      get
      {
        return _unit;
      }
      set
      {
        __isset.unit = true;
        this._unit = value;
      }
    }

    public short Schema
    {
      get
      {
        return _schema;
      }
      set
      {
        __isset.schema = true;
        this._schema = value;
      }
    }

    public int PlusPoints
    {
      get
      {
        return _plusPoints;
      }
      set
      {
        __isset.plusPoints = true;
        this._plusPoints = value;
      }
    }

    public UpgradeBrand Brand
    {
      get
      {
        return _brand;
      }
      set
      {
        __isset.brand = true;
        this._brand = value;
      }
    }

    /// <summary>
    /// Merges one struct into this instance; fields the stream omits keep their earlier value and
    /// flag.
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
            // A matching ID that arrives with another wire type is skipped and leaves the field
            // and its flag unchanged.
            if (field.Type == TType.I32) {
              CarId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              // Enums travel as I32 and are cast without checking that the number names a defined
              // member.
              Category = (UpgradeCategory)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              Unit = (UpgradeUnit)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I16) {
              // Schema is the only 16-bit field here, so it is read with ReadI16 and only when the
              // wire type is I16.
              Schema = iprot.ReadI16();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              PlusPoints = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I32) {
              Brand = (UpgradeBrand)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped, so extra fields from a peer do not stop the read.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Emits the flagged fields in ID order 1 to 6, writes enums as their int values, and ends with
    /// the stop field; a single TField is reused for each field.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("UpgradeBlueprint");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.carId) {
        field.Name = "carId";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CarId);
        oprot.WriteFieldEnd();
      }
      if (__isset.category) {
        field.Name = "category";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Category);
        oprot.WriteFieldEnd();
      }
      if (__isset.unit) {
        field.Name = "unit";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Unit);
        oprot.WriteFieldEnd();
      }
      if (__isset.schema) {
        field.Name = "schema";
        field.Type = TType.I16;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(Schema);
        oprot.WriteFieldEnd();
      }
      if (__isset.plusPoints) {
        field.Name = "plusPoints";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(PlusPoints);
        oprot.WriteFieldEnd();
      }
      if (__isset.brand) {
        field.Name = "brand";
        field.Type = TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Brand);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Two objects are equal when all six flags match and every set field holds the same value;
    /// unset fields are never compared.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as UpgradeBlueprint;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.carId == other.__isset.carId) && ((!__isset.carId) || (System.Object.Equals(CarId, other.CarId))))
        && ((__isset.category == other.__isset.category) && ((!__isset.category) || (System.Object.Equals(Category, other.Category))))
        && ((__isset.unit == other.__isset.unit) && ((!__isset.unit) || (System.Object.Equals(Unit, other.Unit))))
        && ((__isset.schema == other.__isset.schema) && ((!__isset.schema) || (System.Object.Equals(Schema, other.Schema))))
        && ((__isset.plusPoints == other.__isset.plusPoints) && ((!__isset.plusPoints) || (System.Object.Equals(PlusPoints, other.PlusPoints))))
        && ((__isset.brand == other.__isset.brand) && ((!__isset.brand) || (System.Object.Equals(Brand, other.Brand))));
    }

    /// <summary>
    /// Folds each set field in as hash*397 XOR its hash, with 0 for an unset field.
    /// Int32.GetHashCode returns the value itself, so with only CarId set to 7 the result is 7
    /// multiplied by 397 five more times, wrapping under unchecked.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (!__isset.carId ? 0 : (CarId.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.category ? 0 : (Category.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.unit ? 0 : (Unit.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.schema ? 0 : (Schema.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.plusPoints ? 0 : (PlusPoints.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.brand ? 0 : (Brand.GetHashCode()));
      }
      return hashcode;
    }

    /// <summary>
    /// Lists the flagged fields as Name: value joined by commas; with none set the result is
    /// UpgradeBlueprint().
    /// </summary>
    public override string ToString() {
      TStringBuilder __sb = new TStringBuilder("UpgradeBlueprint(");
      bool __first = true;
      if (__isset.carId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CarId: ");
        __sb.Append(CarId);
      }
      if (__isset.category) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Category: ");
        __sb.Append(Category);
      }
      if (__isset.unit) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Unit: ");
        __sb.Append(Unit);
      }
      if (__isset.schema) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Schema: ");
        __sb.Append(Schema);
      }
      if (__isset.plusPoints) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PlusPoints: ");
        __sb.Append(PlusPoints);
      }
      if (__isset.brand) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Brand: ");
        __sb.Append(Brand);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
