/*
 * Carries one trade message of three optional fields between objects, LitJson data and a Thrift
 * protocol stream. Each property setter raises the field's Isset flag, and Write emits only
 * flagged fields, so a field counts as present once it has been assigned or read. Neither Read
 * overload clears earlier state, so any field missing from the input keeps its old value and flag.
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
public class MsgPortalTrade : TBase
{
  private string _id;
  private bool _is_sender;
  private string _receiver_spot;

  public MsgPortalTrade() {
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

  public string Receiver_spot
  {
    get
    {
      return _receiver_spot;
    }
    set
    {
      __isset.receiver_spot = true;
      this._receiver_spot = value;
    }
  }

  /// <summary>
  /// One presence flag per field. A new instance has every flag false, so it writes an empty struct
  /// until a property is set.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool id;
    public bool is_sender;
    public bool receiver_spot;
  }

  /// <summary>
  /// With use_schema the keys are the field IDs "1" to "3"; otherwise they are the field names. A
  /// value is taken only when the indexer returns non-null, and LitJson's explicit casts then
  /// convert it to string or bool.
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
    string key_is_sender = null;
    if (use_schema) {
      key_is_sender = "2";
    }else {
      key_is_sender = "is_sender";
    }
    if (_value[key_is_sender] != null) {
      this.__isset.is_sender = true;
      Is_sender = (bool)_value[key_is_sender];
    }
    string key_receiver_spot = null;
    if (use_schema) {
      key_receiver_spot = "3";
    }else {
      key_receiver_spot = "receiver_spot";
    }
    if (_value[key_receiver_spot] != null) {
      this.__isset.receiver_spot = true;
      Receiver_spot = (string)_value[key_receiver_spot];
    }
  }

  /// <summary>
  /// Loops until the Stop field and accepts fields in any order. A known ID with the wrong wire
  /// type, or an unknown ID, is skipped whole, so the next field header stays aligned.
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
          if (field.Type == TType.Bool) {
            Is_sender = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Receiver_spot = iprot.ReadString();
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
  /// One TField is reused, and its Name, Type and ID are reset before each header. A string field
  /// needs both its flag and a non-null value. Is_sender needs only its flag, so a set false is
  /// still written.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgPortalTrade");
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
    if (__isset.is_sender) {
      field.Name = "is_sender";
      field.Type = TType.Bool;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_sender);
      oprot.WriteFieldEnd();
    }
    if (Receiver_spot != null && __isset.receiver_spot) {
      field.Name = "receiver_spot";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Receiver_spot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Example: Id "a", Is_sender true and Receiver_spot null give "MsgPortalTrade(Id: a,Is_sender:
  /// True,Receiver_spot: )", because appending null adds nothing.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgPortalTrade(");
    __sb.Append("Id: ");
    __sb.Append(Id);
    __sb.Append(",Is_sender: ");
    __sb.Append(Is_sender);
    __sb.Append(",Receiver_spot: ");
    __sb.Append(Receiver_spot);
    __sb.Append(")");
    return __sb.ToString();
  }

}
