/*
 * Describes one duel record as a nine-field Thrift struct: four strings (IDs 1 to 4) and five
 * 32-bit integers (IDs 5 to 9). Values enter through the properties, whose setters raise the
 * matching __isset flags; the LitJson reader and the binary reader both assign via those setters,
 * and the binary writer walks the fields in ID order, emitting strings only when flagged and
 * non-null and integers whenever flagged. ToString prints all nine regardless of flags, so an
 * unset integer shows as 0 and an unset string as nothing.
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
public class MsgBattleDualInfo : TBase
{
  /// <summary>
  /// Backing fields start as null or 0; only the properties update __isset, so a value stored
  /// straight into one of these fields is not seen by Write.
  /// </summary>
  private string _hero_id_provoker;
  private string _hero_id_provokee;
  private string _hero_id_winner;
  private string _status_hero_loser;
  private int _pow_provoker;
  private int _pow_provokee;
  private int _pow_bonus_provoker;
  private int _pow_bonus_provokee;
  private int _atk_bonus_winner_party;

  /// <summary>
  /// The constructor leaves every flag false, so a new instance writes as an empty struct holding
  /// only the stop marker.
  /// </summary>
  public MsgBattleDualInfo() {
  }

  public string Hero_id_provoker
  {
    get
    {
      return _hero_id_provoker;
    }
    set
    {
      __isset.hero_id_provoker = true;
      this._hero_id_provoker = value;
    }
  }

  public string Hero_id_provokee
  {
    get
    {
      return _hero_id_provokee;
    }
    set
    {
      __isset.hero_id_provokee = true;
      this._hero_id_provokee = value;
    }
  }

  public string Hero_id_winner
  {
    get
    {
      return _hero_id_winner;
    }
    set
    {
      __isset.hero_id_winner = true;
      this._hero_id_winner = value;
    }
  }

  public string Status_hero_loser
  {
    get
    {
      return _status_hero_loser;
    }
    set
    {
      __isset.status_hero_loser = true;
      this._status_hero_loser = value;
    }
  }

  public int Pow_provoker
  {
    get
    {
      return _pow_provoker;
    }
    set
    {
      __isset.pow_provoker = true;
      this._pow_provoker = value;
    }
  }

  public int Pow_provokee
  {
    get
    {
      return _pow_provokee;
    }
    set
    {
      __isset.pow_provokee = true;
      this._pow_provokee = value;
    }
  }

  public int Pow_bonus_provoker
  {
    get
    {
      return _pow_bonus_provoker;
    }
    set
    {
      __isset.pow_bonus_provoker = true;
      this._pow_bonus_provoker = value;
    }
  }

  public int Pow_bonus_provokee
  {
    get
    {
      return _pow_bonus_provokee;
    }
    set
    {
      __isset.pow_bonus_provokee = true;
      this._pow_bonus_provokee = value;
    }
  }

  public int Atk_bonus_winner_party
  {
    get
    {
      return _atk_bonus_winner_party;
    }
    set
    {
      __isset.atk_bonus_winner_party = true;
      this._atk_bonus_winner_party = value;
    }
  }

  /// <summary>
  /// One flag per field, named after the wire field names; flags start false and Read never resets
  /// them, so reading into a reused instance keeps flags raised by earlier data.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool hero_id_provoker;
    public bool hero_id_provokee;
    public bool hero_id_winner;
    public bool status_hero_loser;
    public bool pow_provoker;
    public bool pow_provokee;
    public bool pow_bonus_provoker;
    public bool pow_bonus_provokee;
    public bool atk_bonus_winner_party;
  }

  /// <summary>
  /// Keys are the IDs "1" to "9" when use_schema is true and the field names otherwise; each key is
  /// looked up in turn and applied only when it yields non-null data, e.g. with use_schema false
  /// {"hero_id_winner":"h2","pow_provoker":120} sets Hero_id_winner to "h2" and Pow_provoker to
  /// 120.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_hero_id_provoker = null;
    if (use_schema) {
      key_hero_id_provoker = "1";
    }else {
      key_hero_id_provoker = "hero_id_provoker";
    }
    if (_value[key_hero_id_provoker] != null) {
      this.__isset.hero_id_provoker = true;
      Hero_id_provoker = (string)_value[key_hero_id_provoker];
    }
    string key_hero_id_provokee = null;
    if (use_schema) {
      key_hero_id_provokee = "2";
    }else {
      key_hero_id_provokee = "hero_id_provokee";
    }
    if (_value[key_hero_id_provokee] != null) {
      this.__isset.hero_id_provokee = true;
      Hero_id_provokee = (string)_value[key_hero_id_provokee];
    }
    string key_hero_id_winner = null;
    if (use_schema) {
      key_hero_id_winner = "3";
    }else {
      key_hero_id_winner = "hero_id_winner";
    }
    if (_value[key_hero_id_winner] != null) {
      this.__isset.hero_id_winner = true;
      Hero_id_winner = (string)_value[key_hero_id_winner];
    }
    string key_status_hero_loser = null;
    if (use_schema) {
      key_status_hero_loser = "4";
    }else {
      key_status_hero_loser = "status_hero_loser";
    }
    if (_value[key_status_hero_loser] != null) {
      this.__isset.status_hero_loser = true;
      Status_hero_loser = (string)_value[key_status_hero_loser];
    }
    string key_pow_provoker = null;
    if (use_schema) {
      key_pow_provoker = "5";
    }else {
      key_pow_provoker = "pow_provoker";
    }
    // The integer fields rely on LitJson's explicit conversion of the JSON value to int, so the
    // data under keys 5 to 9 is expected to hold integers.
    if (_value[key_pow_provoker] != null) {
      this.__isset.pow_provoker = true;
      Pow_provoker = (int)_value[key_pow_provoker];
    }
    string key_pow_provokee = null;
    if (use_schema) {
      key_pow_provokee = "6";
    }else {
      key_pow_provokee = "pow_provokee";
    }
    if (_value[key_pow_provokee] != null) {
      this.__isset.pow_provokee = true;
      Pow_provokee = (int)_value[key_pow_provokee];
    }
    string key_pow_bonus_provoker = null;
    if (use_schema) {
      key_pow_bonus_provoker = "7";
    }else {
      key_pow_bonus_provoker = "pow_bonus_provoker";
    }
    if (_value[key_pow_bonus_provoker] != null) {
      this.__isset.pow_bonus_provoker = true;
      Pow_bonus_provoker = (int)_value[key_pow_bonus_provoker];
    }
    string key_pow_bonus_provokee = null;
    if (use_schema) {
      key_pow_bonus_provokee = "8";
    }else {
      key_pow_bonus_provokee = "pow_bonus_provokee";
    }
    if (_value[key_pow_bonus_provokee] != null) {
      this.__isset.pow_bonus_provokee = true;
      Pow_bonus_provokee = (int)_value[key_pow_bonus_provokee];
    }
    string key_atk_bonus_winner_party = null;
    if (use_schema) {
      key_atk_bonus_winner_party = "9";
    }else {
      key_atk_bonus_winner_party = "atk_bonus_winner_party";
    }
    if (_value[key_atk_bonus_winner_party] != null) {
      this.__isset.atk_bonus_winner_party = true;
      Atk_bonus_winner_party = (int)_value[key_atk_bonus_winner_party];
    }
  }

  public void Read (TProtocol iprot)
  {
    // ReadStructBegin and ReadStructEnd bracket the loop, and every non-Stop ReadFieldBegin is
    // paired with a ReadFieldEnd after its value has been consumed or skipped.
    iprot.ReadStructBegin();
    while (true)
    {
      TField field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      // Fields may arrive in any order since each is dispatched by ID; IDs 1 to 4 expect String
      // and IDs 5 to 9 expect I32, and a mismatch or any other ID is skipped so the next
      // ReadFieldBegin starts at a field boundary.
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.String) {
            Hero_id_provoker = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Hero_id_provokee = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Hero_id_winner = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.String) {
            Status_hero_loser = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Pow_provoker = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.I32) {
            Pow_provokee = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.I32) {
            Pow_bonus_provoker = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.I32) {
            Pow_bonus_provokee = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // ID 9 is the highest in use; a new field needs a fresh ID plus matching branches in both
        // readers, in Write and in Isset.
        case 9:
          if (field.Type == TType.I32) {
            Atk_bonus_winner_party = iprot.ReadI32();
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
  /// One TField instance is reused for every field, with Name, Type and ID overwritten before each
  /// WriteFieldBegin.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgBattleDualInfo");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Example: after setting only Hero_id_provoker = "a" and Pow_provokee = 0, the output holds
    // field 1 (string "a"), field 6 (I32 0) and the stop marker; all other fields are omitted.
    if (Hero_id_provoker != null && __isset.hero_id_provoker) {
      field.Name = "hero_id_provoker";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Hero_id_provoker);
      oprot.WriteFieldEnd();
    }
    if (Hero_id_provokee != null && __isset.hero_id_provokee) {
      field.Name = "hero_id_provokee";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Hero_id_provokee);
      oprot.WriteFieldEnd();
    }
    if (Hero_id_winner != null && __isset.hero_id_winner) {
      field.Name = "hero_id_winner";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Hero_id_winner);
      oprot.WriteFieldEnd();
    }
    if (Status_hero_loser != null && __isset.status_hero_loser) {
      field.Name = "status_hero_loser";
      field.Type = TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Status_hero_loser);
      oprot.WriteFieldEnd();
    }
    // Integer fields are gated by the flag alone, because an int cannot be null.
    if (__isset.pow_provoker) {
      field.Name = "pow_provoker";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Pow_provoker);
      oprot.WriteFieldEnd();
    }
    if (__isset.pow_provokee) {
      field.Name = "pow_provokee";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Pow_provokee);
      oprot.WriteFieldEnd();
    }
    if (__isset.pow_bonus_provoker) {
      field.Name = "pow_bonus_provoker";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Pow_bonus_provoker);
      oprot.WriteFieldEnd();
    }
    if (__isset.pow_bonus_provokee) {
      field.Name = "pow_bonus_provokee";
      field.Type = TType.I32;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Pow_bonus_provokee);
      oprot.WriteFieldEnd();
    }
    if (__isset.atk_bonus_winner_party) {
      field.Name = "atk_bonus_winner_party";
      field.Type = TType.I32;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Atk_bonus_winner_party);
      oprot.WriteFieldEnd();
    }
    // The matching Read loop exits only when it meets a field of type Stop, so this marker must
    // close the struct.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Every property is appended whether set or not; StringBuilder.Append with a null string adds
  /// nothing, leaving an empty slot after that label.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgBattleDualInfo(");
    __sb.Append("Hero_id_provoker: ");
    __sb.Append(Hero_id_provoker);
    __sb.Append(",Hero_id_provokee: ");
    __sb.Append(Hero_id_provokee);
    __sb.Append(",Hero_id_winner: ");
    __sb.Append(Hero_id_winner);
    __sb.Append(",Status_hero_loser: ");
    __sb.Append(Status_hero_loser);
    __sb.Append(",Pow_provoker: ");
    __sb.Append(Pow_provoker);
    __sb.Append(",Pow_provokee: ");
    __sb.Append(Pow_provokee);
    __sb.Append(",Pow_bonus_provoker: ");
    __sb.Append(Pow_bonus_provoker);
    __sb.Append(",Pow_bonus_provokee: ");
    __sb.Append(Pow_bonus_provokee);
    __sb.Append(",Atk_bonus_winner_party: ");
    __sb.Append(Atk_bonus_winner_party);
    __sb.Append(")");
    return __sb.ToString();
  }

}
