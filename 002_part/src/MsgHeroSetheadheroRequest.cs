/*
 * Carries a single hero id string, read from LitJson data or a Thrift protocol and written back as
 * field 1. The setter raises __isset.hero_id, and Write sends the id only when that flag is set
 * and the string is non-null.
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
public class MsgHeroSetheadheroRequest : TBase
{
  private string _hero_id;

  public MsgHeroSetheadheroRequest() {
  }

  public string Hero_id
  {
    get
    {
      return _hero_id;
    }
    set
    {
      // Assigning null still raises the flag, but Write then leaves field 1 out.
      __isset.hero_id = true;
      this._hero_id = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool hero_id;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_hero_id = null;
    // use_schema picks "1" as the key instead of "hero_id".
    if (use_schema) {
      key_hero_id = "1";
    }else {
      key_hero_id = "hero_id";
    }
    if (_value[key_hero_id] != null) {
      this.__isset.hero_id = true;
      // The JSON value is cast straight to string.
      Hero_id = (string)_value[key_hero_id];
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
          // Only a String on the wire fills Hero_id; other types are skipped and the old value is
          // kept.
          if (field.Type == TType.String) {
            Hero_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          // Unknown ids are skipped with their payload.
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgHeroSetheadheroRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // An empty string is non-null, so it is still written.
    if (Hero_id != null && __isset.hero_id) {
      field.Name = "hero_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Hero_id);
      oprot.WriteFieldEnd();
    }
    // The stop marker ends the struct.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroSetheadheroRequest(");
    __sb.Append("Hero_id: ");
    __sb.Append(Hero_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
