/*
 * Carries six optional results: lists of hero and prisoner records, a lord record, a battle
 * report, its id string and a scene record. Each nested record or list element reads and writes
 * itself through its own Read and Write, so this class only handles field keys, IDs, types and
 * presence. The setters raise __isset flags, and Write emits a field only when its flag is set and
 * its value is non-null, in ID order 1 to 6.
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
public class MsgLegionRevenge2Response : TBase
{
  private List<MsgHero> _heroes;
  private MsgLord _lord_simple;
  private List<MsgPrisoner> _prisoners;
  private MsgBattleReport _report;
  private string _report_id;
  private MsgScene _scene;

  public MsgLegionRevenge2Response() {
  }

  public List<MsgHero> Heroes
  {
    get
    {
      return _heroes;
    }
    set
    {
      __isset.heroes = true;
      this._heroes = value;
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

  public List<MsgPrisoner> Prisoners
  {
    get
    {
      return _prisoners;
    }
    set
    {
      __isset.prisoners = true;
      this._prisoners = value;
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
  /// Presence flags for the six fields; the readers raise them through the properties, and Write
  /// checks them alongside a null test.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool heroes;
    public bool lord_simple;
    public bool prisoners;
    public bool report;
    public bool report_id;
    public bool scene;
  }

  /// <summary>
  /// Keys are the field IDs "1" to "6" as text when use_schema is true, otherwise the field names;
  /// nested objects receive the same use_schema so the whole tree uses one key style.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_heroes = null;
    if (use_schema) {
      key_heroes = "1";
    }else {
      key_heroes = "heroes";
    }
    if (_value[key_heroes] != null) {
      this.__isset.heroes = true;
      // Each JSON array element becomes a new MsgHero filled by its own JSON reader; a two-element
      // array gives Heroes.Count 2.
      Heroes = new List<MsgHero>();
      JsonData _list1 = _value[key_heroes];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgHero _elem3;
        _elem3 = new MsgHero();
        _elem3.Read(_list1[_i2], use_schema);
        Heroes.Add(_elem3);
      }
    }
    string key_lord_simple = null;
    if (use_schema) {
      key_lord_simple = "2";
    }else {
      key_lord_simple = "lord_simple";
    }
    if (_value[key_lord_simple] != null) {
      this.__isset.lord_simple = true;
      // Lord_simple is replaced by a new MsgLord whenever key "2" or "lord_simple" holds a value,
      // not merged into an existing one.
      Lord_simple = new MsgLord();
      Lord_simple.Read(_value[key_lord_simple], use_schema);
    }
    string key_prisoners = null;
    if (use_schema) {
      key_prisoners = "3";
    }else {
      key_prisoners = "prisoners";
    }
    if (_value[key_prisoners] != null) {
      this.__isset.prisoners = true;
      Prisoners = new List<MsgPrisoner>();
      JsonData _list4 = _value[key_prisoners];
      for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
        MsgPrisoner _elem6;
        _elem6 = new MsgPrisoner();
        _elem6.Read(_list4[_i5], use_schema);
        Prisoners.Add(_elem6);
      }
    }
    string key_report = null;
    if (use_schema) {
      key_report = "4";
    }else {
      key_report = "report";
    }
    if (_value[key_report] != null) {
      this.__isset.report = true;
      // The report is rebuilt from the nested object under "4" or "report".
      Report = new MsgBattleReport();
      Report.Read(_value[key_report], use_schema);
    }
    string key_report_id = null;
    if (use_schema) {
      key_report_id = "5";
    }else {
      key_report_id = "report_id";
    }
    if (_value[key_report_id] != null) {
      this.__isset.report_id = true;
      Report_id = (string)_value[key_report_id];
    }
    string key_scene = null;
    if (use_schema) {
      key_scene = "6";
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
  /// Reads tagged fields until Stop; a known ID with an unexpected type is skipped, leaving that
  /// property and its flag unchanged.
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
          // Heroes arrive as a list of structs; the header count decides how many MsgHero.Read
          // calls consume the stream.
          if (field.Type == TType.List) {
            {
              Heroes = new List<MsgHero>();
              TList _list7 = iprot.ReadListBegin();
              for( int _i8 = 0; _i8 < _list7.Count; ++_i8)
              {
                MsgHero _elem9;
                _elem9 = new MsgHero();
                _elem9.Read(iprot);
                Heroes.Add(_elem9);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          // Fields 2, 4 and 6 must arrive as structs and are each decoded by a fresh instance of
          // their type.
          if (field.Type == TType.Struct) {
            Lord_simple = new MsgLord();
            Lord_simple.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.List) {
            {
              // Prisoners follow the same pattern as heroes, a fresh list filled by one
              // MsgPrisoner.Read per counted element.
              Prisoners = new List<MsgPrisoner>();
              TList _list10 = iprot.ReadListBegin();
              for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
              {
                MsgPrisoner _elem12;
                _elem12 = new MsgPrisoner();
                _elem12.Read(iprot);
                Prisoners.Add(_elem12);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.Struct) {
            Report = new MsgBattleReport();
            Report.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.String) {
            Report_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.Struct) {
            Scene = new MsgScene();
            Scene.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Unknown fields are consumed by TProtocolUtil.Skip so the next ReadFieldBegin starts at a
        // field boundary.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Reuses one TField for every field, overwriting name, type and ID before each WriteFieldBegin.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgLegionRevenge2Response");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Heroes != null && __isset.heroes) {
      field.Name = "heroes";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The list header names Struct as the element type with the current count; each hero then
        // writes itself in list order.
        oprot.WriteListBegin(new TList(TType.Struct, Heroes.Count));
        foreach (MsgHero _iter13 in Heroes)
        {
          _iter13.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // A lord set to null through the setter has its flag raised but is still left out by the null
    // check.
    if (Lord_simple != null && __isset.lord_simple) {
      field.Name = "lord_simple";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Lord_simple.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Prisoners != null && __isset.prisoners) {
      field.Name = "prisoners";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Prisoners.Count));
        foreach (MsgPrisoner _iter14 in Prisoners)
        {
          _iter14.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Report != null && __isset.report) {
      field.Name = "report";
      field.Type = TType.Struct;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      Report.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Report_id != null && __isset.report_id) {
      field.Name = "report_id";
      field.Type = TType.String;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Report_id);
      oprot.WriteFieldEnd();
    }
    // Scene, field 6, is the last field written before the Stop marker that ends the struct.
    if (Scene != null && __isset.scene) {
      field.Name = "scene";
      field.Type = TType.Struct;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      Scene.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Nested records are appended through their own ToString; lists show only their type name, and
  /// null values add nothing.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLegionRevenge2Response(");
    __sb.Append("Heroes: ");
    __sb.Append(Heroes);
    __sb.Append(",Lord_simple: ");
    __sb.Append(Lord_simple);
    __sb.Append(",Prisoners: ");
    __sb.Append(Prisoners);
    __sb.Append(",Report: ");
    __sb.Append(Report);
    __sb.Append(",Report_id: ");
    __sb.Append(Report_id);
    __sb.Append(",Scene: ");
    __sb.Append(Scene);
    __sb.Append(")");
    return __sb.ToString();
  }

}
