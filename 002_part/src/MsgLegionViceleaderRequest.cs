/*
 * Carries a lord ID string and a boolean, converting them between objects, LitJson trees and
 * Thrift streams under field IDs 1 and 2. Write treats the two differently: the string needs a
 * non-null value and its flag, while the bool needs only its flag.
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
public class MsgLegionViceleaderRequest : TBase
{
  private string _appoint_lord_id;
  /// <summary>
  /// False with its flag clear by default. Write sends nothing for it until the property is
  /// assigned, and then sends false or true as set.
  /// </summary>
  private bool _is_vice_leader;

  public MsgLegionViceleaderRequest() {
  }

  public string Appoint_lord_id
  {
    get
    {
      return _appoint_lord_id;
    }
    set
    {
      __isset.appoint_lord_id = true;
      this._appoint_lord_id = value;
    }
  }

  public bool Is_vice_leader
  {
    get
    {
      return _is_vice_leader;
    }
    set
    {
      __isset.is_vice_leader = true;
      this._is_vice_leader = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool appoint_lord_id;
    public bool is_vice_leader;
  }

  /// <summary>
  /// Example with use_schema true: {"1":"a","2":false} sets Appoint_lord_id to "a" and
  /// Is_vice_leader to false, with both flags raised. If "2" is omitted, the bool and its flag stay
  /// as they were.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_appoint_lord_id = null;
    if (use_schema) {
      key_appoint_lord_id = "1";
    }else {
      key_appoint_lord_id = "appoint_lord_id";
    }
    if (_value[key_appoint_lord_id] != null) {
      this.__isset.appoint_lord_id = true;
      Appoint_lord_id = (string)_value[key_appoint_lord_id];
    }
    string key_is_vice_leader = null;
    if (use_schema) {
      key_is_vice_leader = "2";
    }else {
      key_is_vice_leader = "is_vice_leader";
    }
    if (_value[key_is_vice_leader] != null) {
      this.__isset.is_vice_leader = true;
      Is_vice_leader = (bool)_value[key_is_vice_leader];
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
            Appoint_lord_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          // Only a Bool wire type fills Is_vice_leader; any other type under ID 2 is skipped.
          if (field.Type == TType.Bool) {
            Is_vice_leader = iprot.ReadBool();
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
    TStruct struc = new TStruct("MsgLegionViceleaderRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Appoint_lord_id != null && __isset.appoint_lord_id) {
      field.Name = "appoint_lord_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Appoint_lord_id);
      oprot.WriteFieldEnd();
    }
    // Explicitly assigning false still writes the field, so the reading side's flag tells an
    // explicit false apart from an absent field.
    if (__isset.is_vice_leader) {
      field.Name = "is_vice_leader";
      field.Type = TType.Bool;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_vice_leader);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLegionViceleaderRequest(");
    __sb.Append("Appoint_lord_id: ");
    __sb.Append(Appoint_lord_id);
    __sb.Append(",Is_vice_leader: ");
    // Append(bool) prints True or False, so an unset flag shows as False, the same as an explicit
    // false.
    __sb.Append(Is_vice_leader);
    __sb.Append(")");
    return __sb.ToString();
  }

}
