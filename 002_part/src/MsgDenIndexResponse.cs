/*
 * Holds a list of slot entries together with an admission fee, jackpot details, an accumulation
 * limit and an attack cooltime, and converts it to and from Thrift protocols and LitJson trees.
 * Setters raise matching __isset flags, both Read methods touch only the fields they find, and
 * Write uses the flags to choose which fields to emit. Slot entries and the jackpot block use
 * their own Read and Write with the same protocol or use_schema choice, so one call walks the
 * whole tree.
 */
using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

using LitJson;

// *** WARRING: Do not modify the generated code!! ***

[Serializable]
public class MsgDenIndexResponse : TBase
{
  private List<MsgDenSlotInfo> _slot_infos;
  /// <summary>
  /// The three int fields share one rule: 0 is both the default and a legal value, so only their
  /// __isset flags tell an assigned 0 from an unassigned one.
  /// </summary>
  private int _admission_fee;
  private MsgDenJackpotInfo _jackpot_info;
  private int _slot_accumulation_limit;
  private int _slot_attack_cooltime;

  [Serializable]
  public struct Isset {
    public bool slot_infos;
    public bool admission_fee;
    public bool jackpot_info;
    public bool slot_accumulation_limit;
    public bool slot_attack_cooltime;
  }

  public Isset __isset;

  public MsgDenIndexResponse() {
  }

  public List<MsgDenSlotInfo> Slot_infos {
    get {
      return _slot_infos;
    }
    set {
      __isset.slot_infos = true;
      this._slot_infos = value;
    }
  }

  public int Admission_fee {
    get {
      return _admission_fee;
    }
    set {
      __isset.admission_fee = true;
      this._admission_fee = value;
    }
  }

  public MsgDenJackpotInfo Jackpot_info {
    get {
      return _jackpot_info;
    }
    set {
      __isset.jackpot_info = true;
      this._jackpot_info = value;
    }
  }

  public int Slot_accumulation_limit {
    get {
      return _slot_accumulation_limit;
    }
    set {
      __isset.slot_accumulation_limit = true;
      this._slot_accumulation_limit = value;
    }
  }

  public int Slot_attack_cooltime {
    get {
      return _slot_attack_cooltime;
    }
    set {
      __isset.slot_attack_cooltime = true;
      this._slot_attack_cooltime = value;
    }
  }


  /// <summary>
  /// Keys are "1" to "5" when use_schema is true and the field names otherwise; for example,
  /// admission_fee comes from "2" or from "admission_fee". Null nodes leave properties as they
  /// were, so reading into a reused instance merges rather than resets.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string node_slot_infos = null;
    if (use_schema) {
      node_slot_infos = "1";
    }
    else {
      node_slot_infos = "slot_infos";
    }

    if (_value[node_slot_infos] != null) {
      __isset.slot_infos = true;
      // Replaces any previous list. Each JSON element becomes a new MsgDenSlotInfo, read in the
      // same key mode.
      Slot_infos = new List<MsgDenSlotInfo>();
        JsonData _listvalue = _value[node_slot_infos];
        for(int _i = 0; _i < _listvalue.Count; _i++) {
          MsgDenSlotInfo _listitem = new MsgDenSlotInfo();
          _listitem.Read(_listvalue[_i], use_schema);
          Slot_infos.Add(_listitem);
        }
    }
    string node_admission_fee = null;
    if (use_schema) {
      node_admission_fee = "2";
    }
    else {
      node_admission_fee = "admission_fee";
    }

    if (_value[node_admission_fee] != null) {
      __isset.admission_fee = true;
      Admission_fee = (int)_value[node_admission_fee];
    }
    string node_jackpot_info = null;
    if (use_schema) {
      node_jackpot_info = "3";
    }
    else {
      node_jackpot_info = "jackpot_info";
    }

    if (_value[node_jackpot_info] != null) {
      __isset.jackpot_info = true;
      Jackpot_info = new MsgDenJackpotInfo();
      Jackpot_info.Read (_value[node_jackpot_info], use_schema);
    }
    string node_slot_accumulation_limit = null;
    if (use_schema) {
      node_slot_accumulation_limit = "4";
    }
    else {
      node_slot_accumulation_limit = "slot_accumulation_limit";
    }

    if (_value[node_slot_accumulation_limit] != null) {
      __isset.slot_accumulation_limit = true;
      Slot_accumulation_limit = (int)_value[node_slot_accumulation_limit];
    }
    string node_slot_attack_cooltime = null;
    if (use_schema) {
      node_slot_attack_cooltime = "5";
    }
    else {
      node_slot_attack_cooltime = "slot_attack_cooltime";
    }

    if (_value[node_slot_attack_cooltime] != null) {
      __isset.slot_attack_cooltime = true;
      Slot_attack_cooltime = (int)_value[node_slot_attack_cooltime];
    }
  }

  /// <summary>
  /// IDs 1 to 5 are accepted only with their declared wire types: List, I32, Struct, I32 and I32.
  /// Anything else, such as an I64 under ID 2, is skipped rather than converted, and reading
  /// continues to the Stop marker.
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
              // A fresh list is built for each occurrence, so if ID 1 appears twice, only the
              // second list survives.
              Slot_infos = new List<MsgDenSlotInfo>();
              TList _list49 = iprot.ReadListBegin();
              for( int _i50 = 0; _i50 < _list49.Count; ++_i50)
              {
                MsgDenSlotInfo _elem51 = new MsgDenSlotInfo();
                _elem51 = new MsgDenSlotInfo();
                _elem51.Read(iprot);
                Slot_infos.Add(_elem51);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Admission_fee = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Struct) {
            Jackpot_info = new MsgDenJackpotInfo();
            Jackpot_info.Read (iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Slot_accumulation_limit = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Slot_attack_cooltime = iprot.ReadI32();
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
    TStruct struc = new TStruct("MsgDenIndexResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // The list is written with a (Struct, Count) header followed by each slot in order, so
    // Read(TProtocol) rebuilds it in the same order.
    if (Slot_infos != null && __isset.slot_infos) {
      field.Name = "slot_infos";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Slot_infos.Count));
        foreach (MsgDenSlotInfo _iter52 in Slot_infos)
        {
          _iter52.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Ints have no null state, so the three int fields are written on their flag alone. A fee that
    // was never assigned is omitted, while an assigned 0 is sent.
    if (__isset.admission_fee) {
      field.Name = "admission_fee";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Admission_fee);
      oprot.WriteFieldEnd();
    }
    if (Jackpot_info != null && __isset.jackpot_info) {
      field.Name = "jackpot_info";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Jackpot_info.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (__isset.slot_accumulation_limit) {
      field.Name = "slot_accumulation_limit";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Slot_accumulation_limit);
      oprot.WriteFieldEnd();
    }
    if (__isset.slot_attack_cooltime) {
      field.Name = "slot_attack_cooltime";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Slot_attack_cooltime);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("MsgDenIndexResponse(");
    __sb.Append("Slot_infos: ");
    __sb.Append(Slot_infos);
    __sb.Append(",Admission_fee: ");
    __sb.Append(Admission_fee);
    __sb.Append(",Jackpot_info: ");
    // Jackpot_info gets an explicit "<null>", while Slot_infos, appended as an object, prints its
    // list type name.
    __sb.Append(Jackpot_info== null ? "<null>" : Jackpot_info.ToString());
    __sb.Append(",Slot_accumulation_limit: ");
    __sb.Append(Slot_accumulation_limit);
    __sb.Append(",Slot_attack_cooltime: ");
    __sb.Append(Slot_attack_cooltime);
    __sb.Append(")");
    return __sb.ToString();
  }

}
