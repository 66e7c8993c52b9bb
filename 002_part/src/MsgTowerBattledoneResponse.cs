/*
 * Holds the five fields of the MsgTowerBattledoneResponse message: a report id, a battle report,
 * tower data, a list of reward gains and a lord summary. Each setter raises its flag in __isset,
 * and Write sends only fields that are both flagged and non-null. Both Read overloads create fresh
 * nested objects and pass the same input source to their own Read, so the whole tree is parsed in
 * one pass. This works from either LitJson data or a Thrift stream. Fields absent from the input
 * keep whatever the instance already held.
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
public class MsgTowerBattledoneResponse : TBase
{
  private string _report_id;
  private MsgBattleReport _report;
  private MsgTower _tower;
  private List<MsgRewardGain> _gain_rewards;
  private MsgLord _lord_simple;

  public MsgTowerBattledoneResponse() {
  }

  public string Report_id
  {
    get
    {
      return _report_id;
    }
    set
    {
      __isset.report_id = true;
      this._report_id = value;
    }
  }

  public MsgBattleReport Report
  {
    get
    {
      return _report;
    }
    set
    {
      __isset.report = true;
      this._report = value;
    }
  }

  public MsgTower Tower
  {
    get
    {
      return _tower;
    }
    set
    {
      __isset.tower = true;
      this._tower = value;
    }
  }

  public List<MsgRewardGain> Gain_rewards
  {
    get
    {
      return _gain_rewards;
    }
    set
    {
      __isset.gain_rewards = true;
      this._gain_rewards = value;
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

  /// <summary>
  /// Presence flags, one per field. A new instance starts with all flags false, and Write uses them
  /// to skip fields that were never assigned.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool report_id;
    public bool report;
    public bool tower;
    public bool gain_rewards;
    public bool lord_simple;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    // Keys are the field IDs "1" to "5" when use_schema is true and the field names otherwise. The
    // numbers match the IDs Write puts on the wire.
    string key_report_id = null;
    if (use_schema) {
      key_report_id = "1";
    }else {
      key_report_id = "report_id";
    }
    if (_value[key_report_id] != null) {
      this.__isset.report_id = true;
      Report_id = (string)_value[key_report_id];
    }
    string key_report = null;
    if (use_schema) {
      key_report = "2";
    }else {
      key_report = "report";
    }
    if (_value[key_report] != null) {
      this.__isset.report = true;
      // The nested object gets the same use_schema choice, so its keys must follow the same style
      // as the outer object.
      Report = new MsgBattleReport();
      Report.Read(_value[key_report], use_schema);
    }
    string key_tower = null;
    if (use_schema) {
      key_tower = "3";
    }else {
      key_tower = "tower";
    }
    if (_value[key_tower] != null) {
      this.__isset.tower = true;
      Tower = new MsgTower();
      Tower.Read(_value[key_tower], use_schema);
    }
    string key_gain_rewards = null;
    if (use_schema) {
      key_gain_rewards = "4";
    }else {
      key_gain_rewards = "gain_rewards";
    }
    if (_value[key_gain_rewards] != null) {
      this.__isset.gain_rewards = true;
      // A new list replaces any earlier one, and elements are added in array order. A JSON array
      // of 3 objects yields 3 MsgRewardGain entries, and an empty array yields an empty list that
      // is still flagged.
      Gain_rewards = new List<MsgRewardGain>();
      JsonData _list1 = _value[key_gain_rewards];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgRewardGain _elem3;
        _elem3 = new MsgRewardGain();
        _elem3.Read(_list1[_i2], use_schema);
        Gain_rewards.Add(_elem3);
      }
    }
    string key_lord_simple = null;
    if (use_schema) {
      key_lord_simple = "5";
    }else {
      key_lord_simple = "lord_simple";
    }
    if (_value[key_lord_simple] != null) {
      this.__isset.lord_simple = true;
      Lord_simple = new MsgLord();
      Lord_simple.Read(_value[key_lord_simple], use_schema);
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
      // Dispatch is by field ID. A known ID with the wrong wire type is skipped, not parsed; for
      // example, ID 2 arriving as a string leaves Report unchanged.
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.String) {
            Report_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Report = new MsgBattleReport();
            Report.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Struct) {
            Tower = new MsgTower();
            Tower.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.List) {
            {
              Gain_rewards = new List<MsgRewardGain>();
              // The list header supplies the element count, and exactly that many structs are read
              // before ReadListEnd. This keeps the stream positioned at the next field.
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgRewardGain _elem6;
                _elem6 = new MsgRewardGain();
                _elem6.Read(iprot);
                Gain_rewards.Add(_elem6);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.Struct) {
            Lord_simple = new MsgLord();
            Lord_simple.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // IDs other than 1 to 5 are skipped whole, so input carrying extra fields still parses.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgTowerBattledoneResponse");
    oprot.WriteStructBegin(struc);
    // One TField is reused. Its name, type and ID are overwritten before each WriteFieldBegin.
    TField field = new TField();
    if (Report_id != null && __isset.report_id) {
      field.Name = "report_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Report_id);
      oprot.WriteFieldEnd();
    }
    if (Report != null && __isset.report) {
      field.Name = "report";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Report.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Tower != null && __isset.tower) {
      field.Name = "tower";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Tower.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Gain_rewards != null && __isset.gain_rewards) {
      field.Name = "gain_rewards";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        // The header records the element type and the count taken now. The loop must then write
        // exactly that many elements, so the list must not change during Write.
        oprot.WriteListBegin(new TList(TType.Struct, Gain_rewards.Count));
        foreach (MsgRewardGain _iter7 in Gain_rewards)
        {
          _iter7.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Lord_simple != null && __isset.lord_simple) {
      field.Name = "lord_simple";
      field.Type = TType.Struct;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      Lord_simple.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // Readers loop until this Stop marker.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgTowerBattledoneResponse(");
    __sb.Append("Report_id: ");
    __sb.Append(Report_id);
    __sb.Append(",Report: ");
    __sb.Append(Report);
    __sb.Append(",Tower: ");
    __sb.Append(Tower);
    __sb.Append(",Gain_rewards: ");
    // List<T>.ToString prints the type name, not the elements, and a null member appends nothing.
    __sb.Append(Gain_rewards);
    __sb.Append(",Lord_simple: ");
    __sb.Append(Lord_simple);
    __sb.Append(")");
    return __sb.ToString();
  }

}
