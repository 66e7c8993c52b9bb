/*
 * Holds the reply to a gem assignment: an equipment struct, a list of gems, a hero and a lord,
 * each with its own Read and Write. Reading creates a fresh nested object for each present field
 * and hands the same JSON node or protocol to that object's Read, so parsing recurses through the
 * child types. Write likewise delegates each nested value to its own Write between field markers.
 * It skips any value that is null or was never assigned through its property. The property setters
 * raise the __isset flags, and Write checks them.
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
public class MsgGemAssignResponse : TBase
{
  private MsgEquip _equip;
  /// <summary>
  /// Either Read replaces this list with a new one when field 2 is present, rather than appending
  /// to it.
  /// </summary>
  private List<MsgGem> _gems;
  private MsgHero _hero;
  private MsgLord _lord;

  public MsgGemAssignResponse() {
  }

  public MsgEquip Equip
  {
    get
    {
      return _equip;
    }
    set
    {
      __isset.equip = true;
      this._equip = value;
    }
  }

  public List<MsgGem> Gems
  {
    get
    {
      return _gems;
    }
    set
    {
      __isset.gems = true;
      this._gems = value;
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

  public MsgLord Lord
  {
    get
    {
      return _lord;
    }
    set
    {
      __isset.lord = true;
      this._lord = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool equip;
    public bool gems;
    public bool hero;
    public bool lord;
  }

  /// <summary>
  /// Keys are "1" to "4" when use_schema is true, else the field names. Each present field gets a
  /// new object that reads its own sub-node with the same use_schema value, so nested structs must
  /// use the same key style as their parent.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_equip = null;
    if (use_schema) {
      key_equip = "1";
    }else {
      key_equip = "equip";
    }
    if (_value[key_equip] != null) {
      this.__isset.equip = true;
      Equip = new MsgEquip();
      Equip.Read(_value[key_equip], use_schema);
    }
    string key_gems = null;
    if (use_schema) {
      key_gems = "2";
    }else {
      key_gems = "gems";
    }
    if (_value[key_gems] != null) {
      this.__isset.gems = true;
      Gems = new List<MsgGem>();
      JsonData _list1 = _value[key_gems];
      // Walks the JSON array by index. An array of two objects yields two MsgGem entries in the
      // same order. An empty array leaves Gems as an empty list, which Write still sends because
      // it is non-null and flagged.
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgGem _elem3;
        _elem3 = new MsgGem();
        _elem3.Read(_list1[_i2], use_schema);
        Gems.Add(_elem3);
      }
    }
    string key_hero = null;
    if (use_schema) {
      key_hero = "3";
    }else {
      key_hero = "hero";
    }
    if (_value[key_hero] != null) {
      this.__isset.hero = true;
      Hero = new MsgHero();
      Hero.Read(_value[key_hero], use_schema);
    }
    string key_lord = null;
    if (use_schema) {
      key_lord = "4";
    }else {
      key_lord = "lord";
    }
    if (_value[key_lord] != null) {
      this.__isset.lord = true;
      Lord = new MsgLord();
      Lord.Read(_value[key_lord], use_schema);
    }
  }

  /// <summary>
  /// Field IDs 1, 3 and 4 expect a struct and ID 2 a list. Any other type or ID is skipped, leaving
  /// that property unchanged.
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
          if (field.Type == TType.Struct) {
            Equip = new MsgEquip();
            Equip.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              Gems = new List<MsgGem>();
              // The list header supplies the element count, and exactly that many MsgGem structs
              // are read before ReadListEnd.
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgGem _elem6;
                _elem6 = new MsgGem();
                _elem6.Read(iprot);
                Gems.Add(_elem6);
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
            Lord = new MsgLord();
            Lord.Read(iprot);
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
    TStruct struc = new TStruct("MsgGemAssignResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Equip != null && __isset.equip) {
      field.Name = "equip";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Equip.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Gems != null && __isset.gems) {
      field.Name = "gems";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        // The header declares struct elements and Gems.Count, which the reading side uses to know
        // how many elements follow.
        oprot.WriteListBegin(new TList(TType.Struct, Gems.Count));
        foreach (MsgGem _iter7 in Gems)
        {
          _iter7.Write(oprot);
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
    if (Lord != null && __isset.lord) {
      field.Name = "lord";
      field.Type = TType.Struct;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      Lord.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Nested values are appended through their own ToString. The list prints through List's
  /// ToString, not element by element.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgGemAssignResponse(");
    __sb.Append("Equip: ");
    __sb.Append(Equip);
    __sb.Append(",Gems: ");
    __sb.Append(Gems);
    __sb.Append(",Hero: ");
    __sb.Append(Hero);
    __sb.Append(",Lord: ");
    __sb.Append(Lord);
    __sb.Append(")");
    return __sb.ToString();
  }

}
