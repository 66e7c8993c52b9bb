/*
 * Carries eleven fields (ids, levels, texts and a reward list) and converts them between a LitJson
 * tree, a Thrift protocol stream and a debug string. Each property setter raises that field's flag
 * in __isset, and both readers assign through the setters, so a field counts as present only after
 * it has been read or set. Write then emits only flagged fields, and for strings and the list only
 * non-null ones, in field-id order 1 through 11. Rewards holds MsgReward items; each one reads and
 * writes itself on the same protocol or JSON tree as its parent.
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
public class MsgHeroBead : TBase
{
  /// <summary>
  /// Backing fields start at 0 for ints and null for references, so without __isset a real 0 and a
  /// value never touched look the same.
  /// </summary>
  private string _card_id;
  private int _curr_level;
  private string _desc;
  private int _dest_level;
  private string _hero_grade;
  private string _hero_name;
  private string _hero_nick;
  private string _master_id;
  private int _need_lord_lv;
  /// <summary>
  /// Null until assigned; both readers swap in a fresh list rather than appending to the one
  /// already here.
  /// </summary>
  private List<MsgReward> _rewards;
  private string _speech;

  public MsgHeroBead() {
  }

  /// <summary>
  /// Setting any property, even to null or 0, raises its __isset flag, and nothing in the class
  /// ever lowers a flag again.
  /// </summary>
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

  public int Curr_level
  {
    get
    {
      return _curr_level;
    }
    set
    {
      __isset.curr_level = true;
      this._curr_level = value;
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

  public int Dest_level
  {
    get
    {
      return _dest_level;
    }
    set
    {
      __isset.dest_level = true;
      this._dest_level = value;
    }
  }

  public string Hero_grade
  {
    get
    {
      return _hero_grade;
    }
    set
    {
      __isset.hero_grade = true;
      this._hero_grade = value;
    }
  }

  public string Hero_name
  {
    get
    {
      return _hero_name;
    }
    set
    {
      __isset.hero_name = true;
      this._hero_name = value;
    }
  }

  public string Hero_nick
  {
    get
    {
      return _hero_nick;
    }
    set
    {
      __isset.hero_nick = true;
      this._hero_nick = value;
    }
  }

  public string Master_id
  {
    get
    {
      return _master_id;
    }
    set
    {
      __isset.master_id = true;
      this._master_id = value;
    }
  }

  public int Need_lord_lv
  {
    get
    {
      return _need_lord_lv;
    }
    set
    {
      __isset.need_lord_lv = true;
      this._need_lord_lv = value;
    }
  }

  /// <summary>
  /// The getter returns the live list, so items a caller adds or removes change what Write sends,
  /// because Write reads Count at write time.
  /// </summary>
  public List<MsgReward> Rewards
  {
    get
    {
      return _rewards;
    }
    set
    {
      __isset.rewards = true;
      this._rewards = value;
    }
  }

  public string Speech
  {
    get
    {
      return _speech;
    }
    set
    {
      __isset.speech = true;
      this._speech = value;
    }
  }

  /// <summary>
  /// Holds one flag per field, all false on a new instance because the struct is a value-type
  /// field. Write checks these flags, which is how a Curr_level set to 0 is sent while an untouched
  /// one is left out.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool card_id;
    public bool curr_level;
    public bool desc;
    public bool dest_level;
    public bool hero_grade;
    public bool hero_name;
    public bool hero_nick;
    public bool master_id;
    public bool need_lord_lv;
    public bool rewards;
    public bool speech;
  }

  /// <summary>
  /// Fills fields from a LitJson object. With use_schema true the keys are field ids as strings, so
  /// Card_id comes from "1" and Rewards from "10"; with false they are the snake_case field names.
  /// A lookup that yields null leaves that field and its flag as they were, so reading into a used
  /// instance keeps its old values.
  /// </summary>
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
      // LitJson's explicit conversion needs a JSON string here; the int fields further down need a
      // JSON int in the same way.
      Card_id = (string)_value[key_card_id];
    }
    string key_curr_level = null;
    if (use_schema) {
      key_curr_level = "2";
    }else {
      key_curr_level = "curr_level";
    }
    if (_value[key_curr_level] != null) {
      this.__isset.curr_level = true;
      Curr_level = (int)_value[key_curr_level];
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
    string key_dest_level = null;
    if (use_schema) {
      key_dest_level = "4";
    }else {
      key_dest_level = "dest_level";
    }
    if (_value[key_dest_level] != null) {
      this.__isset.dest_level = true;
      Dest_level = (int)_value[key_dest_level];
    }
    string key_hero_grade = null;
    if (use_schema) {
      key_hero_grade = "5";
    }else {
      key_hero_grade = "hero_grade";
    }
    if (_value[key_hero_grade] != null) {
      this.__isset.hero_grade = true;
      Hero_grade = (string)_value[key_hero_grade];
    }
    string key_hero_name = null;
    if (use_schema) {
      key_hero_name = "6";
    }else {
      key_hero_name = "hero_name";
    }
    if (_value[key_hero_name] != null) {
      this.__isset.hero_name = true;
      Hero_name = (string)_value[key_hero_name];
    }
    string key_hero_nick = null;
    if (use_schema) {
      key_hero_nick = "7";
    }else {
      key_hero_nick = "hero_nick";
    }
    if (_value[key_hero_nick] != null) {
      this.__isset.hero_nick = true;
      Hero_nick = (string)_value[key_hero_nick];
    }
    string key_master_id = null;
    if (use_schema) {
      key_master_id = "8";
    }else {
      key_master_id = "master_id";
    }
    if (_value[key_master_id] != null) {
      this.__isset.master_id = true;
      Master_id = (string)_value[key_master_id];
    }
    string key_need_lord_lv = null;
    if (use_schema) {
      key_need_lord_lv = "9";
    }else {
      key_need_lord_lv = "need_lord_lv";
    }
    if (_value[key_need_lord_lv] != null) {
      this.__isset.need_lord_lv = true;
      Need_lord_lv = (int)_value[key_need_lord_lv];
    }
    string key_rewards = null;
    if (use_schema) {
      key_rewards = "10";
    }else {
      key_rewards = "rewards";
    }
    if (_value[key_rewards] != null) {
      this.__isset.rewards = true;
      // A new list replaces any earlier Rewards and is filled in array order, so an empty JSON
      // array gives an empty but present list.
      Rewards = new List<MsgReward>();
      JsonData _list1 = _value[key_rewards];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgReward _elem3;
        _elem3 = new MsgReward();
        // Each element is read with the same use_schema value, so nested rewards must use the same
        // key style as this object.
        _elem3.Read(_list1[_i2], use_schema);
        Rewards.Add(_elem3);
      }
    }
    string key_speech = null;
    if (use_schema) {
      key_speech = "11";
    }else {
      key_speech = "speech";
    }
    if (_value[key_speech] != null) {
      this.__isset.speech = true;
      Speech = (string)_value[key_speech];
    }
  }

  /// <summary>
  /// Reads fields until the stop marker and dispatches on field id. Any unknown id, or a known id
  /// with an unexpected wire type, is skipped with TProtocolUtil.Skip so the stream stays aligned.
  /// Fields absent from the stream keep whatever value they held before.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    while (true)
    {
      TField field = iprot.ReadFieldBegin();
      // Stop marks the end of this struct's fields; ReadStructEnd below then closes the struct.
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
          if (field.Type == TType.I32) {
            Curr_level = iprot.ReadI32();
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
          if (field.Type == TType.I32) {
            Dest_level = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.String) {
            Hero_grade = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.String) {
            Hero_name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.String) {
            Hero_nick = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.String) {
            Master_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.I32) {
            Need_lord_lv = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.List) {
            {
              // The loop runs for the count in the list header and reads one whole MsgReward
              // struct per item before ReadListEnd closes the list.
              Rewards = new List<MsgReward>();
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgReward _elem6;
                _elem6 = new MsgReward();
                _elem6.Read(iprot);
                Rewards.Add(_elem6);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.String) {
            Speech = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Runs after every handled or skipped field so that protocols which frame each field stay in
      // step.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes present fields in id order, then a stop marker. One TField is reused, with Name, Type
  /// and ID overwritten before each WriteFieldBegin. For example, after new MsgHeroBead {
  /// Curr_level = 0 } only field 2, holding 0, is sent.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgHeroBead");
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
    // Ints have no null state, so the flag alone decides whether the field is sent.
    if (__isset.curr_level) {
      field.Name = "curr_level";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Curr_level);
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
    if (__isset.dest_level) {
      field.Name = "dest_level";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Dest_level);
      oprot.WriteFieldEnd();
    }
    if (Hero_grade != null && __isset.hero_grade) {
      field.Name = "hero_grade";
      field.Type = TType.String;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Hero_grade);
      oprot.WriteFieldEnd();
    }
    if (Hero_name != null && __isset.hero_name) {
      field.Name = "hero_name";
      field.Type = TType.String;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Hero_name);
      oprot.WriteFieldEnd();
    }
    if (Hero_nick != null && __isset.hero_nick) {
      field.Name = "hero_nick";
      field.Type = TType.String;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Hero_nick);
      oprot.WriteFieldEnd();
    }
    if (Master_id != null && __isset.master_id) {
      field.Name = "master_id";
      field.Type = TType.String;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Master_id);
      oprot.WriteFieldEnd();
    }
    if (__isset.need_lord_lv) {
      field.Name = "need_lord_lv";
      field.Type = TType.I32;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_lord_lv);
      oprot.WriteFieldEnd();
    }
    if (Rewards != null && __isset.rewards) {
      field.Name = "rewards";
      field.Type = TType.List;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      {
        // The list header records struct elements and the count at this moment, and each MsgReward
        // then writes its own fields.
        oprot.WriteListBegin(new TList(TType.Struct, Rewards.Count));
        foreach (MsgReward _iter7 in Rewards)
        {
          _iter7.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Speech != null && __isset.speech) {
      field.Name = "speech";
      field.Type = TType.String;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Speech);
      oprot.WriteFieldEnd();
    }
    // This stop marker is what ends the field loop in Read(TProtocol).
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Lists every field regardless of __isset. A null string appends nothing after its label, an
  /// unset int shows 0, and Rewards prints List's own ToString rather than its items.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroBead(");
    __sb.Append("Card_id: ");
    __sb.Append(Card_id);
    __sb.Append(",Curr_level: ");
    __sb.Append(Curr_level);
    __sb.Append(",Desc: ");
    __sb.Append(Desc);
    __sb.Append(",Dest_level: ");
    __sb.Append(Dest_level);
    __sb.Append(",Hero_grade: ");
    __sb.Append(Hero_grade);
    __sb.Append(",Hero_name: ");
    __sb.Append(Hero_name);
    __sb.Append(",Hero_nick: ");
    __sb.Append(Hero_nick);
    __sb.Append(",Master_id: ");
    __sb.Append(Master_id);
    __sb.Append(",Need_lord_lv: ");
    __sb.Append(Need_lord_lv);
    __sb.Append(",Rewards: ");
    __sb.Append(Rewards);
    __sb.Append(",Speech: ");
    __sb.Append(Speech);
    __sb.Append(")");
    return __sb.ToString();
  }

}
