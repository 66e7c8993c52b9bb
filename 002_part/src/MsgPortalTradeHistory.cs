/*
 * Represents one history entry made of an Is_sender flag, an Opposite_id string and an integer
 * Time, and converts it to and from LitJson data and a Thrift protocol.
 * MsgPortalTradehistoryResponse holds these as list elements and calls each entry's Read or Write
 * once per element. Presence is tracked in Isset: setters raise a flag, and Write skips unflagged
 * fields.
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
public class MsgPortalTradeHistory : TBase
{
  private bool _is_sender;
  private string _opposite_id;
  private int _time;

  public MsgPortalTradeHistory() {
  }

  public bool Is_sender
  {
    get
    {
      return _is_sender;
    }
    set
    {
      __isset.is_sender = true;
      this._is_sender = value;
    }
  }

  public string Opposite_id
  {
    get
    {
      return _opposite_id;
    }
    set
    {
      __isset.opposite_id = true;
      this._opposite_id = value;
    }
  }

  public int Time
  {
    get
    {
      return _time;
    }
    set
    {
      __isset.time = true;
      this._time = value;
    }
  }

  /// <summary>
  /// Flags start false on a new instance. Write tests them and not the values, so a default false
  /// or 0 goes out only after it is explicitly set.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool is_sender;
    public bool opposite_id;
    public bool time;
  }

  /// <summary>
  /// The keys are "1" to "3" under use_schema, and "is_sender", "opposite_id" and "time" otherwise.
  /// Time comes through LitJson's int cast, and an absent key leaves the old value and flag in
  /// place.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_is_sender = null;
    if (use_schema) {
      key_is_sender = "1";
    }else {
      key_is_sender = "is_sender";
    }
    if (_value[key_is_sender] != null) {
      this.__isset.is_sender = true;
      Is_sender = (bool)_value[key_is_sender];
    }
    string key_opposite_id = null;
    if (use_schema) {
      key_opposite_id = "2";
    }else {
      key_opposite_id = "opposite_id";
    }
    if (_value[key_opposite_id] != null) {
      this.__isset.opposite_id = true;
      Opposite_id = (string)_value[key_opposite_id];
    }
    string key_time = null;
    if (use_schema) {
      key_time = "3";
    }else {
      key_time = "time";
    }
    if (_value[key_time] != null) {
      this.__isset.time = true;
      Time = (int)_value[key_time];
    }
  }

  /// <summary>
  /// Field 1 must be Bool, field 2 String and field 3 I32. A mismatched or unknown field is skipped
  /// rather than read, so it changes no property.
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
          if (field.Type == TType.Bool) {
            Is_sender = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Opposite_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Time = iprot.ReadI32();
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

  /// <summary>
  /// Example: an instance with only Time = 0 set writes a single I32 field with ID 3 and value 0,
  /// then Stop. Opposite_id also needs a non-null value to be written.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgPortalTradeHistory");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (__isset.is_sender) {
      field.Name = "is_sender";
      field.Type = TType.Bool;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_sender);
      oprot.WriteFieldEnd();
    }
    if (Opposite_id != null && __isset.opposite_id) {
      field.Name = "opposite_id";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Opposite_id);
      oprot.WriteFieldEnd();
    }
    if (__isset.time) {
      field.Name = "time";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Time);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// A new instance prints "MsgPortalTradeHistory(Is_sender: False,Opposite_id: ,Time: 0)", the
  /// same as one whose fields were explicitly set to those values.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgPortalTradeHistory(");
    __sb.Append("Is_sender: ");
    __sb.Append(Is_sender);
    __sb.Append(",Opposite_id: ");
    __sb.Append(Opposite_id);
    __sb.Append(",Time: ");
    __sb.Append(Time);
    __sb.Append(")");
    return __sb.ToString();
  }

}
