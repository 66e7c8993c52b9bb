/*
 * Groups a MsgLord with two lists, one of MsgRewardGain and one of MsgPortalTreasure, as fields 1
 * to 3, and converts them to and from JSON and Thrift protocol streams. Both Read methods build a
 * fresh list for each field present. They fill it by constructing one element object at a time and
 * calling its own Read, so nested parsing lives in the element types. Write mirrors this by
 * writing a list header with the element count, then calling each element's Write. Property
 * setters flag fields in __isset, and Write emits only fields that are both flagged and non-null.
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
public class MsgPortalTreasureResponse : TBase
{
  private MsgLord _lord;
  private List<MsgRewardGain> _rewards;
  private List<MsgPortalTreasure> _treasures;

  public MsgPortalTreasureResponse() {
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

  public List<MsgRewardGain> Rewards
  {
    get
    {
      return _rewards;
    }
    set
    {
      __isset.rewards = true;
      this._rewards = value;
    }
  }

  public List<MsgPortalTreasure> Treasures
  {
    get
    {
      return _treasures;
    }
    set
    {
      __isset.treasures = true;
      this._treasures = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool lord;
    public bool rewards;
    public bool treasures;
  }

  /// <summary>
  /// Missing keys leave the matching property and flag untouched, so reading into a reused instance
  /// keeps earlier values for absent fields.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_lord = null;
    if (use_schema) {
      key_lord = "1";
    }else {
      key_lord = "lord";
    }
    if (_value[key_lord] != null) {
      this.__isset.lord = true;
      Lord = new MsgLord();
      Lord.Read(_value[key_lord], use_schema);
    }
    string key_rewards = null;
    if (use_schema) {
      key_rewards = "2";
    }else {
      key_rewards = "rewards";
    }
    // A present rewards array replaces the list even when it is empty. An empty array gives an
    // empty list with the flag set, which Write then sends as a zero-length list.
    if (_value[key_rewards] != null) {
      this.__isset.rewards = true;
      Rewards = new List<MsgRewardGain>();
      JsonData _list1 = _value[key_rewards];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgRewardGain _elem3;
        _elem3 = new MsgRewardGain();
        _elem3.Read(_list1[_i2], use_schema);
        Rewards.Add(_elem3);
      }
    }
    string key_treasures = null;
    if (use_schema) {
      key_treasures = "3";
    }else {
      key_treasures = "treasures";
    }
    if (_value[key_treasures] != null) {
      this.__isset.treasures = true;
      Treasures = new List<MsgPortalTreasure>();
      JsonData _list4 = _value[key_treasures];
      // Each element object reads its own subtree with the same use_schema, so nested keys must
      // use the same style.
      for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
        MsgPortalTreasure _elem6;
        _elem6 = new MsgPortalTreasure();
        _elem6.Read(_list4[_i5], use_schema);
        Treasures.Add(_elem6);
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
          if (field.Type == TType.Struct) {
            Lord = new MsgLord();
            Lord.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          // Field 2 must arrive as a list. The header count decides how many MsgRewardGain structs
          // are read before ReadListEnd.
          if (field.Type == TType.List) {
            {
              Rewards = new List<MsgRewardGain>();
              TList _list7 = iprot.ReadListBegin();
              for( int _i8 = 0; _i8 < _list7.Count; ++_i8)
              {
                MsgRewardGain _elem9;
                _elem9 = new MsgRewardGain();
                _elem9.Read(iprot);
                Rewards.Add(_elem9);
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
              Treasures = new List<MsgPortalTreasure>();
              TList _list10 = iprot.ReadListBegin();
              for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
              {
                MsgPortalTreasure _elem12;
                _elem12 = new MsgPortalTreasure();
                _elem12.Read(iprot);
                Treasures.Add(_elem12);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          // Unknown field ids are skipped, so data carrying extra fields can still be read.
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgPortalTreasureResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Lord != null && __isset.lord) {
      field.Name = "lord";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Lord.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Rewards != null && __isset.rewards) {
      field.Name = "rewards";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        // Elements are written as structs, with the count taken up front from the current list
        // size.
        oprot.WriteListBegin(new TList(TType.Struct, Rewards.Count));
        foreach (MsgRewardGain _iter13 in Rewards)
        {
          _iter13.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Treasures != null && __isset.treasures) {
      field.Name = "treasures";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Treasures.Count));
        foreach (MsgPortalTreasure _iter14 in Treasures)
        {
          _iter14.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Lists print as their type name, while Lord uses MsgLord's own ToString.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgPortalTreasureResponse(");
    __sb.Append("Lord: ");
    __sb.Append(Lord);
    __sb.Append(",Rewards: ");
    __sb.Append(Rewards);
    __sb.Append(",Treasures: ");
    __sb.Append(Treasures);
    __sb.Append(")");
    return __sb.ToString();
  }

}
