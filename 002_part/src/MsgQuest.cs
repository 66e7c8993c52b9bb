/*
 * Holds one quest record of thirteen fields: four ints, one bool, seven strings and a nested
 * MsgReward. It converts the record between LitJson data, a Thrift protocol stream and a debug
 * string. Each setter raises a flag in __isset, and Write sends only flagged fields, leaving out
 * flagged strings or a flagged reward that are null. Both readers fill fields in place without
 * clearing earlier values, and the reward is delegated to MsgReward's own Read and Write.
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
public class MsgQuest : TBase
{
  /// <summary>
  /// Backing fields, declared in the same order as the field IDs 1 to 13 used by both readers and
  /// by Write.
  /// </summary>
  private int _acquired_val;
  private int _created_ago;
  private string _desc;
  private string _dest_val_str;
  private int _expires_in;
  private bool _is_completed;
  private int _need_lv;
  private string _quest_detail;
  private string _quest_id;
  private string _quest_param;
  private string _quest_type;
  private MsgReward _reward;
  private string _title;

  public MsgQuest() {
  }

  /// <summary>
  /// Every setter below also raises the matching __isset flag. That flag, not the value, decides
  /// whether Write sends the field, so assigning 0 or false still sends it.
  /// </summary>
  public int Acquired_val
  {
    get
    {
      return _acquired_val;
    }
    set
    {
      __isset.acquired_val = true;
      this._acquired_val = value;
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

  public string Dest_val_str
  {
    get
    {
      return _dest_val_str;
    }
    set
    {
      __isset.dest_val_str = true;
      this._dest_val_str = value;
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

  public bool Is_completed
  {
    get
    {
      return _is_completed;
    }
    set
    {
      __isset.is_completed = true;
      this._is_completed = value;
    }
  }

  public int Need_lv
  {
    get
    {
      return _need_lv;
    }
    set
    {
      __isset.need_lv = true;
      this._need_lv = value;
    }
  }

  public string Quest_detail
  {
    get
    {
      return _quest_detail;
    }
    set
    {
      __isset.quest_detail = true;
      this._quest_detail = value;
    }
  }

  public string Quest_id
  {
    get
    {
      return _quest_id;
    }
    set
    {
      __isset.quest_id = true;
      this._quest_id = value;
    }
  }

  public string Quest_param
  {
    get
    {
      return _quest_param;
    }
    set
    {
      __isset.quest_param = true;
      this._quest_param = value;
    }
  }

  public string Quest_type
  {
    get
    {
      return _quest_type;
    }
    set
    {
      __isset.quest_type = true;
      this._quest_type = value;
    }
  }

  /// <summary>
  /// Assigning null raises the flag, but Write skips a null reward; a non-null reward is written
  /// through MsgReward's own Write.
  /// </summary>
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

  /// <summary>
  /// Presence flags, one per field, consulted only by Write; clearing one directly hides that field
  /// from the output while its value remains.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool acquired_val;
    public bool created_ago;
    public bool desc;
    public bool dest_val_str;
    public bool expires_in;
    public bool is_completed;
    public bool need_lv;
    public bool quest_detail;
    public bool quest_id;
    public bool quest_param;
    public bool quest_type;
    public bool reward;
    public bool title;
  }

  /// <summary>
  /// With use_schema true the keys run from "1" to "13", so {"6": true, "9": "q1"} sets
  /// Is_completed to true and Quest_id to "q1". With it false the keys are the snake_case names.
  /// Null entries are skipped, and fields missing from the object keep whatever they held before.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_acquired_val = null;
    if (use_schema) {
      key_acquired_val = "1";
    }else {
      key_acquired_val = "acquired_val";
    }
    if (_value[key_acquired_val] != null) {
      this.__isset.acquired_val = true;
      Acquired_val = (int)_value[key_acquired_val];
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
    string key_dest_val_str = null;
    if (use_schema) {
      key_dest_val_str = "4";
    }else {
      key_dest_val_str = "dest_val_str";
    }
    if (_value[key_dest_val_str] != null) {
      this.__isset.dest_val_str = true;
      Dest_val_str = (string)_value[key_dest_val_str];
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
    string key_is_completed = null;
    if (use_schema) {
      key_is_completed = "6";
    }else {
      key_is_completed = "is_completed";
    }
    if (_value[key_is_completed] != null) {
      this.__isset.is_completed = true;
      // The explicit bool conversion expects a JSON boolean in this entry, not a number or string.
      Is_completed = (bool)_value[key_is_completed];
    }
    string key_need_lv = null;
    if (use_schema) {
      key_need_lv = "7";
    }else {
      key_need_lv = "need_lv";
    }
    if (_value[key_need_lv] != null) {
      this.__isset.need_lv = true;
      Need_lv = (int)_value[key_need_lv];
    }
    string key_quest_detail = null;
    if (use_schema) {
      key_quest_detail = "8";
    }else {
      key_quest_detail = "quest_detail";
    }
    if (_value[key_quest_detail] != null) {
      this.__isset.quest_detail = true;
      Quest_detail = (string)_value[key_quest_detail];
    }
    string key_quest_id = null;
    if (use_schema) {
      key_quest_id = "9";
    }else {
      key_quest_id = "quest_id";
    }
    if (_value[key_quest_id] != null) {
      this.__isset.quest_id = true;
      Quest_id = (string)_value[key_quest_id];
    }
    string key_quest_param = null;
    if (use_schema) {
      key_quest_param = "10";
    }else {
      key_quest_param = "quest_param";
    }
    if (_value[key_quest_param] != null) {
      this.__isset.quest_param = true;
      Quest_param = (string)_value[key_quest_param];
    }
    string key_quest_type = null;
    if (use_schema) {
      key_quest_type = "11";
    }else {
      key_quest_type = "quest_type";
    }
    if (_value[key_quest_type] != null) {
      this.__isset.quest_type = true;
      Quest_type = (string)_value[key_quest_type];
    }
    string key_reward = null;
    if (use_schema) {
      key_reward = "12";
    }else {
      key_reward = "reward";
    }
    // A new MsgReward replaces any earlier one and reads its own keys with the same use_schema
    // choice.
    if (_value[key_reward] != null) {
      this.__isset.reward = true;
      Reward = new MsgReward();
      Reward.Read(_value[key_reward], use_schema);
    }
    string key_title = null;
    if (use_schema) {
      key_title = "13";
    }else {
      key_title = "title";
    }
    if (_value[key_title] != null) {
      this.__isset.title = true;
      Title = (string)_value[key_title];
    }
  }

  /// <summary>
  /// Reads field headers until Stop and stores a value only when its ID and wire type both match.
  /// For example, ID 6 must be Bool and ID 12 must be Struct; a mismatch is skipped and the field
  /// keeps its prior value.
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
          if (field.Type == TType.I32) {
            Acquired_val = iprot.ReadI32();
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
            Desc = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.String) {
            Dest_val_str = iprot.ReadString();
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
        case 6:
          if (field.Type == TType.Bool) {
            Is_completed = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.I32) {
            Need_lv = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.String) {
            Quest_detail = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.String) {
            Quest_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.String) {
            Quest_param = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.String) {
            Quest_type = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 12:
          // Only a Struct-typed field 12 builds a new MsgReward, which reads up to its own Stop
          // marker before ReadFieldEnd closes this field.
          if (field.Type == TType.Struct) {
            Reward = new MsgReward();
            Reward.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 13:
          if (field.Type == TType.String) {
            Title = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // An unknown ID, such as 14, is skipped whole by TProtocolUtil.Skip, including any nested
        // content, so the loop can go on to the next header.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes flagged fields in ascending ID order, then a Stop marker, reusing one TField
  /// throughout. For example, a quest with only Quest_id = "q1" and Is_completed = true assigned
  /// produces field 6 (Bool), then field 9 (String), then Stop.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgQuest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (__isset.acquired_val) {
      field.Name = "acquired_val";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Acquired_val);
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
    // Strings and the reward need both a raised flag and a non-null value; the ints and the bool
    // need only the flag.
    if (Desc != null && __isset.desc) {
      field.Name = "desc";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Desc);
      oprot.WriteFieldEnd();
    }
    if (Dest_val_str != null && __isset.dest_val_str) {
      field.Name = "dest_val_str";
      field.Type = TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Dest_val_str);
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
    if (__isset.is_completed) {
      field.Name = "is_completed";
      field.Type = TType.Bool;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_completed);
      oprot.WriteFieldEnd();
    }
    if (__isset.need_lv) {
      field.Name = "need_lv";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_lv);
      oprot.WriteFieldEnd();
    }
    if (Quest_detail != null && __isset.quest_detail) {
      field.Name = "quest_detail";
      field.Type = TType.String;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Quest_detail);
      oprot.WriteFieldEnd();
    }
    if (Quest_id != null && __isset.quest_id) {
      field.Name = "quest_id";
      field.Type = TType.String;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Quest_id);
      oprot.WriteFieldEnd();
    }
    if (Quest_param != null && __isset.quest_param) {
      field.Name = "quest_param";
      field.Type = TType.String;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Quest_param);
      oprot.WriteFieldEnd();
    }
    if (Quest_type != null && __isset.quest_type) {
      field.Name = "quest_type";
      field.Type = TType.String;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Quest_type);
      oprot.WriteFieldEnd();
    }
    if (Reward != null && __isset.reward) {
      field.Name = "reward";
      field.Type = TType.Struct;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      Reward.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Title != null && __isset.title) {
      field.Name = "title";
      field.Type = TType.String;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Title);
      oprot.WriteFieldEnd();
    }
    // The Stop marker is what ends the field loop in Read on the receiving side.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Lists all thirteen fields regardless of their flags. Unset ints show as 0 and an unset bool as
  /// False, null strings or a null reward add nothing after their label, and a non-null reward
  /// appears through its own ToString.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgQuest(");
    __sb.Append("Acquired_val: ");
    __sb.Append(Acquired_val);
    __sb.Append(",Created_ago: ");
    __sb.Append(Created_ago);
    __sb.Append(",Desc: ");
    __sb.Append(Desc);
    __sb.Append(",Dest_val_str: ");
    __sb.Append(Dest_val_str);
    __sb.Append(",Expires_in: ");
    __sb.Append(Expires_in);
    __sb.Append(",Is_completed: ");
    __sb.Append(Is_completed);
    __sb.Append(",Need_lv: ");
    __sb.Append(Need_lv);
    __sb.Append(",Quest_detail: ");
    __sb.Append(Quest_detail);
    __sb.Append(",Quest_id: ");
    __sb.Append(Quest_id);
    __sb.Append(",Quest_param: ");
    __sb.Append(Quest_param);
    __sb.Append(",Quest_type: ");
    __sb.Append(Quest_type);
    __sb.Append(",Reward: ");
    __sb.Append(Reward);
    __sb.Append(",Title: ");
    __sb.Append(Title);
    __sb.Append(")");
    return __sb.ToString();
  }

}
