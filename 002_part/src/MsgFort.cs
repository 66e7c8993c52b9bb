/*
 * Holds two optional string fields, an id and a type_fort value, and moves them between memory,
 * LitJson trees and Thrift protocol streams. Each property setter raises the matching __isset
 * flag. Write checks those flags, so a field reaches the wire only after it has been assigned or
 * read in. Both Read overloads fill the same properties from their own source, and ToString
 * formats them for logs.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

[Serializable]
public class MsgFort : TBase
{
  private string _id;
  private string _type_fort;

  public MsgFort() {
  }

  public string Id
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

  public string Type_fort
  {
    get
    {
      return _type_fort;
    }
    set
    {
      __isset.type_fort = true;
      this._type_fort = value;
    }
  }

  /// <summary>
  /// Per-field presence flags, both false on a fresh instance, so Write emits an empty struct until
  /// a property has been set.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool id;
    public bool type_fort;
  }

  /// <summary>
  /// use_schema picks the lookup key: the numeric field id as a string ("1", "2") or the field
  /// name. A key whose indexed value is null is left alone, which keeps the property and its flag
  /// as they were. The string cast goes through LitJson's explicit conversion, so the stored JSON
  /// value must be a string.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_id = null;
    if (use_schema) {
      key_id = "1";
    }else {
      key_id = "id";
    }
    if (_value[key_id] != null) {
      this.__isset.id = true;
      Id = (string)_value[key_id];
    }
    string key_type_fort = null;
    if (use_schema) {
      key_type_fort = "2";
    }else {
      key_type_fort = "type_fort";
    }
    if (_value[key_type_fort] != null) {
      this.__isset.type_fort = true;
      Type_fort = (string)_value[key_type_fort];
    }
  }

  /// <summary>
  /// Reads fields until the Stop marker. Field 1 fills Id and field 2 fills Type_fort, but only
  /// when the field is tagged String. A wrong type or any other id is skipped whole, so the stream
  /// stays aligned and extra fields from a peer do no harm. A repeated id overwrites the earlier
  /// value.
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
          if (field.Type == TType.String) {
            Id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Type_fort = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgFort");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Both checks matter: assigning null through the setter still raises the flag, and this
    // condition keeps null away from WriteString.
    if (Id != null && __isset.id) {
      field.Name = "id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Id);
      oprot.WriteFieldEnd();
    }
    if (Type_fort != null && __isset.type_fort) {
      field.Name = "type_fort";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_fort);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// A null Id or Type_fort appends nothing, so only the label appears for it.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgFort(");
    __sb.Append("Id: ");
    __sb.Append(Id);
    __sb.Append(",Type_fort: ");
    __sb.Append(Type_fort);
    __sb.Append(")");
    return __sb.ToString();
  }

}
