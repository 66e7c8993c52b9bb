/*
 * Holds an entry made of a card id string, an int level and a name string, and reads or writes it
 * through Thrift protocols and LitJson trees. Setters raise __isset flags; the readers assign
 * through them and Write checks them. Ids 1 to 3 are shared by the JSON schema keys and the binary
 * field ids.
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
public class MsgColosseumOpp : TBase
{
  private string _card_id;
  private int _level;
  private string _name;

  public MsgColosseumOpp() {
  }

  public string Card_id
  {
    get
    {
      return _card_id;
    }
    set
    {
      __isset.card_id = true;
      this._card_id = value;
    }
  }

  public int Level
  {
    get
    {
      return _level;
    }
    set
    {
      __isset.level = true;
      this._level = value;
    }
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

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool card_id;
    public bool level;
    public bool name;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_card_id = null;
    if (use_schema) {
      key_card_id = "1";
    }else {
      key_card_id = "card_id";
    }
    if (_value[key_card_id] != null) {
      this.__isset.card_id = true;
      Card_id = (string)_value[key_card_id];
    }
    string key_level = null;
    if (use_schema) {
      key_level = "2";
    }else {
      key_level = "level";
    }
    // Level is cast from the JSON value to int. In schema mode its key is "2", matching protocol
    // id 2.
    if (_value[key_level] != null) {
      this.__isset.level = true;
      Level = (int)_value[key_level];
    }
    string key_name = null;
    if (use_schema) {
      key_name = "3";
    }else {
      key_name = "name";
    }
    if (_value[key_name] != null) {
      this.__isset.name = true;
      Name = (string)_value[key_name];
    }
  }

  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    while (true)
    {
      // Fields are matched by id, so the stream's order does not matter. Unknown ids are skipped,
      // and the loop ends at Stop.
      TField field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.String) {
            Card_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          // Level must arrive as I32. A string or any other type under id 2 is skipped, leaving
          // Level and its flag unchanged.
          if (field.Type == TType.I32) {
            Level = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Name = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgColosseumOpp");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Card_id != null && __isset.card_id) {
      field.Name = "card_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Card_id);
      oprot.WriteFieldEnd();
    }
    // Level is written on its flag alone, since an int has no null. The two strings also need a
    // non-null value, so Card_id set to null is dropped even though it is flagged.
    if (__isset.level) {
      field.Name = "level";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Level);
      oprot.WriteFieldEnd();
    }
    if (Name != null && __isset.name) {
      field.Name = "name";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Name);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    // Unset strings print as nothing after their labels, and an unset Level prints as 0.
    StringBuilder __sb = new StringBuilder("MsgColosseumOpp(");
    __sb.Append("Card_id: ");
    __sb.Append(Card_id);
    __sb.Append(",Level: ");
    __sb.Append(Level);
    __sb.Append(",Name: ");
    __sb.Append(Name);
    __sb.Append(")");
    return __sb.ToString();
  }

}
