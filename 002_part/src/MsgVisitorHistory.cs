/*
 * Carries seven optional fields (two ints, four strings and a nested MsgHero) and converts them to
 * and from a LitJson tree or a Thrift protocol. Each setter marks its __isset flag, which is how
 * Write tells an int that was never assigned from one holding 0. Both Read overloads build a fresh
 * MsgHero and hand it the same JSON key style or the same protocol. Write passes the protocol on
 * to the hero's own Write.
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
public class MsgVisitorHistory : TBase
{
  /// <summary>
  /// Ints default to 0 and can never be null, so the __isset flag alone decides whether they are
  /// serialized.
  /// </summary>
  private int _amount;
  private int _created_ago;
  private string _dev_rank;
  private string _lord_id;
  private string _lord_name;
  /// <summary>
  /// Both Read overloads replace this reference with a new instance; they do not fill the existing
  /// one.
  /// </summary>
  private MsgHero _picked_hero;
  private string _type_history;

  public MsgVisitorHistory() {
  }

  public int Amount
  {
    get
    {
      return _amount;
    }
    set
    {
      // Because the flag is set here, assigning Amount = 0 still writes field 1. An instance whose
      // Amount was never assigned leaves field 1 out.
      __isset.amount = true;
      this._amount = value;
    }
  }

  public int Created_ago
  {
    get
    {
      return _created_ago;
    }
    set
    {
      __isset.created_ago = true;
      this._created_ago = value;
    }
  }

  public string Dev_rank
  {
    get
    {
      return _dev_rank;
    }
    set
    {
      __isset.dev_rank = true;
      this._dev_rank = value;
    }
  }

  public string Lord_id
  {
    get
    {
      return _lord_id;
    }
    set
    {
      __isset.lord_id = true;
      this._lord_id = value;
    }
  }

  public string Lord_name
  {
    get
    {
      return _lord_name;
    }
    set
    {
      __isset.lord_name = true;
      this._lord_name = value;
    }
  }

  public MsgHero Picked_hero
  {
    get
    {
      return _picked_hero;
    }
    set
    {
      __isset.picked_hero = true;
      this._picked_hero = value;
    }
  }

  public string Type_history
  {
    get
    {
      return _type_history;
    }
    set
    {
      __isset.type_history = true;
      this._type_history = value;
    }
  }

  /// <summary>
  /// Neither Read clears these flags. An instance read twice keeps the first read's values and
  /// flags for any field the second input lacks.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool amount;
    public bool created_ago;
    public bool dev_rank;
    public bool lord_id;
    public bool lord_name;
    public bool picked_hero;
    public bool type_history;
  }

  /// <summary>
  /// With use_schema the keys run from "1" to "7" in Thrift field ID order; otherwise they are the
  /// snake_case names. A null lookup leaves that field and its flag untouched.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_amount = null;
    if (use_schema) {
      key_amount = "1";
    }else {
      key_amount = "amount";
    }
    if (_value[key_amount] != null) {
      this.__isset.amount = true;
      // The JSON value is turned into an int through LitJson's explicit conversion.
      Amount = (int)_value[key_amount];
    }
    string key_created_ago = null;
    if (use_schema) {
      key_created_ago = "2";
    }else {
      key_created_ago = "created_ago";
    }
    if (_value[key_created_ago] != null) {
      this.__isset.created_ago = true;
      Created_ago = (int)_value[key_created_ago];
    }
    string key_dev_rank = null;
    if (use_schema) {
      key_dev_rank = "3";
    }else {
      key_dev_rank = "dev_rank";
    }
    if (_value[key_dev_rank] != null) {
      this.__isset.dev_rank = true;
      Dev_rank = (string)_value[key_dev_rank];
    }
    string key_lord_id = null;
    if (use_schema) {
      key_lord_id = "4";
    }else {
      key_lord_id = "lord_id";
    }
    if (_value[key_lord_id] != null) {
      this.__isset.lord_id = true;
      Lord_id = (string)_value[key_lord_id];
    }
    string key_lord_name = null;
    if (use_schema) {
      key_lord_name = "5";
    }else {
      key_lord_name = "lord_name";
    }
    if (_value[key_lord_name] != null) {
      this.__isset.lord_name = true;
      Lord_name = (string)_value[key_lord_name];
    }
    string key_picked_hero = null;
    if (use_schema) {
      key_picked_hero = "6";
    }else {
      key_picked_hero = "picked_hero";
    }
    if (_value[key_picked_hero] != null) {
      this.__isset.picked_hero = true;
      // The child reads from the sub-object under key "6" or "picked_hero" with the same
      // use_schema, so its keys follow the parent's naming style.
      Picked_hero = new MsgHero();
      Picked_hero.Read(_value[key_picked_hero], use_schema);
    }
    string key_type_history = null;
    if (use_schema) {
      key_type_history = "7";
    }else {
      key_type_history = "type_history";
    }
    if (_value[key_type_history] != null) {
      this.__isset.type_history = true;
      Type_history = (string)_value[key_type_history];
    }
  }

  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    // Loops over field headers until the Stop marker. IDs outside 1 to 7 are skipped whole, so
    // newer senders can add fields without breaking this reader.
    while (true)
    {
      TField field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          // Fields 1 and 2 are accepted only as I32. If a sender uses another type, the value is
          // skipped and Amount and its flag stay as they were.
          if (field.Type == TType.I32) {
            Amount = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Created_ago = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Dev_rank = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.String) {
            Lord_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.String) {
            Lord_name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          // Field 6 must arrive as a struct. It is handed to a new MsgHero, which reads it from
          // the same protocol.
          if (field.Type == TType.Struct) {
            Picked_hero = new MsgHero();
            Picked_hero.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.String) {
            Type_history = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgVisitorHistory");
    oprot.WriteStructBegin(struc);
    // One TField object is reused for every field header and is overwritten before each
    // WriteFieldBegin.
    TField field = new TField();
    // Int fields are guarded only by their flag. String fields and the nested struct also need a
    // non-null value.
    if (__isset.amount) {
      field.Name = "amount";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Amount);
      oprot.WriteFieldEnd();
    }
    if (__isset.created_ago) {
      field.Name = "created_ago";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Created_ago);
      oprot.WriteFieldEnd();
    }
    if (Dev_rank != null && __isset.dev_rank) {
      field.Name = "dev_rank";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Dev_rank);
      oprot.WriteFieldEnd();
    }
    if (Lord_id != null && __isset.lord_id) {
      field.Name = "lord_id";
      field.Type = TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Lord_id);
      oprot.WriteFieldEnd();
    }
    if (Lord_name != null && __isset.lord_name) {
      field.Name = "lord_name";
      field.Type = TType.String;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Lord_name);
      oprot.WriteFieldEnd();
    }
    if (Picked_hero != null && __isset.picked_hero) {
      field.Name = "picked_hero";
      field.Type = TType.Struct;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      Picked_hero.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Type_history != null && __isset.type_history) {
      field.Name = "type_history";
      field.Type = TType.String;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_history);
      oprot.WriteFieldEnd();
    }
    // Fields are written in ascending ID order and closed with the Stop marker, which the Read
    // loop needs to finish.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgVisitorHistory(");
    __sb.Append("Amount: ");
    __sb.Append(Amount);
    __sb.Append(",Created_ago: ");
    __sb.Append(Created_ago);
    __sb.Append(",Dev_rank: ");
    __sb.Append(Dev_rank);
    __sb.Append(",Lord_id: ");
    __sb.Append(Lord_id);
    __sb.Append(",Lord_name: ");
    __sb.Append(Lord_name);
    __sb.Append(",Picked_hero: ");
    // Append(object) uses the nested value's ToString. A null Picked_hero adds nothing after the
    // label.
    __sb.Append(Picked_hero);
    __sb.Append(",Type_history: ");
    __sb.Append(Type_history);
    __sb.Append(")");
    return __sb.ToString();
  }

}
