/*
 * Carries six optional parts: two lists (deposits and pick results) and four nested structs (lord,
 * equip, scene and received reward). It moves them between JSON, a Thrift protocol stream and its
 * properties. Every nested value is decoded by constructing a fresh instance and calling its own
 * Read with the same input, and encoded by calling its own Write. Setters raise the matching
 * __isset flag, and Write sends a field only when it is both flagged and non-null, in ID order 1
 * to 6, followed by a Stop marker. Parts missing from the input leave the current property values
 * and flags as they were.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using LitJson;
using Thrift.Collections;
using Thrift.Protocol;

[Serializable]
public partial class MsgDepoboxReceiveResponse : TBase
{
  private List<MsgDeposit> _depos;
  private MsgLord _lord;
  private List<MsgPickResult> _pick_results;
  private MsgEquip _equip;
  private MsgScene _scene;
  private MsgRewardGain _received_reward;

  /// <summary>
  /// One flag per field. Reading or assigning sets it, and nothing here clears it, so an instance
  /// that is read twice keeps flags from the first read.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool depos;
    public bool lord;
    public bool pick_results;
    public bool equip;
    public bool scene;
    public bool received_reward;
  }

  public MsgDepoboxReceiveResponse() {
  }

  public List<MsgDeposit> Depos {
    get {
      return _depos;
    }
    set {
      __isset.depos = true;
      this._depos = value;
    }
  }

  public MsgLord Lord {
    get {
      return _lord;
    }
    set {
      __isset.lord = true;
      this._lord = value;
    }
  }

  public List<MsgPickResult> Pick_results {
    get {
      return _pick_results;
    }
    set {
      __isset.pick_results = true;
      this._pick_results = value;
    }
  }

  public MsgEquip Equip {
    get {
      return _equip;
    }
    set {
      __isset.equip = true;
      this._equip = value;
    }
  }

  public MsgScene Scene {
    get {
      return _scene;
    }
    set {
      __isset.scene = true;
      this._scene = value;
    }
  }

  public MsgRewardGain Received_reward {
    get {
      return _received_reward;
    }
    set {
      __isset.received_reward = true;
      this._received_reward = value;
    }
  }

  public void Read (JsonData _jsonData, bool use_schema) {
    string _key = null;

    // The keys follow the field IDs. With use_schema they are "1" depos, "2" lord, "3"
    // pick_results, "4" equip, "5" scene and "6" received_reward; otherwise the field names are
    // used.
    _key = use_schema ? "1" : "depos";
    if (_jsonData[_key] != null) {
      __isset.depos = true;
      Depos = new List<MsgDeposit>();
      {
        JsonData _list39 = (JsonData)(_jsonData[_key]);
        for (int _i40 = 0; _i40 < _list39.Count; ++_i40)
        {
          MsgDeposit _elem41;
          _elem41 = new MsgDeposit();
            _elem41.Read(_list39[_i40], use_schema);
          Depos.Add(_elem41);
        }
      }
    }
    _key = use_schema ? "2" : "lord";
    if (_jsonData[_key] != null) {
      __isset.lord = true;
      Lord = new MsgLord();
      Lord.Read(_jsonData[_key], use_schema);
    }
    _key = use_schema ? "3" : "pick_results";
    if (_jsonData[_key] != null) {
      __isset.pick_results = true;
      Pick_results = new List<MsgPickResult>();
      {
        // Pick results are read the same way as deposits, each element with the same use_schema.
        // An empty JSON array yields an empty, flagged list rather than null.
        JsonData _list42 = (JsonData)(_jsonData[_key]);
        for (int _i43 = 0; _i43 < _list42.Count; ++_i43)
        {
          MsgPickResult _elem44;
          _elem44 = new MsgPickResult();
            _elem44.Read(_list42[_i43], use_schema);
          Pick_results.Add(_elem44);
        }
      }
    }
    _key = use_schema ? "4" : "equip";
    if (_jsonData[_key] != null) {
      __isset.equip = true;
      // A fresh MsgEquip is built before reading, so values from an earlier Equip are not carried
      // into the new one.
      Equip = new MsgEquip();
      Equip.Read(_jsonData[_key], use_schema);
    }
    _key = use_schema ? "5" : "scene";
    if (_jsonData[_key] != null) {
      __isset.scene = true;
      Scene = new MsgScene();
      Scene.Read(_jsonData[_key], use_schema);
    }
    _key = use_schema ? "6" : "received_reward";
    if (_jsonData[_key] != null) {
      __isset.received_reward = true;
      Received_reward = new MsgRewardGain();
      Received_reward.Read(_jsonData[_key], use_schema);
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
      // Each case checks the wire type before reading: lists for IDs 1 and 3, and structs for IDs
      // 2, 4, 5 and 6. Mismatches and unknown IDs are skipped, so the stream stays aligned on the
      // next field header.
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.List) {
            {
              Depos = new List<MsgDeposit>();
              TList _list45 = iprot.ReadListBegin();
              for( int _i46 = 0; _i46 < _list45.Count; ++_i46)
              {
                MsgDeposit _elem47;
                _elem47 = new MsgDeposit();
                _elem47 = new MsgDeposit();
                _elem47.Read(iprot);
                Depos.Add(_elem47);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Lord = new MsgLord();
            Lord.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.List) {
            {
              Pick_results = new List<MsgPickResult>();
              // The loop runs exactly the header count. A zero count still replaces any earlier
              // Pick_results with an empty list.
              TList _list48 = iprot.ReadListBegin();
              for( int _i49 = 0; _i49 < _list48.Count; ++_i49)
              {
                MsgPickResult _elem50;
                _elem50 = new MsgPickResult();
                _elem50 = new MsgPickResult();
                _elem50.Read(iprot);
                Pick_results.Add(_elem50);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.Struct) {
            Equip = new MsgEquip();
            Equip.Read(iprot);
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
        case 6:
          // A reward sent as any other type is skipped, leaving the previous Received_reward and
          // its flag unchanged.
          if (field.Type == TType.Struct) {
            Received_reward = new MsgRewardGain();
            Received_reward.Read(iprot);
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
    TStruct struc = new TStruct("MsgDepoboxReceiveResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // A null list is omitted even when flagged, while an empty list is still written as a
    // zero-length list.
    if (Depos != null && __isset.depos) {
      field.Name = "depos";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Depos.Count));
        foreach (MsgDeposit _iter51 in Depos)
        {
          _iter51.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Lord != null && __isset.lord) {
      field.Name = "lord";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Lord.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Pick_results != null && __isset.pick_results) {
      field.Name = "pick_results";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        // For example, two pick results produce TList(Struct, 2) followed by two struct bodies,
        // each written by MsgPickResult.Write.
        oprot.WriteListBegin(new TList(TType.Struct, Pick_results.Count));
        foreach (MsgPickResult _iter52 in Pick_results)
        {
          _iter52.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Equip != null && __isset.equip) {
      field.Name = "equip";
      field.Type = TType.Struct;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      Equip.Write(oprot);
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
    if (Received_reward != null && __isset.received_reward) {
      field.Name = "received_reward";
      field.Type = TType.Struct;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      Received_reward.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // The Stop marker ends the struct; the reading side's field loop only breaks when it meets it.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgDepoboxReceiveResponse(");
    __sb.Append("Depos: ");
    __sb.Append(Depos);
    __sb.Append(",Lord: ");
    __sb.Append(Lord== null ? "<null>" : Lord.ToString());
    __sb.Append(",Pick_results: ");
    // Lists go through their own ToString, so this shows the list type rather than the results,
    // while nested structs print their own text or <null>.
    __sb.Append(Pick_results);
    __sb.Append(",Equip: ");
    __sb.Append(Equip== null ? "<null>" : Equip.ToString());
    __sb.Append(",Scene: ");
    __sb.Append(Scene== null ? "<null>" : Scene.ToString());
    __sb.Append(",Received_reward: ");
    __sb.Append(Received_reward== null ? "<null>" : Received_reward.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }

}
