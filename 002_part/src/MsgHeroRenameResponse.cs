/*
 * Carries one optional nested MsgHero as field 1, reading it from a Thrift protocol or a LitJson
 * object and writing it back as a struct field. Both Read overloads create a fresh MsgHero and
 * hand the nested input to its own Read, so the layout of the inner data is handled by MsgHero.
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
public class MsgHeroRenameResponse : TBase
{
  private MsgHero _hero;

  public MsgHeroRenameResponse() {
  }

  public MsgHero Hero
  {
    get
    {
      return _hero;
    }
    set
    {
      __isset.hero = true;
      this._hero = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool hero;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_hero = null;
    if (use_schema) {
      key_hero = "1";
    }else {
      key_hero = "hero";
    }
    if (_value[key_hero] != null) {
      this.__isset.hero = true;
      Hero = new MsgHero();
      // The same use_schema flag is passed down, so inner keys follow the same numeric or named
      // convention.
      Hero.Read(_value[key_hero], use_schema);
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
          // A field 1 that is not a struct is skipped, leaving any earlier Hero in place.
          if (field.Type == TType.Struct) {
            Hero = new MsgHero();
            Hero.Read(iprot);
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
    TStruct struc = new TStruct("MsgHeroRenameResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Hero != null && __isset.hero) {
      field.Name = "hero";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      // The nested value writes its own struct frame between this field's begin and end markers.
      Hero.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroRenameResponse(");
    __sb.Append("Hero: ");
    __sb.Append(Hero);
    __sb.Append(")");
    return __sb.ToString();
  }

}
