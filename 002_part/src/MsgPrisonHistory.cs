#pragma warning disable 1591

using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;



#if !SILVERLIGHT
[Serializable]
#endif
public class MsgPrisonHistory : TBase, ICloneable
{
  private string _hero_name;
  private int _hero_lv;
  private string _type_prison_action;
  private int _registered_ago;
  private string _hero_grade;
  private string _card_id;

  public MsgPrisonHistory() {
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

  public int Hero_lv
  {
    get
    {
      return _hero_lv;
    }
    set
    {
      __isset.hero_lv = true;
      this._hero_lv = value;
    }
  }

  public string Type_prison_action
  {
    get
    {
      return _type_prison_action;
    }
    set
    {
      __isset.type_prison_action = true;
      this._type_prison_action = value;
    }
  }

  public int Registered_ago
  {
    get
    {
      return _registered_ago;
    }
    set
    {
      __isset.registered_ago = true;
      this._registered_ago = value;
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


  public Isset __isset;
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public struct Isset {
    public bool hero_name;
    public bool hero_lv;
    public bool type_prison_action;
    public bool registered_ago;
    public bool hero_grade;
    public bool card_id;
  }


  public void Read (JsonData _value, bool use_schema)
  {
    string key_hero_name = null;
    if (use_schema) {
      key_hero_name = "1";
    }else {
      key_hero_name = "hero_name";
    }
    if (_value[key_hero_name] != null) {
      this.__isset.hero_name = true;
      Hero_name = (string)_value[key_hero_name];
    }
    string key_hero_lv = null;
    if (use_schema) {
      key_hero_lv = "2";
    }else {
      key_hero_lv = "hero_lv";
    }
    if (_value[key_hero_lv] != null) {
      this.__isset.hero_lv = true;
      Hero_lv = (int)_value[key_hero_lv];
    }
    string key_type_prison_action = null;
    if (use_schema) {
      key_type_prison_action = "3";
    }else {
      key_type_prison_action = "type_prison_action";
    }
    if (_value[key_type_prison_action] != null) {
      this.__isset.type_prison_action = true;
      Type_prison_action = (string)_value[key_type_prison_action];
    }
    string key_registered_ago = null;
    if (use_schema) {
      key_registered_ago = "4";
    }else {
      key_registered_ago = "registered_ago";
    }
    if (_value[key_registered_ago] != null) {
      this.__isset.registered_ago = true;
      Registered_ago = (int)_value[key_registered_ago];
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
    string key_card_id = null;
    if (use_schema) {
      key_card_id = "6";
    }else {
      key_card_id = "card_id";
    }
    if (_value[key_card_id] != null) {
      this.__isset.card_id = true;
      Card_id = (string)_value[key_card_id];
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
            Hero_name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Hero_lv = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Type_prison_action = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Registered_ago = iprot.ReadI32();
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
            Card_id = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgPrisonHistory");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Hero_name != null && __isset.hero_name) {
      field.Name = "hero_name";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Hero_name);
      oprot.WriteFieldEnd();
    }
    if (__isset.hero_lv) {
      field.Name = "hero_lv";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Hero_lv);
      oprot.WriteFieldEnd();
    }
    if (Type_prison_action != null && __isset.type_prison_action) {
      field.Name = "type_prison_action";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_prison_action);
      oprot.WriteFieldEnd();
    }
    if (__isset.registered_ago) {
      field.Name = "registered_ago";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Registered_ago);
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
    if (Card_id != null && __isset.card_id) {
      field.Name = "card_id";
      field.Type = TType.String;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Card_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgPrisonHistory(");
    __sb.Append("Hero_name: ");
    __sb.Append(Hero_name);
    __sb.Append(",Hero_lv: ");
    __sb.Append(Hero_lv);
    __sb.Append(",Type_prison_action: ");
    __sb.Append(Type_prison_action);
    __sb.Append(",Registered_ago: ");
    __sb.Append(Registered_ago);
    __sb.Append(",Hero_grade: ");
    __sb.Append(Hero_grade);
    __sb.Append(",Card_id: ");
    __sb.Append(Card_id);
    __sb.Append(")");
    return __sb.ToString();
  }

  public object Clone()
  {
    return this.MemberwiseClone();
  }

}
