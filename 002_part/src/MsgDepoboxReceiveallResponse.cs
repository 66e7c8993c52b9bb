/*
 * Carries a response made of three lists (MsgRewardGain, MsgDeposit, MsgEquip) and two nested
 * structs (MsgLord, MsgScene), and converts it to and from LitJson JsonData or a Thrift protocol.
 * Every property setter raises its flag in __isset. The two Read methods fill fields through those
 * setters. Write emits a field only when its flag is set and its value is non-null. Each element
 * and each nested struct is decoded or encoded by its own type's Read or Write, called with the
 * same protocol or use_schema value, so the whole tree uses one format.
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
public class MsgDepoboxReceiveallResponse : TBase
{
  private List<MsgRewardGain> _received_rewards;
  private List<MsgDeposit> _depos;
  private List<MsgEquip> _equips;
  private MsgLord _lord;
  private MsgScene _scene;

  public MsgDepoboxReceiveallResponse() {
  }

  public List<MsgRewardGain> Received_rewards
  {
    get
    {
      return _received_rewards;
    }
    set
    {
      __isset.received_rewards = true;
      this._received_rewards = value;
    }
  }

  public List<MsgDeposit> Depos
  {
    get
    {
      return _depos;
    }
    set
    {
      __isset.depos = true;
      this._depos = value;
    }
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

  public MsgScene Scene
  {
    get
    {
      return _scene;
    }
    set
    {
      __isset.scene = true;
      this._scene = value;
    }
  }

  /// <summary>
  /// Kept as a public field so that flag assignments change this instance's copy of the struct.
  /// Because all five members are reference types, Write also skips a flagged field whose value is
  /// null.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool received_rewards;
    public bool depos;
    public bool equips;
    public bool lord;
    public bool scene;
  }

  /// <summary>
  /// The keys are the field IDs "1" to "5" when use_schema is true, and the field names otherwise.
  /// Only entries that are non-null are read. Any other field keeps its earlier value and flag.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_received_rewards = null;
    if (use_schema) {
      key_received_rewards = "1";
    }else {
      key_received_rewards = "received_rewards";
    }
    if (_value[key_received_rewards] != null) {
      this.__isset.received_rewards = true;
      // A new list is built each time, so reading into a used instance replaces rather than
      // merges. Elements are added in JSON array order.
      Received_rewards = new List<MsgRewardGain>();
      JsonData _list1 = _value[key_received_rewards];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgRewardGain _elem3;
        _elem3 = new MsgRewardGain();
        _elem3.Read(_list1[_i2], use_schema);
        Received_rewards.Add(_elem3);
      }
    }
    string key_depos = null;
    if (use_schema) {
      key_depos = "2";
    }else {
      key_depos = "depos";
    }
    if (_value[key_depos] != null) {
      this.__isset.depos = true;
      Depos = new List<MsgDeposit>();
      JsonData _list4 = _value[key_depos];
      for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
        MsgDeposit _elem6;
        _elem6 = new MsgDeposit();
        _elem6.Read(_list4[_i5], use_schema);
        Depos.Add(_elem6);
      }
    }
    string key_equips = null;
    if (use_schema) {
      key_equips = "3";
    }else {
      key_equips = "equips";
    }
    if (_value[key_equips] != null) {
      this.__isset.equips = true;
      Equips = new List<MsgEquip>();
      JsonData _list7 = _value[key_equips];
      for (int _i8 = 0; _i8 < _list7.Count; _i8++) {
        MsgEquip _elem9;
        _elem9 = new MsgEquip();
        _elem9.Read(_list7[_i8], use_schema);
        Equips.Add(_elem9);
      }
    }
    string key_lord = null;
    if (use_schema) {
      key_lord = "4";
    }else {
      key_lord = "lord";
    }
    if (_value[key_lord] != null) {
      this.__isset.lord = true;
      // A new MsgLord is created rather than the existing one reused, so no data from an earlier
      // Lord carries over. The same holds for Scene below.
      Lord = new MsgLord();
      Lord.Read(_value[key_lord], use_schema);
    }
    string key_scene = null;
    if (use_schema) {
      key_scene = "5";
    }else {
      key_scene = "scene";
    }
    if (_value[key_scene] != null) {
      this.__isset.scene = true;
      Scene = new MsgScene();
      Scene.Read(_value[key_scene], use_schema);
    }
  }

  /// <summary>
  /// Reads until the Stop field. IDs 1 to 3 expect List and IDs 4 and 5 expect Struct. A wrong
  /// type, or any other ID, is skipped with TProtocolUtil.Skip so the following fields still parse.
  /// Fields absent from the stream keep their prior values.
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
          if (field.Type == TType.List) {
            {
              // The loop runs for the count in the list header; a count of 0 leaves an empty list
              // with its flag set. Each MsgRewardGain reads its own struct, and ReadListEnd must
              // follow the last element.
              Received_rewards = new List<MsgRewardGain>();
              TList _list10 = iprot.ReadListBegin();
              for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
              {
                MsgRewardGain _elem12;
                _elem12 = new MsgRewardGain();
                _elem12.Read(iprot);
                Received_rewards.Add(_elem12);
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
              Depos = new List<MsgDeposit>();
              TList _list13 = iprot.ReadListBegin();
              for( int _i14 = 0; _i14 < _list13.Count; ++_i14)
              {
                MsgDeposit _elem15;
                _elem15 = new MsgDeposit();
                _elem15.Read(iprot);
                Depos.Add(_elem15);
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
              Equips = new List<MsgEquip>();
              TList _list16 = iprot.ReadListBegin();
              for( int _i17 = 0; _i17 < _list16.Count; ++_i17)
              {
                MsgEquip _elem18;
                _elem18 = new MsgEquip();
                _elem18.Read(iprot);
                Equips.Add(_elem18);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.Struct) {
            // Lord.Read consumes the nested struct up to its own Stop marker before this loop
            // reads the next header.
            Lord = new MsgLord();
            Lord.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.Struct) {
            Scene = new MsgScene();
            Scene.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Unknown IDs are skipped by wire type, which lets the struct read streams carrying fields
        // it does not define.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// The single TField value is refilled before each WriteFieldBegin. Fields go out in ID order,
  /// from 1 to 5.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgDepoboxReceiveallResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Received_rewards != null && __isset.received_rewards) {
      field.Name = "received_rewards";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The list header states struct elements and the current count, and WriteListEnd must
        // follow the last element. For example, 2 rewards give count 2 followed by two nested
        // structs.
        oprot.WriteListBegin(new TList(TType.Struct, Received_rewards.Count));
        foreach (MsgRewardGain _iter19 in Received_rewards)
        {
          _iter19.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Depos != null && __isset.depos) {
      field.Name = "depos";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Depos.Count));
        foreach (MsgDeposit _iter20 in Depos)
        {
          _iter20.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Equips != null && __isset.equips) {
      field.Name = "equips";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Equips.Count));
        foreach (MsgEquip _iter21 in Equips)
        {
          _iter21.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // A null Lord is omitted even if its flag is set, for example after Lord = null, which raises
    // the flag through the setter.
    if (Lord != null && __isset.lord) {
      field.Name = "lord";
      field.Type = TType.Struct;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      Lord.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Scene != null && __isset.scene) {
      field.Name = "scene";
      field.Type = TType.Struct;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      Scene.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // The Stop marker ends the struct and lets the binary Read loop exit.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Lists and nested structs are appended as objects, so lists print as the list object itself
  /// rather than element by element. Null members add only their label.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgDepoboxReceiveallResponse(");
    __sb.Append("Received_rewards: ");
    __sb.Append(Received_rewards);
    __sb.Append(",Depos: ");
    __sb.Append(Depos);
    __sb.Append(",Equips: ");
    __sb.Append(Equips);
    __sb.Append(",Lord: ");
    __sb.Append(Lord);
    __sb.Append(",Scene: ");
    __sb.Append(Scene);
    __sb.Append(")");
    return __sb.ToString();
  }

}
