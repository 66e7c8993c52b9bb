/*
 * Bundles eight optional values: a mission quest, two hero lists, a list of integer slot IDs, a
 * lord, a report ID string, a battle report and a scene. It converts them between memory, JSON and
 * a Thrift protocol stream. Each value has a flag in __isset that its setter raises.
 * Read(JsonData, bool) and Read(TProtocol) fill the values, handing nested structs and list
 * elements to those types' own Read methods. Write emits the flagged, non-null values in field ID
 * order 1 to 8 and closes with a field stop.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

[Serializable]
public class MsgMissionQuestbuildinginvaderdoneResponse : TBase
{
  private MsgMissionQuest _mission_quest;
  private List<MsgHero> _invader_heroes;
  private List<int> _invader_slot_ids;
  private MsgLord _lord;
  private string _report_id;
  private MsgBattleReport _report;
  private List<MsgHero> _heroes;
  private MsgScene _scene;

  /// <summary>
  /// One flag per field, raised by the setters and never lowered in this class. Write needs both
  /// the flag and a non-null value, so an assigned null list or struct is left out of the output.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool mission_quest;
    public bool invader_heroes;
    public bool invader_slot_ids;
    public bool lord;
    public bool report_id;
    public bool report;
    public bool heroes;
    public bool scene;
  }

  public MsgMissionQuestbuildinginvaderdoneResponse() {
  }

  public MsgMissionQuest Mission_quest {
    get {
      return _mission_quest;
    }
    set {
      __isset.mission_quest = true;
      this._mission_quest = value;
    }
  }

  /// <summary>
  /// The setter stores the list reference it is given, so changes the caller later makes to that
  /// list appear in what Write emits.
  /// </summary>
  public List<MsgHero> Invader_heroes {
    get {
      return _invader_heroes;
    }
    set {
      __isset.invader_heroes = true;
      this._invader_heroes = value;
    }
  }

  /// <summary>
  /// Kept as its own field (ID 3) with its own element count, separate from Invader_heroes (ID 2);
  /// reading and writing treat the two lists independently.
  /// </summary>
  public List<int> Invader_slot_ids {
    get {
      return _invader_slot_ids;
    }
    set {
      __isset.invader_slot_ids = true;
      this._invader_slot_ids = value;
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

  public string Report_id {
    get {
      return _report_id;
    }
    set {
      __isset.report_id = true;
      this._report_id = value;
    }
  }

  public MsgBattleReport Report {
    get {
      return _report;
    }
    set {
      __isset.report = true;
      this._report = value;
    }
  }

  public List<MsgHero> Heroes {
    get {
      return _heroes;
    }
    set {
      __isset.heroes = true;
      this._heroes = value;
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


  /// <summary>
  /// Looks up the eight fields in turn, using "1" through "8" when use_schema is true and field
  /// names otherwise. A field is assigned only when its value is non-null. A list field gets a
  /// fresh List, which replaces any earlier list rather than adding to it.
  /// </summary>
  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
    var key = null as string;
    if(use_schema)
    {
      key = @"1";
    }
    else
    {
      key = @"mission_quest";
    }
    var const_mission_quest = _v_a_l_u_e[key];
    if (const_mission_quest != null)
    {
      this.__isset.mission_quest = true;
      Mission_quest = new MsgMissionQuest();
      Mission_quest.Read(_v_a_l_u_e[key],use_schema);
    }
    if(use_schema)
    {
      key = @"2";
    }
    else
    {
      key = @"invader_heroes";
    }
    var const_invader_heroes = _v_a_l_u_e[key];
    if (const_invader_heroes != null)
    {
      this.__isset.invader_heroes = true;
      Invader_heroes = new List<MsgHero>();
      var _list2 = _v_a_l_u_e[key];
      // Walks the JSON array by index, turning each element into a new MsgHero read with the same
      // key style. An empty array yields an empty list whose flag is still raised.
      for(int _i3 = 0; _i3 < _list2.Count;_i3++)
      {
        var _elem4 = new MsgHero();
        _elem4.Read(_list2[_i3],use_schema);

        Invader_heroes.Add(_elem4);
      }
    }
    if(use_schema)
    {
      key = @"3";
    }
    else
    {
      key = @"invader_slot_ids";
    }
    var const_invader_slot_ids = _v_a_l_u_e[key];
    if (const_invader_slot_ids != null)
    {
      this.__isset.invader_slot_ids = true;
      Invader_slot_ids = new List<int>();
      var _list5 = _v_a_l_u_e[key];
      for(int _i6 = 0; _i6 < _list5.Count;_i6++)
      {
        var _elem7 = 0;
        // Each array element is converted with an explicit int cast, so an array [3, 7] yields a
        // list holding 3 then 7.
        _elem7 = (int)(_list5[_i6]);

        Invader_slot_ids.Add(_elem7);
      }
    }
    if(use_schema)
    {
      key = @"4";
    }
    else
    {
      key = @"lord";
    }
    var const_lord = _v_a_l_u_e[key];
    if (const_lord != null)
    {
      this.__isset.lord = true;
      Lord = new MsgLord();
      Lord.Read(_v_a_l_u_e[key],use_schema);
    }
    if(use_schema)
    {
      key = @"5";
    }
    else
    {
      key = @"report_id";
    }
    var const_report_id = _v_a_l_u_e[key];
    if (const_report_id != null)
    {
      this.__isset.report_id = true;
      Report_id = (string)(_v_a_l_u_e[key]);
    }
    if(use_schema)
    {
      key = @"6";
    }
    else
    {
      key = @"report";
    }
    var const_report = _v_a_l_u_e[key];
    if (const_report != null)
    {
      this.__isset.report = true;
      Report = new MsgBattleReport();
      Report.Read(_v_a_l_u_e[key],use_schema);
    }
    if(use_schema)
    {
      key = @"7";
    }
    else
    {
      key = @"heroes";
    }
    var const_heroes = _v_a_l_u_e[key];
    if (const_heroes != null)
    {
      this.__isset.heroes = true;
      Heroes = new List<MsgHero>();
      var _list8 = _v_a_l_u_e[key];
      for(int _i9 = 0; _i9 < _list8.Count;_i9++)
      {
        var _elem10 = new MsgHero();
        _elem10.Read(_list8[_i9],use_schema);

        Heroes.Add(_elem10);
      }
    }
    if(use_schema)
    {
      key = @"8";
    }
    else
    {
      key = @"scene";
    }
    var const_scene = _v_a_l_u_e[key];
    if (const_scene != null)
    {
      this.__isset.scene = true;
      Scene = new MsgScene();
      Scene.Read(_v_a_l_u_e[key],use_schema);
    }
  }

  /// <summary>
  /// Consumes fields until Stop and dispatches on field ID. Each case accepts only its declared
  /// wire type: Struct for IDs 1, 4, 6 and 8, List for 2, 3 and 7, and String for 5. Any other type
  /// is skipped, and so are unknown IDs. Fields missing from the stream keep the values the
  /// instance already held.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      // One list header variable is shared by all three list cases; each case overwrites it with
      // ReadListBegin before looping over its elements.
      TList _list11;
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.Struct) {
            Mission_quest = new MsgMissionQuest();
            Mission_quest.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              Invader_heroes = new List<MsgHero>();
              // The loop runs for the element count taken from the list header. Each element is a
              // nested struct read in place, and ReadListEnd follows the last element so the next
              // field header is read from the right position.
              _list11 = iprot.ReadListBegin();
              for( int _i12 = 0; _i12 < _list11.Count; ++_i12)
              {
                MsgHero _elem13 = new MsgHero();
                _elem13 = new MsgHero();
                _elem13.Read(iprot);
                Invader_heroes.Add(_elem13);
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
              Invader_slot_ids = new List<int>();
              // A repeated field ID 3 in the stream creates a new list here, so the later
              // occurrence replaces the earlier one.
              _list11 = iprot.ReadListBegin();
              for( int _i14 = 0; _i14 < _list11.Count; ++_i14)
              {
                int _elem15 = 0;
                _elem15 = iprot.ReadI32();
                Invader_slot_ids.Add(_elem15);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.Struct) {
            Lord = new MsgLord();
            Lord.Read(iprot);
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
            Report = new MsgBattleReport();
            Report.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.List) {
            {
              Heroes = new List<MsgHero>();
              _list11 = iprot.ReadListBegin();
              for( int _i16 = 0; _i16 < _list11.Count; ++_i16)
              {
                MsgHero _elem17 = new MsgHero();
                _elem17 = new MsgHero();
                _elem17.Read(iprot);
                Heroes.Add(_elem17);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.Struct) {
            Scene = new MsgScene();
            Scene.Read(iprot);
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
  /// Writes fields in ascending ID order, each only when its value is non-null and its flag is set.
  /// A list is written as a header giving element type and count, then the elements. For example,
  /// two invader heroes produce a Struct list header with count 2, followed by two nested structs.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgMissionQuestbuildinginvaderdoneResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Mission_quest != null && __isset.mission_quest) {
      field.Name = "mission_quest";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Mission_quest.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Invader_heroes != null && __isset.invader_heroes) {
      field.Name = "invader_heroes";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Invader_heroes.Count));
        foreach (MsgHero _iter18 in Invader_heroes)
        {
          _iter18.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Invader_slot_ids != null && __isset.invader_slot_ids) {
      field.Name = "invader_slot_ids";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        // The header declares I32 elements, which matches the ReadI32 calls the binary Read makes
        // for field 3.
        oprot.WriteListBegin(new TList(TType.I32, Invader_slot_ids.Count));
        foreach (int _iter19 in Invader_slot_ids)
        {
          oprot.WriteI32(_iter19);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Lord != null && __isset.lord) {
      field.Name = "lord";
      field.Type = TType.Struct;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      Lord.Write(oprot);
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
    if (Report != null && __isset.report) {
      field.Name = "report";
      field.Type = TType.Struct;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      Report.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Heroes != null && __isset.heroes) {
      field.Name = "heroes";
      field.Type = TType.List;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Heroes.Count));
        foreach (MsgHero _iter20 in Heroes)
        {
          _iter20.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Scene != null && __isset.scene) {
      field.Name = "scene";
      field.Type = TType.Struct;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      Scene.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Nested structs print through their own ToString or as &lt;null&gt;. The three list fields are
  /// passed to Append as whole objects rather than element by element.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgMissionQuestbuildinginvaderdoneResponse(");
    __sb.Append("Mission_quest: ");
    __sb.Append(Mission_quest== null ? "<null>" : Mission_quest.ToString());
    __sb.Append(",Invader_heroes: ");
    __sb.Append(Invader_heroes);
    __sb.Append(",Invader_slot_ids: ");
    __sb.Append(Invader_slot_ids);
    __sb.Append(",Lord: ");
    __sb.Append(Lord== null ? "<null>" : Lord.ToString());
    __sb.Append(",Report_id: ");
    __sb.Append(Report_id);
    __sb.Append(",Report: ");
    __sb.Append(Report == null ? "<null>" : Report.ToString());
    __sb.Append(",Heroes: ");
    __sb.Append(Heroes);
    __sb.Append(",Scene: ");
    __sb.Append(Scene== null ? "<null>" : Scene.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }

}
