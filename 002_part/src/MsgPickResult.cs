/*
 * Carries a pick result made of two nested MsgHero records, the integers Add_exp, Add_pow, Add_int
 * and Add_lds, and the Is_advanced flag, and moves it between memory, LitJson data and a Thrift
 * protocol stream. Every property setter raises the matching flag in __isset, so the flags record
 * which fields were ever assigned, whether by caller code or by either Read method. Write checks
 * those flags and emits only assigned fields, so the receiving side sees unassigned fields as
 * absent rather than as zeros. MsgPioneerGain reads and writes lists of this type through these
 * same methods.
 */
using System;

[Serializable]
public class MsgPickResult : Thrift.Protocol.TBase, System.ICloneable
{
    /// <summary>
    /// Nested records are null until assigned or read; Write and ToString test for null before
    /// touching them.
    /// </summary>
    private MsgHero _picked_hero;
    private MsgHero _merged_hero;
    /// <summary>
    /// Integer fields default to 0, and 0 is also a legal received value, so only __isset tells a
    /// value that was never sent from a sent zero.
    /// </summary>
    private int _add_exp;
    private bool _is_advanced;
    private int _add_pow;
    private int _add_int;
    private int _add_lds;

    public MsgHero Picked_hero
    {
      get
      {
        return _picked_hero;
      }
      set
      {
        __isset.picked_hero = true;
        this._picked_hero = value;
      }
    }

    public MsgHero Merged_hero
    {
      get
      {
        return _merged_hero;
      }
      set
      {
        __isset.merged_hero = true;
        this._merged_hero = value;
      }
    }

    public int Add_exp
    {
      get
      {
        return _add_exp;
      }
      set
      {
        __isset.add_exp = true;
        this._add_exp = value;
      }
    }

    public bool Is_advanced
    {
      get
      {
        return _is_advanced;
      }
      set
      {
        __isset.is_advanced = true;
        this._is_advanced = value;
      }
    }

    public int Add_pow
    {
      get
      {
        return _add_pow;
      }
      set
      {
        __isset.add_pow = true;
        this._add_pow = value;
      }
    }

    public int Add_int
    {
      get
      {
        return _add_int;
      }
      set
      {
        __isset.add_int = true;
        this._add_int = value;
      }
    }

    public int Add_lds
    {
      get
      {
        return _add_lds;
      }
      set
      {
        __isset.add_lds = true;
        this._add_lds = value;
      }
    }

