/*
 * Pairs two MsgLegion records, one under Legion and the other under Opp_legion, and converts them
 * to and from JSON and Thrift. Both fields follow the same pattern: setters raise presence flags,
 * and the readers create a fresh MsgLegion per field and let it decode itself. Write emits each
 * set, non-null field in ID order, 1 then 2.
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
public class MsgLegionPair : TBase
{
  private MsgLegion _legion;
  private MsgLegion _opp_legion;

  public MsgLegionPair() {
  }

  public MsgLegion Legion
  {
    get
    {
      return _legion;
    }
    set
    {
      __isset.legion = true;
      this._legion = value;
    }
  }

  public MsgLegion Opp_legion
  {
    get
    {
      return _opp_legion;
    }
    set
    {
      __isset.opp_legion = true;
      this._opp_legion = value;
    }
  }

  /// <summary>
  /// The flags are independent, so either legion can be present without the other.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool legion;
    public bool opp_legion;
  }

  /// <summary>
  /// Keys are "1" and "2" with use_schema, otherwise "legion" and "opp_legion"; a missing or null
  /// entry leaves that side unchanged.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_legion = null;
    if (use_schema) {
      key_legion = "1";
    }else {
      key_legion = "legion";
    }
    if (_value[key_legion] != null) {
      this.__isset.legion = true;
      Legion = new MsgLegion();
      Legion.Read(_value[key_legion], use_schema);
    }
    string key_opp_legion = null;
    if (use_schema) {
      key_opp_legion = "2";
    }else {
      key_opp_legion = "opp_legion";
    }
    if (_value[key_opp_legion] != null) {
      this.__isset.opp_legion = true;
      Opp_legion = new MsgLegion();
      Opp_legion.Read(_value[key_opp_legion], use_schema);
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
      // The field ID, not its position, decides which property receives the struct, so the two
      // fields may arrive in either order. A repeated ID replaces the earlier object.
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.Struct) {
            Legion = new MsgLegion();
            Legion.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Opp_legion = new MsgLegion();
            Opp_legion.Read(iprot);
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
    TStruct struc = new TStruct("MsgLegionPair");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Setting a property to null after assignment keeps its flag true, but the null check still
    // drops it from the output.
    if (Legion != null && __isset.legion) {
      field.Name = "legion";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Legion.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Opp_legion != null && __isset.opp_legion) {
      field.Name = "opp_legion";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Opp_legion.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLegionPair(");
    __sb.Append("Legion: ");
    __sb.Append(Legion);
    __sb.Append(",Opp_legion: ");
    __sb.Append(Opp_legion);
    __sb.Append(")");
    return __sb.ToString();
  }

}
