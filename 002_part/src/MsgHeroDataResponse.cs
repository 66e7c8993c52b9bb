/*
 * Wraps a single nested MsgHeroData and serializes it through Thrift protocols or LitJson trees.
 * Both Read methods build a fresh MsgHeroData and hand its content to that object's own Read. The
 * JSON path passes use_schema down so the inner object uses the same key style. Write likewise
 * delegates to Hero_data.Write between its field markers.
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
public class MsgHeroDataResponse : TBase
{
  private MsgHeroData _hero_data;

  public MsgHeroDataResponse() {
  }

  public MsgHeroData Hero_data
  {
    get
    {
      return _hero_data;
    }
    set
    {
      __isset.hero_data = true;
      this._hero_data = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool hero_data;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_hero_data = null;
    if (use_schema) {
      key_hero_data = "1";
    }else {
      key_hero_data = "hero_data";
    }
    // If the value at this key is null, Hero_data and its flag keep whatever they held before, so
    // a reused instance keeps its earlier value.
    if (_value[key_hero_data] != null) {
      this.__isset.hero_data = true;
      Hero_data = new MsgHeroData();
      Hero_data.Read(_value[key_hero_data], use_schema);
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
          // A field 1 of any type other than struct is skipped whole rather than read, so the
          // stream stays aligned for the next field header.
          if (field.Type == TType.Struct) {
            Hero_data = new MsgHeroData();
            Hero_data.Read(iprot);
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
    TStruct struc = new TStruct("MsgHeroDataResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Hero_data != null && __isset.hero_data) {
      field.Name = "hero_data";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Hero_data.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroDataResponse(");
    __sb.Append("Hero_data: ");
    __sb.Append(Hero_data);
    __sb.Append(")");
    return __sb.ToString();
  }

}
