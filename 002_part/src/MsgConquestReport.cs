/*
 * Holds one message of two ints and a list of MsgBattleReport values, and converts it to and from
 * LitJson JsonData or a Thrift protocol stream. Each property setter raises that field's flag in
 * the public __isset struct. Both Read methods assign through those setters. Write emits only
 * flagged fields, so a field goes out only if it was assigned or read in. Each nested report is
 * handled by its own Read or Write, called with the same protocol or the same use_schema flag.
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
public class MsgConquestReport : TBase
{
  private int _defense_point;
  private int _offense_point;
  private List<MsgBattleReport> _reports;

  public MsgConquestReport() {
  }

  public int Defense_point
  {
    get
    {
      return _defense_point;
    }
    set
    {
      __isset.defense_point = true;
      this._defense_point = value;
    }
  }

  public int Offense_point
  {
    get
    {
      return _offense_point;
    }
    set
    {
      __isset.offense_point = true;
      this._offense_point = value;
    }
  }

  public List<MsgBattleReport> Reports
  {
    get
    {
      return _reports;
    }
    set
    {
      __isset.reports = true;
      this._reports = value;
    }
  }

  /// <summary>
  /// A public field rather than a property, so statements such as __isset.reports = true change
  /// this instance's struct in place. Write checks these flags to choose which fields to emit.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool defense_point;
    public bool offense_point;
    public bool reports;
  }

  /// <summary>
  /// With use_schema true the JSON keys are the field IDs as strings ("1", "2", "3"); otherwise
  /// they are the field names. A field is assigned only when its entry is non-null. Otherwise its
  /// value and flag stay as they were.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_defense_point = null;
    if (use_schema) {
      key_defense_point = "1";
    }else {
      key_defense_point = "defense_point";
    }
    if (_value[key_defense_point] != null) {
      this.__isset.defense_point = true;
      Defense_point = (int)_value[key_defense_point];
    }
    string key_offense_point = null;
    if (use_schema) {
      key_offense_point = "2";
    }else {
      key_offense_point = "offense_point";
    }
    if (_value[key_offense_point] != null) {
      this.__isset.offense_point = true;
      Offense_point = (int)_value[key_offense_point];
    }
    string key_reports = null;
    if (use_schema) {
      key_reports = "3";
    }else {
      key_reports = "reports";
    }
    if (_value[key_reports] != null) {
      this.__isset.reports = true;
      // A fresh list replaces any earlier one. Each element goes through MsgBattleReport's JSON
      // Read with the same use_schema value, so nested objects must use the same key style.
      Reports = new List<MsgBattleReport>();
      JsonData _list1 = _value[key_reports];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgBattleReport _elem3;
        _elem3 = new MsgBattleReport();
        _elem3.Read(_list1[_i2], use_schema);
        Reports.Add(_elem3);
      }
    }
  }

  /// <summary>
  /// Loops over field headers until the Stop marker. An ID is decoded only when its wire type
  /// matches: I32 for 1 and 2, List for 3. A mismatched type or an unknown ID is passed to
  /// TProtocolUtil.Skip, which keeps the stream aligned on the next header.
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
          if (field.Type == TType.I32) {
            Defense_point = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Offense_point = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.List) {
            {
              // The element count comes from the list header, and ReadListEnd closes the list
              // after the last element. A repeated field 3 replaces the earlier list rather than
              // adding to it.
              Reports = new List<MsgBattleReport>();
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgBattleReport _elem6;
                _elem6 = new MsgBattleReport();
                _elem6.Read(iprot);
                Reports.Add(_elem6);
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

  /// <summary>
  /// Int fields are written whenever flagged, even when their value is 0. The list also needs a
  /// non-null value.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgConquestReport");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (__isset.defense_point) {
      field.Name = "defense_point";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Defense_point);
      oprot.WriteFieldEnd();
    }
    if (__isset.offense_point) {
      field.Name = "offense_point";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Offense_point);
      oprot.WriteFieldEnd();
    }
    if (Reports != null && __isset.reports) {
      field.Name = "reports";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        // The header declares struct elements and the current count; for example, 3 reports give
        // count 3 followed by three nested structs.
        oprot.WriteListBegin(new TList(TType.Struct, Reports.Count));
        foreach (MsgBattleReport _iter7 in Reports)
        {
          _iter7.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // The Stop marker is what ends the loop in the binary Read.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints every field whether flagged or not, so unset ints show as 0. Reports is appended as the
  /// list object itself, not element by element.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgConquestReport(");
    __sb.Append("Defense_point: ");
    __sb.Append(Defense_point);
    __sb.Append(",Offense_point: ");
    __sb.Append(Offense_point);
    __sb.Append(",Reports: ");
    __sb.Append(Reports);
    __sb.Append(")");
    return __sb.ToString();
  }

}