    /// <summary>
    /// Public and mutable; clearing a flag here hides the field from Write without changing its
    /// stored value.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool picked_hero;
      public bool merged_hero;
      public bool add_exp;
      public bool is_advanced;
      public bool add_pow;
      public bool add_int;
      public bool add_lds;
    }

    /// <summary>
    /// Each field is looked up under its numeric ID as a string when use_schema is true, or under
    /// its field name otherwise; for example Add_exp comes from key "3" or "add_exp", and that
    /// number matches Thrift field ID 3 in the binary Read. A field whose entry is null keeps its
    /// current value and flag, so reading into a reused object can leave earlier data in place.
    /// </summary>
    public void Read(LitJson.JsonData json, bool use_schema)
    {
      string pickedHeroKey = null;
      if (use_schema)
      {
        pickedHeroKey = "1";
      }
      else
      {
        pickedHeroKey = "picked_hero";
      }
      if (null != json[pickedHeroKey])
      {
        __isset.picked_hero = true;
        // A fresh MsgHero is created each time and reads its own JSON object with the same
        // use_schema value, so the key style must be the same throughout the whole tree.
        Picked_hero = new MsgHero();
       
        Picked_hero.Read(json[pickedHeroKey], use_schema);
      }
      string mergedHeroKey = null;
      if (use_schema)
      {
        mergedHeroKey = "2";
      }
      else
      {
        mergedHeroKey = "merged_hero";
      }
      if (null != json[mergedHeroKey])
      {
        __isset.merged_hero = true;
        Merged_hero = new MsgHero();
       
        Merged_hero.Read(json[mergedHeroKey], use_schema);
      }
      string addExpKey = null;
      if (use_schema)
      {
        addExpKey = "3";
      }
      else
      {
        addExpKey = "add_exp";
      }
      if (null != json[addExpKey])
      {
        __isset.add_exp = true;
        // The cast relies on LitJson's explicit conversion operator from JsonData to int.
        Add_exp = (int)json[addExpKey];
      }
      string isAdvancedKey = null;
      if (use_schema)
      {
        isAdvancedKey = "4";
      }
      else
      {
        isAdvancedKey = "is_advanced";
      }
      if (null != json[isAdvancedKey])
      {
        __isset.is_advanced = true;
        Is_advanced = (bool)json[isAdvancedKey];
      }
      string addPowKey = null;
      if (use_schema)
      {
        addPowKey = "5";
      }
      else
      {
        addPowKey = "add_pow";
      }
      if (null != json[addPowKey])
      {
        __isset.add_pow = true;
        Add_pow = (int)json[addPowKey];
      }
      string addIntKey = null;
      if (use_schema)
      {
        addIntKey = "6";
      }
      else
      {
        addIntKey = "add_int";
      }
      if (null != json[addIntKey])
      {
        __isset.add_int = true;
        Add_int = (int)json[addIntKey];
      }
      string addLdsKey = null;
      if (use_schema)
      {
        addLdsKey = "7";
      }
      else
      {
        addLdsKey = "add_lds";
      }
      if (null != json[addLdsKey])
      {
        __isset.add_lds = true;
        Add_lds = (int)json[addLdsKey];
      }
    }

    /// <summary>
    /// Reads field headers until the Stop marker that Write emits last. A field is taken only when
    /// both its ID and its wire type match; a known ID with an unexpected type, or any unknown ID,
    /// is passed to TProtocolUtil.Skip so the stream stays aligned for the next header.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              Picked_hero = new MsgHero();
              Picked_hero.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              Merged_hero = new MsgHero();
              Merged_hero.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Add_exp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              Is_advanced = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Add_pow = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Add_int = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Add_lds = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Closes each field, including skipped ones, before the next ReadFieldBegin.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Fields go out in ID order 1 to 7; the two MsgHero fields need both a non-null value and a
    /// set flag, while the value fields need only the flag.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("MsgPickResult");
      oprot.WriteStructBegin(struc);
      // One TField instance is reused; Name, Type and ID are all overwritten before each
      // WriteFieldBegin, so nothing carries over from the previous field.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (Picked_hero != null && __isset.picked_hero) {
        field.Name = "picked_hero";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        Picked_hero.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Merged_hero != null && __isset.merged_hero) {
        field.Name = "merged_hero";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        Merged_hero.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.add_exp) {
        field.Name = "add_exp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Add_exp);
        oprot.WriteFieldEnd();
      }
      if (__isset.is_advanced) {
        field.Name = "is_advanced";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Is_advanced);
        oprot.WriteFieldEnd();
      }
      if (__isset.add_pow) {
        field.Name = "add_pow";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Add_pow);
        oprot.WriteFieldEnd();
      }
      if (__isset.add_int) {
        field.Name = "add_int";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Add_int);
        oprot.WriteFieldEnd();
      }
      if (__isset.add_lds) {
        field.Name = "add_lds";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Add_lds);
        oprot.WriteFieldEnd();
      }
      // The Stop marker ends the field loop in the reader's Read method.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every field regardless of __isset, so an unset integer shows as 0 and an unset flag
    /// as False.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("MsgPickResult(");
      __sb.Append("Picked_hero: ");
      __sb.Append(Picked_hero== null ? "<null>" : Picked_hero.ToString());
      __sb.Append(",Merged_hero: ");
      __sb.Append(Merged_hero== null ? "<null>" : Merged_hero.ToString());
      __sb.Append(",Add_exp: ");
      __sb.Append(Add_exp);
      __sb.Append(",Is_advanced: ");
      __sb.Append(Is_advanced);
      __sb.Append(",Add_pow: ");
      __sb.Append(Add_pow);
      __sb.Append(",Add_int: ");
      __sb.Append(Add_int);
      __sb.Append(",Add_lds: ");
      __sb.Append(Add_lds);
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// MemberwiseClone makes a shallow copy: the two MsgHero references are shared with the copy,
    /// while the integers, the bool and the __isset struct are copied by value.
    /// </summary>
    public object Clone()
    {
      return this.MemberwiseClone();
    }
  }
