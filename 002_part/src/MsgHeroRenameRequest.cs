/*
 * Carries two optional strings, Hero_id as field 1 and New_nick as field 2, between memory and a
 * Thrift protocol or a LitJson object. Each property setter raises its own presence flag in
 * __isset. Write emits each field on its own, in ID order, only when it is flagged and non-null.
 * Read(TProtocol) matches fields by ID and type and skips the rest, and the JSON Read looks up
 * each key separately, so either field may be absent.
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
public class MsgHeroRenameRequest : TBase
{
  private string _hero_id;
  private string _new_nick;

  public MsgHeroRenameRequest() {
  }

  public string Hero_id
  {
    get
    {
      return _hero_id;
    }
    set
    {
      // Assignment flags the field even for null, and Write then still omits it.
      __isset.hero_id = true;
      this._hero_id = value;
    }
  }

  public string New_nick
  {
    get
    {
      return _new_nick;
    }
    set
    {
      __isset.new_nick = true;
      this._new_nick = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool hero_id;
    public bool new_nick;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_hero_id = null;
    if (use_schema) {
      key_hero_id = "1";
    }else {
      key_hero_id = "hero_id";
    }
    if (_value[key_hero_id] != null) {
      this.__isset.hero_id = true;
      Hero_id = (string)_value[key_hero_id];
    }
    string key_new_nick = null;
    if (use_schema) {
      // In schema mode the second field is keyed "2", matching its wire ID; otherwise the key is
      // "new_nick".
      key_new_nick = "2";
    }else {
      key_new_nick = "new_nick";
    }
    if (_value[key_new_nick] != null) {
      this.__isset.new_nick = true;
      New_nick = (string)_value[key_new_nick];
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
            Hero_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Fields may arrive in any order, and a repeated ID overwrites the earlier value.
        case 2:
          if (field.Type == TType.String) {
            New_nick = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgHeroRenameRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Hero_id != null && __isset.hero_id) {
      field.Name = "hero_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Hero_id);
      oprot.WriteFieldEnd();
    }
    // If only New_nick is set, the output holds field 2 alone followed by the stop marker.
    if (New_nick != null && __isset.new_nick) {
      field.Name = "new_nick";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(New_nick);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroRenameRequest(");
    __sb.Append("Hero_id: ");
    __sb.Append(Hero_id);
    // A null value appends nothing, so an unset field shows as an empty slot, as in "Hero_id:
    // ,New_nick: x".
    __sb.Append(",New_nick: ");
    __sb.Append(New_nick);
    __sb.Append(")");
    return __sb.ToString();
  }

}
