/*
 * Describes one entry with a string id, an int position and a string warfog id, and converts it to
 * and from JSON and Thrift protocol streams. Each property setter records its field in __isset,
 * and Write uses those flags to decide which of fields 1 to 3 to emit. The response types in this
 * set also read it as list elements: they construct a fresh instance per element and call the
 * matching Read.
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
public class MsgPortalTreasure : TBase
{
  private string _id;
  private int _position;
  private string _warfog_id;

  public MsgPortalTreasure() {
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

  public int Position
  {
    get
    {
      return _position;
    }
    set
    {
      __isset.position = true;
      this._position = value;
    }
  }

  public string Warfog_id
  {
    get
    {
      return _warfog_id;
    }
    set
    {
      __isset.warfog_id = true;
      this._warfog_id = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool id;
    public bool position;
    public bool warfog_id;
  }

  /// <summary>
  /// The explicit casts need the JSON value to hold the matching type: a string for id and
  /// warfog_id, and an int for position.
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
    string key_position = null;
    if (use_schema) {
      key_position = "2";
    }else {
      key_position = "position";
    }
    if (_value[key_position] != null) {
      this.__isset.position = true;
      Position = (int)_value[key_position];
    }
    string key_warfog_id = null;
    if (use_schema) {
      key_warfog_id = "3";
    }else {
      key_warfog_id = "warfog_id";
    }
    if (_value[key_warfog_id] != null) {
      this.__isset.warfog_id = true;
      Warfog_id = (string)_value[key_warfog_id];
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
            Id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Position is taken only from an I32 field. Any other type under id 2 is skipped, and
        // Position keeps its prior value, which is 0 for a new object.
        case 2:
          if (field.Type == TType.I32) {
            Position = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Warfog_id = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgPortalTreasure");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Id != null && __isset.id) {
      field.Name = "id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Id);
      oprot.WriteFieldEnd();
    }
    // Position has no null state, so only the flag decides. A Position set to 0 is written as 0,
    // while a Position that was never set is left out entirely.
    if (__isset.position) {
      field.Name = "position";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Position);
      oprot.WriteFieldEnd();
    }
    if (Warfog_id != null && __isset.warfog_id) {
      field.Name = "warfog_id";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Warfog_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Unlike Write, this prints Position even when it is unset, so an unset position shows as 0
  /// here.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgPortalTreasure(");
    __sb.Append("Id: ");
    __sb.Append(Id);
    __sb.Append(",Position: ");
    __sb.Append(Position);
    __sb.Append(",Warfog_id: ");
    __sb.Append(Warfog_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
