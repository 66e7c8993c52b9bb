/*
 * Holds a response made of one nested MsgColosseum, a list of MsgHero, a list of string ids and a
 * list of MsgSocialFriend, and reads or writes it through Thrift protocols and LitJson trees.
 * Nested structs and list elements are handled by calling their own Read and Write, passing down
 * the same protocol or the same use_schema setting, so the whole tree is decoded in one pass.
 * Setters raise __isset flags, and Write sends only fields that are both flagged and non-null.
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
public class MsgColosseumIndexResponse : TBase
{
  private MsgColosseum _colosseum;
  private List<MsgHero> _heroes;
  private List<string> _fight_hero_ids;
  private List<MsgSocialFriend> _social_friends;

  public MsgColosseumIndexResponse() {
  }

  public MsgColosseum Colosseum
  {
    get
    {
      return _colosseum;
    }
    set
    {
      __isset.colosseum = true;
      this._colosseum = value;
    }
  }

  public List<MsgHero> Heroes
  {
    get
    {
      return _heroes;
    }
    set
    {
      __isset.heroes = true;
      this._heroes = value;
    }
  }

  public List<string> Fight_hero_ids
  {
    get
    {
      return _fight_hero_ids;
    }
    set
    {
      __isset.fight_hero_ids = true;
      this._fight_hero_ids = value;
    }
  }

  public List<MsgSocialFriend> Social_friends
  {
    get
    {
      return _social_friends;
    }
    set
    {
      __isset.social_friends = true;
      this._social_friends = value;
    }
  }

  /// <summary>
  /// Flags record which of the four fields have been assigned. They do not track later changes to
  /// the contents of a list.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool colosseum;
    public bool heroes;
    public bool fight_hero_ids;
    public bool social_friends;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_colosseum = null;
    if (use_schema) {
      key_colosseum = "1";
    }else {
      key_colosseum = "colosseum";
    }
    // A present colosseum entry replaces the current object with a new one, filled from the
    // sub-tree under the same key mode.
    if (_value[key_colosseum] != null) {
      this.__isset.colosseum = true;
      Colosseum = new MsgColosseum();
      Colosseum.Read(_value[key_colosseum], use_schema);
    }
    string key_heroes = null;
    if (use_schema) {
      key_heroes = "2";
    }else {
      key_heroes = "heroes";
    }
    // Each present list is rebuilt from scratch, so an earlier list is dropped, not merged. For a
    // JSON array of three hero objects, the loop creates three MsgHero instances in array order.
    // An empty array gives an empty list that is still flagged.
    if (_value[key_heroes] != null) {
      this.__isset.heroes = true;
      Heroes = new List<MsgHero>();
      JsonData _list1 = _value[key_heroes];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgHero _elem3;
        _elem3 = new MsgHero();
        _elem3.Read(_list1[_i2], use_schema);
        Heroes.Add(_elem3);
      }
    }
    string key_fight_hero_ids = null;
    if (use_schema) {
      key_fight_hero_ids = "3";
    }else {
      key_fight_hero_ids = "fight_hero_ids";
    }
    if (_value[key_fight_hero_ids] != null) {
      this.__isset.fight_hero_ids = true;
      Fight_hero_ids = new List<string>();
      JsonData _list4 = _value[key_fight_hero_ids];
      for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
        string _elem6;
        _elem6 = (string)_list4[_i5];
        Fight_hero_ids.Add(_elem6);
      }
    }
    string key_social_friends = null;
    if (use_schema) {
      key_social_friends = "4";
    }else {
      key_social_friends = "social_friends";
    }
    if (_value[key_social_friends] != null) {
      this.__isset.social_friends = true;
      Social_friends = new List<MsgSocialFriend>();
      JsonData _list7 = _value[key_social_friends];
      for (int _i8 = 0; _i8 < _list7.Count; _i8++) {
        MsgSocialFriend _elem9;
        _elem9 = new MsgSocialFriend();
        _elem9.Read(_list7[_i8], use_schema);
        Social_friends.Add(_elem9);
      }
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
          // A nested struct is read only when the wire type is Struct. Any other type is skipped,
          // and Colosseum keeps its old value.
          if (field.Type == TType.Struct) {
            Colosseum = new MsgColosseum();
            Colosseum.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              Heroes = new List<MsgHero>();
              // The loop reads exactly the count given in the list header, calling MsgHero.Read
              // once per element, then closes the list with ReadListEnd.
              TList _list10 = iprot.ReadListBegin();
              for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
              {
                MsgHero _elem12;
                _elem12 = new MsgHero();
                _elem12.Read(iprot);
                Heroes.Add(_elem12);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.List) {
            {
              // A new list replaces any earlier one; each element is read as a plain string, with
              // no nested struct.
              Fight_hero_ids = new List<string>();
              TList _list13 = iprot.ReadListBegin();
              for( int _i14 = 0; _i14 < _list13.Count; ++_i14)
              {
                string _elem15;
                _elem15 = iprot.ReadString();
                Fight_hero_ids.Add(_elem15);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.List) {
            {
              Social_friends = new List<MsgSocialFriend>();
              TList _list16 = iprot.ReadListBegin();
              for( int _i17 = 0; _i17 < _list16.Count; ++_i17)
              {
                MsgSocialFriend _elem18;
                _elem18 = new MsgSocialFriend();
                _elem18.Read(iprot);
                Social_friends.Add(_elem18);
              }
              iprot.ReadListEnd();
            }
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
    TStruct struc = new TStruct("MsgColosseumIndexResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Colosseum != null && __isset.colosseum) {
      field.Name = "colosseum";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Colosseum.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Heroes != null && __isset.heroes) {
      field.Name = "heroes";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        // The list header states the element type (Struct here, String for the ids) and the count
        // at this moment. The loop then writes exactly those elements, so the list must not change
        // while Write runs.
        oprot.WriteListBegin(new TList(TType.Struct, Heroes.Count));
        foreach (MsgHero _iter19 in Heroes)
        {
          _iter19.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Fight_hero_ids != null && __isset.fight_hero_ids) {
      field.Name = "fight_hero_ids";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, Fight_hero_ids.Count));
        foreach (string _iter20 in Fight_hero_ids)
        {
          oprot.WriteString(_iter20);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Social_friends != null && __isset.social_friends) {
      field.Name = "social_friends";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Social_friends.Count));
        foreach (MsgSocialFriend _iter21 in Social_friends)
        {
          _iter21.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgColosseumIndexResponse(");
    __sb.Append("Colosseum: ");
    // Colosseum is appended through MsgColosseum's ToString, or adds nothing when null. Each list
    // is appended through List<T>.ToString, which gives the type name, not the elements.
    __sb.Append(Colosseum);
    __sb.Append(",Heroes: ");
    __sb.Append(Heroes);
    __sb.Append(",Fight_hero_ids: ");
    __sb.Append(Fight_hero_ids);
    __sb.Append(",Social_friends: ");
    __sb.Append(Social_friends);
    __sb.Append(")");
    return __sb.ToString();
  }

}
