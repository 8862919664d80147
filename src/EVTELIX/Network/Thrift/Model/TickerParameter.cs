/*
 * Holds an identifier plus optional typed values, each either single or as a list: strings, 32-
 * and 64-bit integers, booleans and byte arrays. It converts them to and from the Thrift wire
 * format. Which slots are filled is tracked by the nested Isset flags, and every property setter
 * switches its flag on. Read fills slots through those setters, while Write, Equals, GetHashCode
 * and ToString consult the flags, so an unset slot is skipped or treated as absent. The code does
 * not restrict an instance to a single value slot.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Transport;
using Thrift.Collections;

namespace EVTELIX.Network.Thrift.Model
{
  /// <summary>
  /// Wire field IDs 1 to 11 map to _id, the five list slots and the five single-value slots in
  /// declaration order. Read and Write must keep those IDs and wire types in step.
  /// </summary>
  [Serializable]
  public class TickerParameter : TBase, TAbstractBase
  {
    /// <summary>
    /// Stored as an enum but carried on the wire as a plain i32 in field 1.
    /// </summary>
    private TickerParameterId __id;

    private List<string> _value_string_list;

    private List<int> _value_i32_list;

    private List<long> _value_i64_list;

    private List<bool> _value_bool_list;

    private List<byte[]> _value_binary_list;

    private string _value_string;

    private int _value_i32;

    private long _value_i64;

    private bool _value_bool;

    private byte[] _value_binary;

    /// <summary>
    /// Holds one flag per field, set by the matching property setter. A default struct has every
    /// flag false, so a new instance counts as empty.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Leaves every field and flag at its default, so nothing is written, compared or printed until
    /// a property is assigned.
    /// </summary>
    public TickerParameter()
    {
    }

    /// <summary>
    /// Setting any of these properties, even to null or zero, marks the field present. Only writing
    /// __isset directly clears a flag again.
    /// </summary>
    public TickerParameterId _id
    {
      get
      {
        return this.__id;
      }
      set
      {
        this.__isset._id = true;
        this.__id = value;
      }
    }

    public List<string> Value_string_list
    {
      get
      {
        return this._value_string_list;
      }
      set
      {
        this.__isset.value_string_list = true;
        this._value_string_list = value;
      }
    }

    public List<int> Value_i32_list
    {
      get
      {
        return this._value_i32_list;
      }
      set
      {
        this.__isset.value_i32_list = true;
        this._value_i32_list = value;
      }
    }

    public List<long> Value_i64_list
    {
      get
      {
        return this._value_i64_list;
      }
      set
      {
        this.__isset.value_i64_list = true;
        this._value_i64_list = value;
      }
    }

    public List<bool> Value_bool_list
    {
      get
      {
        return this._value_bool_list;
      }
      set
      {
        this.__isset.value_bool_list = true;
        this._value_bool_list = value;
      }
    }

    public List<byte[]> Value_binary_list
    {
      get
      {
        return this._value_binary_list;
      }
      set
      {
        this.__isset.value_binary_list = true;
        this._value_binary_list = value;
      }
    }

    public string Value_string
    {
      get
      {
        return this._value_string;
      }
      set
      {
        this.__isset.value_string = true;
        this._value_string = value;
      }
    }

    public int Value_i32
    {
      get
      {
        return this._value_i32;
      }
      set
      {
        this.__isset.value_i32 = true;
        this._value_i32 = value;
      }
    }

    public long Value_i64
    {
      get
      {
        return this._value_i64;
      }
      set
      {
        this.__isset.value_i64 = true;
        this._value_i64 = value;
      }
    }

    public bool Value_bool
    {
      get
      {
        return this._value_bool;
      }
      set
      {
        this.__isset.value_bool = true;
        this._value_bool = value;
      }
    }

    public byte[] Value_binary
    {
      get
      {
        return this._value_binary;
      }
      set
      {
        this.__isset.value_binary = true;
        this._value_binary = value;
      }
    }

    /// <summary>
    /// Fills this instance from iprot by reading field headers until a Stop field; the protocol
    /// must be positioned at the start of a struct. Fields absent from the input keep whatever
    /// values and flags the instance already had, so reading into a reused object can mix old and
    /// new data.
    /// </summary>
    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        // A Stop header marks the end of the struct, as produced by WriteFieldStop; it is the only
        // way out of the loop.
        if (field.Type == TType.Stop)
        {
          break;
        }
        switch (field.ID)
        {
          case 1:
            // A field is taken only when both its ID and its wire type match; otherwise it is
            // skipped.
            if (field.Type == TType.I32)
            {
              // The i32 is cast straight to the enum, so any number is accepted, including values
              // with no named member.
              this._id = (TickerParameterId)iprot.ReadI32();
            }
            else
            {
              // Skipping consumes the whole mismatched value, so the next ReadFieldBegin starts on
              // a field header.
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.List)
            {
              // A fresh list replaces any earlier one and is assigned before elements are added,
              // so a zero-count list still ends up set and empty.
              this.Value_string_list = new List<string>();
              TList _list = iprot.ReadListBegin();
              // The loop bound is the element count from the list header; each element is read
              // with the reader for its declared type.
              for (int _i = 0; _i < _list.Count; ++_i)
              {
                string _elem = null;
                _elem = iprot.ReadString();
                this.Value_string_list.Add(_elem);
              }
              iprot.ReadListEnd();
            }
            else
            {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.List)
            {
              this.Value_i32_list = new List<int>();
              TList _list = iprot.ReadListBegin();
              for (int _i = 0; _i < _list.Count; ++_i)
              {
                int _elem = 0;
                _elem = iprot.ReadI32();
                this.Value_i32_list.Add(_elem);
              }
              iprot.ReadListEnd();
            }
            else
            {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.List)
            {
              this.Value_i64_list = new List<long>();
              TList _list = iprot.ReadListBegin();
              for (int _i = 0; _i < _list.Count; ++_i)
              {
                long _elem = (long)0;
                _elem = iprot.ReadI64();
                this.Value_i64_list.Add(_elem);
              }
              iprot.ReadListEnd();
            }
            else
            {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.List)
            {
              this.Value_bool_list = new List<bool>();
              TList _list = iprot.ReadListBegin();
              for (int _i = 0; _i < _list.Count; ++_i)
              {
                bool _elem = false;
                _elem = iprot.ReadBool();
                this.Value_bool_list.Add(_elem);
              }
              iprot.ReadListEnd();
            }
            else
            {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.List)
            {
              this.Value_binary_list = new List<byte[]>();
              TList _list = iprot.ReadListBegin();
              for (int _i = 0; _i < _list.Count; ++_i)
              {
                byte[] _elem = null;
                _elem = iprot.ReadBinary();
                this.Value_binary_list.Add(_elem);
              }
              iprot.ReadListEnd();
            }
            else
            {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.String)
            {
              this.Value_string = iprot.ReadString();
            }
            else
            {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.I32)
            {
              this.Value_i32 = iprot.ReadI32();
            }
            else
            {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.I64)
            {
              this.Value_i64 = iprot.ReadI64();
            }
            else
            {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.Bool)
            {
              this.Value_bool = iprot.ReadBool();
            }
            else
            {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            // Binary data travels under the Thrift String type, so field 11 is checked against
            // TType.String and then read with ReadBinary.
            if (field.Type == TType.String)
            {
              this.Value_binary = iprot.ReadBinary();
            }
            else
            {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown field IDs are skipped, which lets input carrying extra fields still be read.
          default:
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes the set fields in ID order, then a Stop marker. A reference-type field is written
    /// only when its flag is set and it is not null, while value-type fields need only the flag.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      TStruct struc = new TStruct("TickerParameter");
      oprot.WriteStructBegin(struc);
      // The same TField instance is reused, its name, type and ID overwritten before each
      // WriteFieldBegin.
      TField field = new TField()
      {
        Name = "_id",
        Type = TType.I32,
        ID = (short)1
      };
      // _id is an enum and can never be null, so the flag alone decides whether it is written.
      if (this.__isset._id)
      {
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)this._id);
        oprot.WriteFieldEnd();
      }
      // A list that is flagged but null is left out entirely, so a reader sees that field as
      // absent.
      if (Value_string_list != null && __isset.value_string_list)
      {
        field.Name = "value_string_list";
        field.Type = TType.List;
        field.ID = (short)2;
        oprot.WriteFieldBegin(field);
        // The list header records the element type and the current Count, which Read then uses as
        // its loop bound.
        oprot.WriteListBegin(new TList(TType.String, this.Value_string_list.Count));
        foreach (string _iter12 in this.Value_string_list)
        {
          oprot.WriteString(_iter12);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (Value_i32_list != null && __isset.value_i32_list)
      {
        field.Name = "value_i32_list";
        field.Type = TType.List;
        field.ID = (short)3;
        oprot.WriteFieldBegin(field);
        oprot.WriteListBegin(new TList(TType.I32, this.Value_i32_list.Count));
        foreach (int _iter13 in this.Value_i32_list)
        {
          oprot.WriteI32(_iter13);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (Value_i64_list != null && __isset.value_i64_list)
      {
        field.Name = "value_i64_list";
        field.Type = TType.List;
        field.ID = (short)4;
        oprot.WriteFieldBegin(field);
        oprot.WriteListBegin(new TList(TType.I64, this.Value_i64_list.Count));
        foreach (long _iter14 in this.Value_i64_list)
        {
          oprot.WriteI64(_iter14);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (Value_bool_list != null && __isset.value_bool_list)
      {
        field.Name = "value_bool_list";
        field.Type = TType.List;
        field.ID = (short)5;
        oprot.WriteFieldBegin(field);
        oprot.WriteListBegin(new TList(TType.Bool, this.Value_bool_list.Count));
        foreach (bool _iter15 in this.Value_bool_list)
        {
          oprot.WriteBool(_iter15);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (Value_binary_list != null && __isset.value_binary_list)
      {
        field.Name = "value_binary_list";
        field.Type = TType.List;
        field.ID = (short)6;
        oprot.WriteFieldBegin(field);
        // Byte-array elements are declared with TType.String, the same wire type used for the
        // single binary field 11.
        oprot.WriteListBegin(new TList(TType.String, this.Value_binary_list.Count));
        foreach (byte[] _iter16 in this.Value_binary_list)
        {
          oprot.WriteBinary(_iter16);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (Value_string != null && __isset.value_string)
      {
        field.Name = "value_string";
        field.Type = TType.String;
        field.ID = (short)7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Value_string);
        oprot.WriteFieldEnd();
      }
      // A value of 0 is still written when flagged, because presence is decided by the flag, not
      // by the value.
      if (__isset.value_i32)
      {
        field.Name = "value_i32";
        field.Type = TType.I32;
        field.ID = (short)8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Value_i32);
        oprot.WriteFieldEnd();
      }
      if (__isset.value_i64)
      {
        field.Name = "value_i64";
        field.Type = TType.I64;
        field.ID = (short)9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Value_i64);
        oprot.WriteFieldEnd();
      }
      if (__isset.value_bool)
      {
        field.Name = "value_bool";
        field.Type = TType.Bool;
        field.ID = (short)10;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Value_bool);
        oprot.WriteFieldEnd();
      }
      if (Value_binary != null && __isset.value_binary)
      {
        field.Name = "value_binary";
        field.Type = TType.String;
        field.ID = (short)11;
        oprot.WriteFieldBegin(field);
        oprot.WriteBinary(Value_binary);
        oprot.WriteFieldEnd();
      }
      // The Stop marker ends Read's loop on the receiving side; without it a reader would treat
      // whatever follows as more fields.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Two instances are equal when every field has the same flag on both sides and, for each field
    /// set on both, the values match. Unset fields are never compared, so leftover values behind a
    /// false flag do not matter.
    /// </summary>
    public override bool Equals(object that)
    {
      bool flag;
      TickerParameter tickerParameter = that as TickerParameter;
      // Null or an object of any other type gives false.
      if (tickerParameter == null)
      {
        flag = false;
      }
      else if (object.ReferenceEquals(this, tickerParameter))
      {
        flag = true;
      }
      else
      {
        // Lists are compared through TCollections.Equals, while strings and scalars go through
        // object.Equals. For example, one side with Value_i32 set to 0 and the other with it unset
        // are not equal, even though both hold 0.
        flag = (this.__isset._id == tickerParameter.__isset._id) && (!this.__isset._id ? true : object.Equals(this._id, tickerParameter._id))
          && (this.__isset.value_string_list == tickerParameter.__isset.value_string_list) && (!this.__isset.value_string_list ? true : TCollections.Equals((IEnumerable)this.Value_string_list, (IEnumerable)tickerParameter.Value_string_list))
          && (this.__isset.value_i32_list == tickerParameter.__isset.value_i32_list) && (!this.__isset.value_i32_list ? true : TCollections.Equals((IEnumerable)this.Value_i32_list, (IEnumerable)tickerParameter.Value_i32_list))
          && (this.__isset.value_i64_list == tickerParameter.__isset.value_i64_list) && (!this.__isset.value_i64_list ? true : TCollections.Equals((IEnumerable)this.Value_i64_list, (IEnumerable)tickerParameter.Value_i64_list))
          && (this.__isset.value_bool_list == tickerParameter.__isset.value_bool_list) && (!this.__isset.value_bool_list ? true : TCollections.Equals((IEnumerable)this.Value_bool_list, (IEnumerable)tickerParameter.Value_bool_list))
          && (this.__isset.value_binary_list == tickerParameter.__isset.value_binary_list) && (!this.__isset.value_binary_list ? true : TCollections.Equals((IEnumerable)this.Value_binary_list, (IEnumerable)tickerParameter.Value_binary_list))
          && (this.__isset.value_string == tickerParameter.__isset.value_string) && (!this.__isset.value_string ? true : object.Equals(this.Value_string, tickerParameter.Value_string))
          && (this.__isset.value_i32 == tickerParameter.__isset.value_i32) && (!this.__isset.value_i32 ? true : object.Equals(this.Value_i32, tickerParameter.Value_i32))
          && (this.__isset.value_i64 == tickerParameter.__isset.value_i64) && (!this.__isset.value_i64 ? true : object.Equals(this.Value_i64, tickerParameter.Value_i64))
          && (this.__isset.value_bool == tickerParameter.__isset.value_bool) && (!this.__isset.value_bool ? true : object.Equals(this.Value_bool, tickerParameter.Value_bool))
          && (this.__isset.value_binary == tickerParameter.__isset.value_binary) && (!this.__isset.value_binary ? true : object.Equals(this.Value_binary, tickerParameter.Value_binary));
      }
      return flag;
    }

    /// <summary>
    /// Folds each field into an accumulator by multiplying by 397 and XOR-ing in the field's hash,
    /// with unset fields contributing 0; overflow wraps in the default unchecked context. With only
    /// Value_i32 = 5 set, the value stays 0 until that step gives 5, then the three later steps
    /// give 1985, 788045 and 312853865.
    /// </summary>
    public override int GetHashCode()
    {
      int hashcode = 0;
      hashcode = (hashcode * 397) ^ (!this.__isset._id ? 0 : this._id.GetHashCode());
      hashcode = (hashcode * 397) ^ (!this.__isset.value_string_list ? 0 : TCollections.GetHashCode((IEnumerable)Value_string_list));
      hashcode = (hashcode * 397) ^ (!this.__isset.value_i32_list ? 0 : TCollections.GetHashCode((IEnumerable)Value_i32_list));
      hashcode = (hashcode * 397) ^ (!this.__isset.value_i64_list ? 0 : TCollections.GetHashCode((IEnumerable)Value_i64_list));
      hashcode = (hashcode * 397) ^ (!this.__isset.value_bool_list ? 0 : TCollections.GetHashCode((IEnumerable)Value_bool_list));
      hashcode = (hashcode * 397) ^ (!this.__isset.value_binary_list ? 0 : TCollections.GetHashCode((IEnumerable)Value_binary_list));
      // A string that is set but null contributes 0 here instead of being hashed.
      hashcode = (hashcode * 397) ^ (!this.__isset.value_string || this.Value_string == null ? 0 : this.Value_string.GetHashCode());
      hashcode = (hashcode * 397) ^ (!this.__isset.value_i32 ? 0 : this.Value_i32.GetHashCode());
      hashcode = (hashcode * 397) ^ (!this.__isset.value_i64 ? 0 : this.Value_i64.GetHashCode());
      hashcode = (hashcode * 397) ^ (!this.__isset.value_bool ? 0 : this.Value_bool.GetHashCode());
      hashcode = (hashcode * 397) ^ (!this.__isset.value_binary ? 0 : this.Value_binary.GetHashCode());
      return hashcode;
    }

    /// <summary>
    /// Builds a one-line summary of the set fields in ID order, omitting null reference values.
    /// With only Value_i32 = 5 and Value_i64 = 7 set, it yields TickerParameter(Value_i32: 5,
    /// Value_i64: 7).
    /// </summary>
    public override string ToString()
    {
      TStringBuilder __sb = new TStringBuilder("TickerParameter(");

      // __first suppresses the separator before the first printed field, so the text never starts
      // with a comma; with no field set the result is just TickerParameter().
      bool __first = true;
      if (__isset._id)
      {
        if (!__first) __sb.Append(", ");
        __first = false;
        __sb.Append("_id: ");
        __sb.Append(this._id);
      }
      if (Value_string_list != null && __isset.value_string_list)
      {
        if (!__first) __sb.Append(", ");
        __first = false;
        __sb.Append("Value_string_list: ");
        __sb.Append(this.Value_string_list);
      }
      if (Value_i32_list != null && __isset.value_i32_list)
      {
        if (!__first) __sb.Append(", ");
        __first = false;
        __sb.Append("Value_i32_list: ");
        __sb.Append(this.Value_i32_list);
      }
      if (Value_i64_list != null && __isset.value_i64_list)
      {
        if (!__first) __sb.Append(", ");
        __first = false;
        __sb.Append("Value_i64_list: ");
        __sb.Append(this.Value_i64_list);
      }
      if (Value_bool_list != null && __isset.value_bool_list)
      {
        if (!__first) __sb.Append(", ");
        __first = false;
        __sb.Append("Value_bool_list: ");
        __sb.Append(this.Value_bool_list);
      }
      if (Value_binary_list != null && __isset.value_binary_list)
      {
        if (!__first) __sb.Append(", ");
        __first = false;
        __sb.Append("Value_binary_list: ");
        __sb.Append(this.Value_binary_list);
      }
      if (Value_string != null && __isset.value_string)
      {
        if (!__first) __sb.Append(", ");
        __first = false;
        __sb.Append("Value_string: ");
        __sb.Append(this.Value_string);
      }
      if (__isset.value_i32)
      {
        if (!__first) __sb.Append(", ");
        __first = false;
        __sb.Append("Value_i32: ");
        __sb.Append(this.Value_i32);
      }
      if (__isset.value_i64)
      {
        if (!__first) __sb.Append(", ");
        __first = false;
        __sb.Append("Value_i64: ");
        __sb.Append(this.Value_i64);
      }
      if (__isset.value_bool)
      {
        if (!__first) __sb.Append(", ");
        __first = false;
        __sb.Append("Value_bool: ");
        __sb.Append(this.Value_bool);
      }
      if (Value_binary != null && __isset.value_binary)
      {
        if (!__first) __sb.Append(", ");
        __first = false;
        __sb.Append("Value_binary: ");
        __sb.Append(this.Value_binary);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Each bool mirrors the field of the same name. Because this is a struct, a copy of __isset
    /// does not change when the instance's flags change later.
    /// </summary>
    [Serializable]
    public struct Isset
    {
      public bool _id;
      public bool value_string_list;
      public bool value_i32_list;
      public bool value_i64_list;
      public bool value_bool_list;
      public bool value_binary_list;
      public bool value_string;
      public bool value_i32;
      public bool value_i64;
      public bool value_bool;
      public bool value_binary;
    }
  }
}
