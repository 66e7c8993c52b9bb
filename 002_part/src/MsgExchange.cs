/*
 * Represents an exchange entry (id, title, a nested MsgReward, a send permission flag and two
 * integers) and serializes it via LitJson or a Thrift protocol. Setters mark fields in __isset,
 * and both Read methods write through those setters. Write emits a field when its flag is set and,
 * for the string and struct fields, only when the value is also non-null. In schema mode the JSON
 * keys are the same numbers 1 to 6 used as binary field IDs.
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
public class MsgExchange : TBase
{
  private string _id;
  private string _title;
  private MsgReward _reward;
  private bool _can_send;
  private int _lp_amount;
  private int _expires_in;

  public MsgExchange() {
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

  public string Title
  {
    get
    {
      return _title;
    }
    set
    {
      __isset.title = true;
      this._title = value;
    }
  }

  public MsgReward Reward
  {
    get
    {
      return _reward;
    }
    set
    {
      __isset.reward = true;
      this._reward = value;
    }
  }

  public bool Can_send
  {
    get
    {
      return _can_send;
    }
    set
    {
      __isset.can_send = true;
      this._can_send = value;
    }
  }

  public int Lp_amount
  {
    get
    {
      return _lp_amount;
    }
    set
    {
      __isset.lp_amount = true;
      this._lp_amount = value;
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
  /// One flag per field. The flags separate a 0 or false that was supplied from a value never
  /// provided, which matters for Lp_amount and Expires_in, whose default is 0.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool id;
    public bool title;
    public bool reward;
    public bool can_send;
    public bool lp_amount;
    public bool expires_in;
  }

  /// <summary>
  /// Chooses the numeric keys "1" to "6" or the field names. Present, non-null entries are cast to
  /// the property's type and assigned; absent ones leave the object as it was.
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
    string key_title = null;
    if (use_schema) {
      key_title = "2";
    }else {
      key_title = "title";
    }
    if (_value[key_title] != null) {
      this.__isset.title = true;
      Title = (string)_value[key_title];
    }
    string key_reward = null;
    if (use_schema) {
      key_reward = "3";
    }else {
      key_reward = "reward";
    }
    if (_value[key_reward] != null) {
      this.__isset.reward = true;
      // The nested reward is rebuilt from scratch and read with the same use_schema setting.
      Reward = new MsgReward();
      Reward.Read(_value[key_reward], use_schema);
    }
    string key_can_send = null;
    if (use_schema) {
      key_can_send = "4";
    }else {
      key_can_send = "can_send";
    }
    if (_value[key_can_send] != null) {
      this.__isset.can_send = true;
      Can_send = (bool)_value[key_can_send];
    }
    string key_lp_amount = null;
    if (use_schema) {
      key_lp_amount = "5";
    }else {
      key_lp_amount = "lp_amount";
    }
    if (_value[key_lp_amount] != null) {
      this.__isset.lp_amount = true;
      // The integer cast expects a JSON integer. For example, {"lp_amount": 50} sets Lp_amount to
      // 50 and flags it, while omitting the key leaves both untouched.
      Lp_amount = (int)_value[key_lp_amount];
    }
    string key_expires_in = null;
    if (use_schema) {
      key_expires_in = "6";
    }else {
      key_expires_in = "expires_in";
    }
    if (_value[key_expires_in] != null) {
      this.__isset.expires_in = true;
      Expires_in = (int)_value[key_expires_in];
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
      // Dispatches by field ID. Each case checks the expected wire type (String, Struct, Bool or
      // I32) and skips the value otherwise, and the default case skips unknown IDs.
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
            Title = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Struct) {
            // Reward is replaced by a new instance before MsgReward.Read consumes the nested
            // struct.
            Reward = new MsgReward();
            Reward.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.Bool) {
            Can_send = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Lp_amount = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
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
    TStruct struc = new TStruct("MsgExchange");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // String and struct fields need a non-null value as well as a flag: a Title set to null is
    // flagged but not written.
    if (Id != null && __isset.id) {
      field.Name = "id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Id);
      oprot.WriteFieldEnd();
    }
    if (Title != null && __isset.title) {
      field.Name = "title";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Title);
      oprot.WriteFieldEnd();
    }
    if (Reward != null && __isset.reward) {
      field.Name = "reward";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Reward.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (__isset.can_send) {
      field.Name = "can_send";
      field.Type = TType.Bool;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Can_send);
      oprot.WriteFieldEnd();
    }
    // Integers are written on the flag alone, so an assigned 0 is sent.
    if (__isset.lp_amount) {
      field.Name = "lp_amount";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Lp_amount);
      oprot.WriteFieldEnd();
    }
    if (__isset.expires_in) {
      field.Name = "expires_in";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Expires_in);
      oprot.WriteFieldEnd();
    }
    // Stop marker that Read's loop waits for.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Lists every field whatever its flag, so unprovided integers appear as 0 and a null Reward
  /// prints nothing after its label.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgExchange(");
    __sb.Append("Id: ");
    __sb.Append(Id);
    __sb.Append(",Title: ");
    __sb.Append(Title);
    __sb.Append(",Reward: ");
    __sb.Append(Reward);
    __sb.Append(",Can_send: ");
    __sb.Append(Can_send);
    __sb.Append(",Lp_amount: ");
    __sb.Append(Lp_amount);
    __sb.Append(",Expires_in: ");
    __sb.Append(Expires_in);
    __sb.Append(")");
    return __sb.ToString();
  }

}
