/*
 * Holds a name, a remaining-round count, a nested MsgCost, a time limit and an expiry count, and
 * converts them to and from JSON and a Thrift protocol. The cost is not parsed here: a new MsgCost
 * is created and handed the same JSON slice or protocol. Every setter raises a flag in __isset,
 * and Write uses those flags to choose fields, with an added non-null check for the name and the
 * cost. Field numbers 1 to 5 serve as binary IDs and as schema-mode JSON keys, in the same order
 * in every method.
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
public class MsgBlackHole : TBase
{
  private string _name;
  private int _round_remains;
  private MsgCost _cost;
  private int _time_limit;
  private int _expires_in;

  public MsgBlackHole() {
  }

  public string Name
  {
    get
    {
      return _name;
    }
    set
    {
      __isset.name = true;
      this._name = value;
    }
  }

  public int Round_remains
  {
    get
    {
      return _round_remains;
    }
    set
    {
      __isset.round_remains = true;
      this._round_remains = value;
    }
  }

  public MsgCost Cost
  {
    get
    {
      return _cost;
    }
    set
    {
      __isset.cost = true;
      this._cost = value;
    }
  }

  public int Time_limit
  {
    get
    {
      return _time_limit;
    }
    set
    {
      __isset.time_limit = true;
      this._time_limit = value;
    }
  }

  public int Expires_in
  {
    get
    {
      return _expires_in;
    }
    set
    {
      __isset.expires_in = true;
      this._expires_in = value;
    }
  }

  /// <summary>
  /// One flag per field, all false on a new instance. The setters raise them, and the code here
  /// never lowers them.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool name;
    public bool round_remains;
    public bool cost;
    public bool time_limit;
    public bool expires_in;
  }

  /// <summary>
  /// Keys are chosen per field: "1" to "5" when use_schema is true, the field names otherwise. Each
  /// non-null entry is converted and stored; a null entry leaves its field and flag as they were.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_name = null;
    if (use_schema) {
      key_name = "1";
    }else {
      key_name = "name";
    }
    if (_value[key_name] != null) {
      this.__isset.name = true;
      Name = (string)_value[key_name];
    }
    string key_round_remains = null;
    if (use_schema) {
      key_round_remains = "2";
    }else {
      key_round_remains = "round_remains";
    }
    if (_value[key_round_remains] != null) {
      this.__isset.round_remains = true;
      Round_remains = (int)_value[key_round_remains];
    }
    string key_cost = null;
    if (use_schema) {
      key_cost = "3";
    }else {
      key_cost = "cost";
    }
    // The nested cost gets the same use_schema value, so its keys must follow the same style as
    // the outer object.
    if (_value[key_cost] != null) {
      this.__isset.cost = true;
      Cost = new MsgCost();
      Cost.Read(_value[key_cost], use_schema);
    }
    string key_time_limit = null;
    if (use_schema) {
      key_time_limit = "4";
    }else {
      key_time_limit = "time_limit";
    }
    if (_value[key_time_limit] != null) {
      this.__isset.time_limit = true;
      Time_limit = (int)_value[key_time_limit];
    }
    string key_expires_in = null;
    if (use_schema) {
      key_expires_in = "5";
    }else {
      key_expires_in = "expires_in";
    }
    if (_value[key_expires_in] != null) {
      this.__isset.expires_in = true;
      Expires_in = (int)_value[key_expires_in];
    }
  }

  /// <summary>
  /// Loops over field headers until Stop. Each case checks both the ID and the wire type before
  /// reading; anything else is skipped, so the next header is still found correctly.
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
            Name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Round_remains = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          // A new MsgCost replaces the old one before reading, so no values carry over from an
          // earlier cost.
          if (field.Type == TType.Struct) {
            Cost = new MsgCost();
            Cost.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Time_limit = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Expires_in = iprot.ReadI32();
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
    TStruct struc = new TStruct("MsgBlackHole");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Name != null && __isset.name) {
      field.Name = "name";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Name);
      oprot.WriteFieldEnd();
    }
    // The three integers are sent whenever flagged, including 0. The name and the cost are also
    // left out when null.
    if (__isset.round_remains) {
      field.Name = "round_remains";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Round_remains);
      oprot.WriteFieldEnd();
    }
    if (Cost != null && __isset.cost) {
      field.Name = "cost";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Cost.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (__isset.time_limit) {
      field.Name = "time_limit";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Time_limit);
      oprot.WriteFieldEnd();
    }
    if (__isset.expires_in) {
      field.Name = "expires_in";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Expires_in);
      oprot.WriteFieldEnd();
    }
    // Closes the field list. The reader's loop stops only at this marker.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgBlackHole(");
    __sb.Append("Name: ");
    __sb.Append(Name);
    __sb.Append(",Round_remains: ");
    __sb.Append(Round_remains);
    __sb.Append(",Cost: ");
    // The cost prints through its own ToString. A null cost leaves nothing after its label.
    __sb.Append(Cost);
    __sb.Append(",Time_limit: ");
    __sb.Append(Time_limit);
    __sb.Append(",Expires_in: ");
    __sb.Append(Expires_in);
    __sb.Append(")");
    return __sb.ToString();
  }

}
