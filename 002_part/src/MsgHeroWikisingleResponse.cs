/*
 * Holds four optional parts (a list of MsgHeroComment, a list of MsgRewardGain, a MsgHero and a
 * MsgHeroData) and converts them from a LitJson tree, from and to a Thrift protocol stream, and to
 * a debug string. The numbers 1 to 4 match the JSON schema keys, the Thrift field IDs and the
 * write order. Nested values are parsed and written by their own types' Read and Write, and this
 * class handles only field framing and list headers. Each property setter marks its __isset flag,
 * and Write skips any part whose flag is unset or whose value is null.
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
public class MsgHeroWikisingleResponse : TBase
{
  private List<MsgHeroComment> _comments;
  private List<MsgRewardGain> _gain_routes;
  private MsgHero _hero;
  private MsgHeroData _hero_data;

  public MsgHeroWikisingleResponse() {
  }

  public List<MsgHeroComment> Comments
  {
    get
    {
      return _comments;
    }
    set
    {
      __isset.comments = true;
      this._comments = value;
    }
  }

  public List<MsgRewardGain> Gain_routes
  {
    get
    {
      return _gain_routes;
    }
    set
    {
      __isset.gain_routes = true;
      this._gain_routes = value;
    }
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

  /// <summary>
  /// Public field, so flags can be set or cleared directly. Write checks them together with the
  /// null checks.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool comments;
    public bool gain_routes;
    public bool hero;
    public bool hero_data;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    // Keys are "1" to "4" with use_schema and the field names otherwise. The flag is handed to
    // each nested Read so the whole tree uses one key style.
    string key_comments = null;
    if (use_schema) {
      key_comments = "1";
    }else {
      key_comments = "comments";
    }
    // A null entry leaves the list untouched. A present one replaces it with a new list filled in
    // array order, so an empty array gives an empty, flagged list.
    if (_value[key_comments] != null) {
      this.__isset.comments = true;
      Comments = new List<MsgHeroComment>();
      JsonData _list1 = _value[key_comments];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgHeroComment _elem3;
        _elem3 = new MsgHeroComment();
        _elem3.Read(_list1[_i2], use_schema);
        Comments.Add(_elem3);
      }
    }
    string key_gain_routes = null;
    if (use_schema) {
      key_gain_routes = "2";
    }else {
      key_gain_routes = "gain_routes";
    }
    if (_value[key_gain_routes] != null) {
      this.__isset.gain_routes = true;
      Gain_routes = new List<MsgRewardGain>();
      JsonData _list4 = _value[key_gain_routes];
      for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
        MsgRewardGain _elem6;
        _elem6 = new MsgRewardGain();
        _elem6.Read(_list4[_i5], use_schema);
        Gain_routes.Add(_elem6);
      }
    }
    string key_hero = null;
    if (use_schema) {
      key_hero = "3";
    }else {
      key_hero = "hero";
    }
    // Hero and Hero_data are always newly allocated here rather than filled in place, so
    // references taken before the call keep the old objects.
    if (_value[key_hero] != null) {
      this.__isset.hero = true;
      Hero = new MsgHero();
      Hero.Read(_value[key_hero], use_schema);
    }
    string key_hero_data = null;
    if (use_schema) {
      key_hero_data = "4";
    }else {
      key_hero_data = "hero_data";
    }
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
      // Lists are expected under IDs 1 and 2 and structs under 3 and 4. A type mismatch or an
      // unknown ID skips the payload, so the next field header is read from the right position.
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.List) {
            {
              Comments = new List<MsgHeroComment>();
              TList _list7 = iprot.ReadListBegin();
              // Example: a header with Count 2 reads two MsgHeroComment structs back to back, then
              // ReadListEnd closes the list.
              for( int _i8 = 0; _i8 < _list7.Count; ++_i8)
              {
                MsgHeroComment _elem9;
                _elem9 = new MsgHeroComment();
                _elem9.Read(iprot);
                Comments.Add(_elem9);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              Gain_routes = new List<MsgRewardGain>();
              TList _list10 = iprot.ReadListBegin();
              for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
              {
                MsgRewardGain _elem12;
                _elem12 = new MsgRewardGain();
                _elem12.Read(iprot);
                Gain_routes.Add(_elem12);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Struct) {
            Hero = new MsgHero();
            Hero.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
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
    TStruct struc = new TStruct("MsgHeroWikisingleResponse");
    oprot.WriteStructBegin(struc);
    // The single TField is reused, and each block sets Name, Type and ID before writing its
    // header.
    TField field = new TField();
    if (Comments != null && __isset.comments) {
      field.Name = "comments";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // List headers declare struct elements with the current count, and an empty list still
        // writes a header with count 0.
        oprot.WriteListBegin(new TList(TType.Struct, Comments.Count));
        foreach (MsgHeroComment _iter13 in Comments)
        {
          _iter13.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Gain_routes != null && __isset.gain_routes) {
      field.Name = "gain_routes";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Gain_routes.Count));
        foreach (MsgRewardGain _iter14 in Gain_routes)
        {
          _iter14.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Hero != null && __isset.hero) {
      field.Name = "hero";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Hero.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Hero_data != null && __isset.hero_data) {
      field.Name = "hero_data";
      field.Type = TType.Struct;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      Hero_data.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroWikisingleResponse(");
    __sb.Append("Comments: ");
    // The two lists print as their type names, since List<T> does not override ToString, while
    // Hero and Hero_data print via ToString. Null parts print as nothing.
    __sb.Append(Comments);
    __sb.Append(",Gain_routes: ");
    __sb.Append(Gain_routes);
    __sb.Append(",Hero: ");
    __sb.Append(Hero);
    __sb.Append(",Hero_data: ");
    __sb.Append(Hero_data);
    __sb.Append(")");
    return __sb.ToString();
  }

}
