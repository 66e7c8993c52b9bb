/*
 * Holds a single record of three strings, a nested MsgReward and an int, and converts it to and
 * from LitJson JsonData or a Thrift protocol. Setters raise per-field flags in __isset. Both Read
 * paths assign through those setters, and Write sends only flagged fields, with non-null values
 * for the reference types. The reward is encoded and decoded by MsgReward's own methods with the
 * same protocol or use_schema value.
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
public class MsgDeposit : TBase
{
  private string _depo_id;
  private string _title;
  private string _desc;
  private MsgReward _reward;
  private int _expires_in;

  public MsgDeposit() {
  }

  public string Depo_id
  {
    get
    {
      return _depo_id;
    }
    set
    {
      __isset.depo_id = true;
      this._depo_id = value;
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

  public string Desc
  {
    get
    {
      return _desc;
    }
    set
    {
      __isset.desc = true;
      this._desc = value;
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
  /// Public field so that flag writes change this instance. Expires_in, the only value type here,
  /// is sent whenever its flag is set, including when it is 0.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool depo_id;
    public bool title;
    public bool desc;
    public bool reward;
    public bool expires_in;
  }

  /// <summary>
  /// With use_schema true the keys are "1" to "5", the field IDs as strings. Otherwise the keys are
  /// depo_id, title, desc, reward and expires_in. Each field is read only when its entry is
  /// non-null. Absent fields keep their earlier state.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_depo_id = null;
    if (use_schema) {
      key_depo_id = "1";
    }else {
      key_depo_id = "depo_id";
    }
    if (_value[key_depo_id] != null) {
      this.__isset.depo_id = true;
      // The JsonData is cast explicitly to string, so this entry has to hold a JSON string.
      Depo_id = (string)_value[key_depo_id];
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
    string key_desc = null;
    if (use_schema) {
      key_desc = "3";
    }else {
      key_desc = "desc";
    }
    if (_value[key_desc] != null) {
      this.__isset.desc = true;
      Desc = (string)_value[key_desc];
    }
    string key_reward = null;
    if (use_schema) {
      key_reward = "4";
    }else {
      key_reward = "reward";
    }
    if (_value[key_reward] != null) {
      this.__isset.reward = true;
      // A fresh MsgReward is created and filled with the same key style, replacing any earlier
      // reward.
      Reward = new MsgReward();
      Reward.Read(_value[key_reward], use_schema);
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
  /// Reads field headers until Stop. IDs 1 to 3 must be String, 4 must be Struct, and 5 must be
  /// I32. Anything else, including a known ID with the wrong type, is skipped so the rest of the
  /// struct still decodes.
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
            Depo_id = iprot.ReadString();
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
          if (field.Type == TType.String) {
            Desc = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          // Reward.Read consumes the nested struct through its own Stop marker, which leaves the
          // stream at this struct's next field header.
          if (field.Type == TType.Struct) {
            Reward = new MsgReward();
            Reward.Read(iprot);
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

  /// <summary>
  /// Fields are written in ID order with one reused TField value, and WriteFieldStop closes the
  /// struct.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgDeposit");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Both the flag and a non-null value are needed. A flagged null, such as one set by Depo_id =
    // null, is left out.
    if (Depo_id != null && __isset.depo_id) {
      field.Name = "depo_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Depo_id);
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
    if (Desc != null && __isset.desc) {
      field.Name = "desc";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Desc);
      oprot.WriteFieldEnd();
    }
    if (Reward != null && __isset.reward) {
      field.Name = "reward";
      field.Type = TType.Struct;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      Reward.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // An int has no null state, so only the flag decides whether it is sent.
    if (__isset.expires_in) {
      field.Name = "expires_in";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Expires_in);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints all five fields regardless of flags. Null strings and a null Reward add nothing after
  /// their label, and an unset Expires_in shows 0.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgDeposit(");
    __sb.Append("Depo_id: ");
    __sb.Append(Depo_id);
    __sb.Append(",Title: ");
    __sb.Append(Title);
    __sb.Append(",Desc: ");
    __sb.Append(Desc);
    __sb.Append(",Reward: ");
    __sb.Append(Reward);
    __sb.Append(",Expires_in: ");
    __sb.Append(Expires_in);
    __sb.Append(")");
    return __sb.ToString();
  }

}
