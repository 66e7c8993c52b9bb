/*
 * Carries a list of MsgPortalEffect entries and two integer counts, with a JSON reader, a Thrift
 * reader and a Thrift writer. Setters record presence in __isset, and Write emits only the flagged
 * fields. The effect list is handled by passing each element to MsgPortalEffect's own Read or
 * Write, with the same protocol or the same use_schema choice, so a whole nested tree uses one key
 * style.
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
public class MsgPortal : TBase
{
  private List<MsgPortalEffect> _effects;
  private int _lose_count;
  private int _win_count;

  public MsgPortal() {
  }

  public List<MsgPortalEffect> Effects
  {
    get
    {
      return _effects;
    }
    set
    {
      __isset.effects = true;
      this._effects = value;
    }
  }

  public int Lose_count
  {
    get
    {
      return _lose_count;
    }
    set
    {
      __isset.lose_count = true;
      this._lose_count = value;
    }
  }

  public int Win_count
  {
    get
    {
      return _win_count;
    }
    set
    {
      __isset.win_count = true;
      this._win_count = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool effects;
    public bool lose_count;
    public bool win_count;
  }

  /// <summary>
  /// Keys are "1", "2" and "3" under use_schema, otherwise the field names. Each JSON array element
  /// becomes a new MsgPortalEffect read from that element, and an empty array gives an empty list
  /// whose flag is still set.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_effects = null;
    if (use_schema) {
      key_effects = "1";
    }else {
      key_effects = "effects";
    }
    if (_value[key_effects] != null) {
      this.__isset.effects = true;
      // A fresh list replaces any earlier one, so elements are never appended to the list from a
      // previous read.
      Effects = new List<MsgPortalEffect>();
      JsonData _list1 = _value[key_effects];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgPortalEffect _elem3;
        _elem3 = new MsgPortalEffect();
        _elem3.Read(_list1[_i2], use_schema);
        Effects.Add(_elem3);
      }
    }
    string key_lose_count = null;
    if (use_schema) {
      key_lose_count = "2";
    }else {
      key_lose_count = "lose_count";
    }
    if (_value[key_lose_count] != null) {
      this.__isset.lose_count = true;
      Lose_count = (int)_value[key_lose_count];
    }
    string key_win_count = null;
    if (use_schema) {
      key_win_count = "3";
    }else {
      key_win_count = "win_count";
    }
    if (_value[key_win_count] != null) {
      this.__isset.win_count = true;
      Win_count = (int)_value[key_win_count];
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
          // The list header supplies the element count, and MsgPortalEffect.Read decodes each
          // element as a nested struct. For a header count of 3 the loop runs three times before
          // ReadListEnd.
          if (field.Type == TType.List) {
            {
              Effects = new List<MsgPortalEffect>();
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgPortalEffect _elem6;
                _elem6 = new MsgPortalEffect();
                _elem6.Read(iprot);
                Effects.Add(_elem6);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Lose_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Win_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          // Unknown IDs and mismatched wire types are skipped, which keeps the stream aligned for
          // the next field.
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgPortal");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // The list is written with Struct as its element type and with its size taken from
    // Effects.Count at this moment. The foreach then needs the list to stay unchanged until it
    // finishes.
    if (Effects != null && __isset.effects) {
      field.Name = "effects";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Effects.Count));
        foreach (MsgPortalEffect _iter7 in Effects)
        {
          _iter7.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // A count is written whenever its flag is set, so a count deliberately set to 0 is sent while
    // an untouched one is not.
    if (__isset.lose_count) {
      field.Name = "lose_count";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Lose_count);
      oprot.WriteFieldEnd();
    }
    if (__isset.win_count) {
      field.Name = "win_count";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Win_count);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Effects is appended through List.ToString, which prints the list's type name rather than its
  /// entries.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgPortal(");
    __sb.Append("Effects: ");
    __sb.Append(Effects);
    __sb.Append(",Lose_count: ");
    __sb.Append(Lose_count);
    __sb.Append(",Win_count: ");
    __sb.Append(Win_count);
    __sb.Append(")");
    return __sb.ToString();
  }

}
