/*
 * Bundles four optional values, a MsgEquip list, a MsgHero, a MsgLord and a single MsgEquip, and
 * converts them to and from Thrift protocol streams and LitJson trees. Each nested value is built
 * fresh, filled by its own type's Read and written through its own Write. In the JSON path
 * use_schema is passed down, so the whole tree uses one key style. Setters raise the __isset
 * flags, and Write emits each of ids 1 to 4 only when its flag is set and the value is non-null.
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
public class MsgHeroEvoluteequipResponse : TBase
{
  private List<MsgEquip> _equips;
  private MsgHero _hero;
  private MsgLord _lord_simple;
  private MsgEquip _target_equip;

  public MsgHeroEvoluteequipResponse() {
  }

  public List<MsgEquip> Equips
  {
    get
    {
      return _equips;
    }
    set
    {
      __isset.equips = true;
      this._equips = value;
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

  public MsgLord Lord_simple
  {
    get
    {
      return _lord_simple;
    }
    set
    {
      __isset.lord_simple = true;
      this._lord_simple = value;
    }
  }

  public MsgEquip Target_equip
  {
    get
    {
      return _target_equip;
    }
    set
    {
      __isset.target_equip = true;
      this._target_equip = value;
    }
  }

  /// <summary>
  /// Presence flags for the four fields; as a public struct field, they can be changed without
  /// touching the values they describe.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool equips;
    public bool hero;
    public bool lord_simple;
    public bool target_equip;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_equips = null;
    if (use_schema) {
      key_equips = "1";
    }else {
      key_equips = "equips";
    }
    // A null entry leaves Equips and its flag as they were; otherwise the list is rebuilt element
    // by element from the JSON array.
    if (_value[key_equips] != null) {
      this.__isset.equips = true;
      Equips = new List<MsgEquip>();
      JsonData _list1 = _value[key_equips];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgEquip _elem3;
        _elem3 = new MsgEquip();
        _elem3.Read(_list1[_i2], use_schema);
        Equips.Add(_elem3);
      }
    }
    string key_hero = null;
    if (use_schema) {
      key_hero = "2";
    }else {
      key_hero = "hero";
    }
    // Hero, Lord_simple and Target_equip follow the same pattern: key "2", "3" or "4" with
    // use_schema, the field name otherwise, and a new object read from that entry.
    if (_value[key_hero] != null) {
      this.__isset.hero = true;
      Hero = new MsgHero();
      Hero.Read(_value[key_hero], use_schema);
    }
    string key_lord_simple = null;
    if (use_schema) {
      key_lord_simple = "3";
    }else {
      key_lord_simple = "lord_simple";
    }
    if (_value[key_lord_simple] != null) {
      this.__isset.lord_simple = true;
      Lord_simple = new MsgLord();
      Lord_simple.Read(_value[key_lord_simple], use_schema);
    }
    string key_target_equip = null;
    if (use_schema) {
      key_target_equip = "4";
    }else {
      key_target_equip = "target_equip";
    }
    if (_value[key_target_equip] != null) {
      this.__isset.target_equip = true;
      Target_equip = new MsgEquip();
      Target_equip.Read(_value[key_target_equip], use_schema);
    }
  }

  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    // Fields are dispatched by id in whatever order they arrive; a repeated id replaces the
    // earlier value with a newly read object.
    while (true)
    {
      TField field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.List) {
            {
              Equips = new List<MsgEquip>();
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgEquip _elem6;
                _elem6 = new MsgEquip();
                _elem6.Read(iprot);
                Equips.Add(_elem6);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          // A field 2 whose type is not struct is skipped whole, leaving Hero unchanged rather
          // than misreading the stream.
          if (field.Type == TType.Struct) {
            Hero = new MsgHero();
            Hero.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Struct) {
            Lord_simple = new MsgLord();
            Lord_simple.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.Struct) {
            Target_equip = new MsgEquip();
            Target_equip.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Ids other than 1 to 4 are skipped by their declared type, so their bytes are consumed
        // and the next field header lines up.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgHeroEvoluteequipResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Equips != null && __isset.equips) {
      field.Name = "equips";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The header declares struct elements and the count, so two equips produce a Struct list
        // of count 2, followed by each MsgEquip's own Write in list order.
        oprot.WriteListBegin(new TList(TType.Struct, Equips.Count));
        foreach (MsgEquip _iter7 in Equips)
        {
          _iter7.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Nested structs are written between field begin and end markers, and their content comes
    // entirely from the nested Write.
    if (Hero != null && __isset.hero) {
      field.Name = "hero";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Hero.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Lord_simple != null && __isset.lord_simple) {
      field.Name = "lord_simple";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Lord_simple.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Target_equip != null && __isset.target_equip) {
      field.Name = "target_equip";
      field.Type = TType.Struct;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      Target_equip.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Nested objects print through their own ToString, while Equips prints as the list's type name;
  /// null values append nothing.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroEvoluteequipResponse(");
    __sb.Append("Equips: ");
    __sb.Append(Equips);
    __sb.Append(",Hero: ");
    __sb.Append(Hero);
    __sb.Append(",Lord_simple: ");
    __sb.Append(Lord_simple);
    __sb.Append(",Target_equip: ");
    __sb.Append(Target_equip);
    __sb.Append(")");
    return __sb.ToString();
  }

}
