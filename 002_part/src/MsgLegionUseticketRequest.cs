/*
 * Carries a pack type string and a use count, converting them to and from a LitJson tree or a
 * Thrift stream under IDs 1 and 2. Write treats the two fields differently: the string needs a
 * non-null value and its flag, while the int needs only its flag because it cannot be null.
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
public class MsgLegionUseticketRequest : TBase
{
  private string _type_pack;
  /// <summary>
  /// Defaults to 0 with its flag clear, so an untouched instance writes no count at all; assigning
  /// 0 through the property does write it.
  /// </summary>
  private int _use_count;

  public MsgLegionUseticketRequest() {
  }

  public string Type_pack
  {
    get
    {
      return _type_pack;
    }
    set
    {
      __isset.type_pack = true;
      this._type_pack = value;
    }
  }

  public int Use_count
  {
    get
    {
      return _use_count;
    }
    set
    {
      __isset.use_count = true;
      this._use_count = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool type_pack;
    public bool use_count;
  }

  /// <summary>
  /// Example with use_schema true: {"1":"a","2":3} gives Type_pack "a" and Use_count 3, with both
  /// flags set. With {"1":"a"} alone, Use_count and its flag stay as they were.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_type_pack = null;
    if (use_schema) {
      key_type_pack = "1";
    }else {
      key_type_pack = "type_pack";
    }
    if (_value[key_type_pack] != null) {
      this.__isset.type_pack = true;
      Type_pack = (string)_value[key_type_pack];
    }
    string key_use_count = null;
    if (use_schema) {
      key_use_count = "2";
    }else {
      key_use_count = "use_count";
    }
    if (_value[key_use_count] != null) {
      this.__isset.use_count = true;
      Use_count = (int)_value[key_use_count];
    }
  }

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
            Type_pack = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          // A count sent with any type other than I32 is skipped, and Use_count keeps its prior
          // value.
          if (field.Type == TType.I32) {
            Use_count = iprot.ReadI32();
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
    TStruct struc = new TStruct("MsgLegionUseticketRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Type_pack != null && __isset.type_pack) {
      field.Name = "type_pack";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_pack);
      oprot.WriteFieldEnd();
    }
    // There is no null check: the flag alone decides, so a count of 0 set through the property is
    // written as 0.
    if (__isset.use_count) {
      field.Name = "use_count";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Use_count);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLegionUseticketRequest(");
    __sb.Append("Type_pack: ");
    __sb.Append(Type_pack);
    __sb.Append(",Use_count: ");
    // Append(int) prints the number, so an unset count shows as 0, the same as an explicit 0.
    __sb.Append(Use_count);
    __sb.Append(")");
    return __sb.ToString();
  }

}
