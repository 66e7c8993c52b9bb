/*
 * Two Thrift message classes: MsgLandInvaderdoneResponse with ten optional fields (IDs 1 to 10)
 * and MsgLandPioneerRequest with four (IDs 1 to 4). Each class keeps private fields plus a public
 * Isset struct of flags; every property setter raises its field's flag, and both Read methods
 * assign fields and flags together. Data comes in one of two ways: Read(JsonData, use_schema)
 * looks each field up by key, and Read(TProtocol) walks a binary field stream by ID until the Stop
 * marker. Write sends the fields back out in ascending ID order, skipping any whose flag is false
 * or whose reference is null, and ends with a Stop marker that the binary Read loop uses to end
 * its walk.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LitJson;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;


/// <summary>
/// Neither Read method clears anything first, so a field missing from the input keeps its earlier
/// value and flag when an instance is read twice.
/// </summary>
[Serializable]
public class MsgLandInvaderdoneResponse : TBase
{
  private MsgLord _lord_simple;
  private string _report_id;
  private MsgBattleReport _report;
  private List<MsgHero> _party_heroes;
  private List<MsgParty> _parties;
  private MsgScene _scene;
  private int _boss_point_gain;
  private MsgPrisonInfo _prison_info;
  private MsgField _field;
  private string _related_quest_id;

  /// <summary>
  /// Write and the JSON reader depend on these flags. Both Read methods and the setters set them to
  /// true, and no shown code sets them back to false.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool lord_simple;
    public bool report_id;
    public bool report;
    public bool party_heroes;
    public bool parties;
    public bool scene;
    public bool boss_point_gain;
    public bool prison_info;
    public bool field;
    public bool related_quest_id;
  }

  /// <summary>
  /// A new instance has every flag false, every reference null and Boss_point_gain 0. Write on it
  /// emits only the struct begin, the Stop marker and the struct end.
  /// </summary>
  public MsgLandInvaderdoneResponse() {
  }

  public MsgLord Lord_simple
  {
    get
    {
      return _lord_simple;
    }
    set
    {
      // The flag is set even when the value is null. Write also checks for null, so assigning null
      // never puts an empty struct field on the wire.
      __isset.lord_simple = true;
      this._lord_simple = value;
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

  public List<MsgHero> Party_heroes
  {
    get
    {
      return _party_heroes;
    }
    set
    {
      __isset.party_heroes = true;
      this._party_heroes = value;
    }
  }

  public List<MsgParty> Parties
  {
    get
    {
      return _parties;
    }
    set
    {
      __isset.parties = true;
      this._parties = value;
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
  /// Because this is an int, only the flag tells a sent 0 apart from a field that was never set.
  /// </summary>
  public int Boss_point_gain
  {
    get
    {
      return _boss_point_gain;
    }
    set
    {
      __isset.boss_point_gain = true;
      this._boss_point_gain = value;
    }
  }

  public MsgPrisonInfo Prison_info
  {
    get
    {
      return _prison_info;
    }
    set
    {
      __isset.prison_info = true;
      this._prison_info = value;
    }
  }

  public MsgField Field
  {
    get
    {
      return _field;
    }
    set
    {
      __isset.field = true;
      this._field = value;
    }
  }

  public string Related_quest_id
  {
    get
    {
      return _related_quest_id;
    }
    set
    {
      __isset.related_quest_id = true;
      this._related_quest_id = value;
    }
  }


  /// <summary>
  /// use_schema chooses the key for each field: the decimal field ID as a string (for example "1")
  /// or the snake_case name (for example "lord_simple"). A key whose value is null counts as
  /// absent, and the field and its flag stay as they were.
  /// </summary>
  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
    string LORD_SIMPLE_NAME = null;
    if (use_schema)
    {
      LORD_SIMPLE_NAME = "1";
    }
    else
    {
      LORD_SIMPLE_NAME = "lord_simple";
    }
    if (_v_a_l_u_e[LORD_SIMPLE_NAME] != null) {
      __isset.lord_simple = true;
      // A new MsgLord is built and use_schema is passed down, so nested objects follow the same
      // key convention as this one.
      this._lord_simple = new MsgLord();
      this._lord_simple.Read( _v_a_l_u_e[LORD_SIMPLE_NAME], use_schema );
    }
    string REPORT_ID_NAME = null;
    if (use_schema)
    {
      REPORT_ID_NAME = "2";
    }
    else
    {
      REPORT_ID_NAME = "report_id";
    }
    if (_v_a_l_u_e[REPORT_ID_NAME] != null) {
      __isset.report_id = true;
      // This goes through LitJson's explicit string conversion, so the stored JSON value has to be
      // a string for the read to succeed.
      this._report_id = (string)_v_a_l_u_e[REPORT_ID_NAME];
    }
    string REPORT_NAME = null;
    if (use_schema)
    {
      REPORT_NAME = "3";
    }
    else
    {
      REPORT_NAME = "report";
    }
    if (_v_a_l_u_e[REPORT_NAME] != null) {
      __isset.report = true;
      this._report = new MsgBattleReport();
      this._report.Read( _v_a_l_u_e[REPORT_NAME], use_schema );
    }
    string PARTY_HEROES_NAME = null;
    if (use_schema)
    {
      PARTY_HEROES_NAME = "4";
    }
    else
    {
      PARTY_HEROES_NAME = "party_heroes";
    }
    if (_v_a_l_u_e[PARTY_HEROES_NAME] != null) {
      __isset.party_heroes = true;
      // The list is rebuilt from scratch in array order, and each slot becomes a new MsgHero read
      // by its own Read. An empty array gives an empty list with the flag still set.
      this._party_heroes = new List<MsgHero>();
      JsonData _list1 = _v_a_l_u_e[PARTY_HEROES_NAME];
      for( int _i2 = 0; _i2 < _list1.Count; ++_i2 )
      {
        MsgHero _elem3 = new MsgHero();
        _elem3.Read(_list1[_i2], use_schema );
        this._party_heroes.Add(_elem3);
      }
    }
    string PARTIES_NAME = null;
    if (use_schema)
    {
      PARTIES_NAME = "5";
    }
    else
    {
      PARTIES_NAME = "parties";
    }
    if (_v_a_l_u_e[PARTIES_NAME] != null) {
      __isset.parties = true;
      this._parties = new List<MsgParty>();
      JsonData _list4 = _v_a_l_u_e[PARTIES_NAME];
      for( int _i5 = 0; _i5 < _list4.Count; ++_i5 )
      {
        MsgParty _elem6 = new MsgParty();
        _elem6.Read(_list4[_i5], use_schema );
        this._parties.Add(_elem6);
      }
    }
    string SCENE_NAME = null;
    if (use_schema)
    {
      SCENE_NAME = "6";
    }
    else
    {
      SCENE_NAME = "scene";
    }
    if (_v_a_l_u_e[SCENE_NAME] != null) {
      __isset.scene = true;
      this._scene = new MsgScene();
      this._scene.Read( _v_a_l_u_e[SCENE_NAME], use_schema );
    }
    string BOSS_POINT_GAIN_NAME = null;
    if (use_schema)
    {
      BOSS_POINT_GAIN_NAME = "7";
    }
    else
    {
      BOSS_POINT_GAIN_NAME = "boss_point_gain";
    }
    if (_v_a_l_u_e[BOSS_POINT_GAIN_NAME] != null) {
      __isset.boss_point_gain = true;
      // LitJson's explicit int conversion is used here, so the JSON value must hold an int.
      this._boss_point_gain = (int)_v_a_l_u_e[BOSS_POINT_GAIN_NAME];
    }
    string PRISON_INFO_NAME = null;
    if (use_schema)
    {
      PRISON_INFO_NAME = "8";
    }
    else
    {
      PRISON_INFO_NAME = "prison_info";
    }
    if (_v_a_l_u_e[PRISON_INFO_NAME] != null) {
      __isset.prison_info = true;
      this._prison_info = new MsgPrisonInfo();
      this._prison_info.Read( _v_a_l_u_e[PRISON_INFO_NAME], use_schema );
    }
    string FIELD_NAME = null;
    if (use_schema)
    {
      FIELD_NAME = "9";
    }
    else
    {
      FIELD_NAME = "field";
    }
    if (_v_a_l_u_e[FIELD_NAME] != null) {
      __isset.field = true;
      this._field = new MsgField();
      this._field.Read( _v_a_l_u_e[FIELD_NAME], use_schema );
    }
    string RELATED_QUEST_ID_NAME = null;
    if (use_schema)
    {
      // The numeric keys "1" to "10" match the field IDs used by the binary Read and Write, so
      // both formats number the fields the same way.
      RELATED_QUEST_ID_NAME = "10";
    }
    else
    {
      RELATED_QUEST_ID_NAME = "related_quest_id";
    }
    if (_v_a_l_u_e[RELATED_QUEST_ID_NAME] != null) {
      __isset.related_quest_id = true;
      this._related_quest_id = (string)_v_a_l_u_e[RELATED_QUEST_ID_NAME];
    }
  }

  /// <summary>
  /// The loop reads one field header at a time and stops at TType.Stop. The switch picks a case by
  /// field ID and then checks the wire type. An ID or type that does not match is passed to
  /// TProtocolUtil.Skip, which reads past its bytes so the next header lines up correctly.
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
          if (field.Type == TType.Struct) {
            // The assignment goes through the property, so the flag is raised before the nested
            // Read fills the object.
            Lord_simple = new MsgLord();
            Lord_simple.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Report_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Struct) {
            Report = new MsgBattleReport();
            Report.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.List) {
            {
              // ReadListBegin returns the element count, and exactly that many MsgHero structs are
              // read in order. ReadListEnd has to follow to close the list. The element type in
              // the list header is not checked here.
              Party_heroes = new List<MsgHero>();
              TList _list7 = iprot.ReadListBegin();
              for( int _i8 = 0; _i8 < _list7.Count; ++_i8)
              {
                MsgHero _elem9 = new MsgHero();
                _elem9 = new MsgHero();
                _elem9.Read(iprot);
                Party_heroes.Add(_elem9);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.List) {
            {
              // The same pattern as Party_heroes: the count comes from the list header, each
              // MsgParty reads itself, and ReadListEnd closes the list.
              Parties = new List<MsgParty>();
              TList _list10 = iprot.ReadListBegin();
              for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
              {
                MsgParty _elem12 = new MsgParty();
                _elem12 = new MsgParty();
                _elem12.Read(iprot);
                Parties.Add(_elem12);
              }
              iprot.ReadListEnd();
            }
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
        case 7:
          if (field.Type == TType.I32) {
            // Only an I32 wire type is accepted. Any other type for ID 7 is skipped and
            // Boss_point_gain keeps its previous value.
            Boss_point_gain = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.Struct) {
            Prison_info = new MsgPrisonInfo();
            Prison_info.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.Struct) {
            Field = new MsgField();
            Field.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.String) {
            Related_quest_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Any unknown field ID is skipped instead of raising an error, so a stream that carries
        // extra fields can still be read.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // ReadFieldEnd runs after every field, whether it was handled or skipped, so field begin and
      // end calls stay paired.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// One TField object is reused for every header, and its Name, Type and ID are overwritten before
  /// each WriteFieldBegin. Fields go out in ID order 1 to 10. Each reference field needs both its
  /// flag set and a non-null value.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgLandInvaderdoneResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Lord_simple != null && __isset.lord_simple) {
      field.Name = "lord_simple";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Lord_simple.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Report_id != null && __isset.report_id) {
      field.Name = "report_id";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Report_id);
      oprot.WriteFieldEnd();
    }
    if (Report != null && __isset.report) {
      field.Name = "report";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Report.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Party_heroes != null && __isset.party_heroes) {
      field.Name = "party_heroes";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        // The list header gives the element type Struct and a count from Party_heroes.Count, and
        // then each hero writes itself. For example, two heroes produce the header (Struct, 2)
        // followed by two struct bodies.
        oprot.WriteListBegin(new TList(TType.Struct, Party_heroes.Count));
        foreach (MsgHero _iter13 in Party_heroes)
        {
          _iter13.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Parties != null && __isset.parties) {
      field.Name = "parties";
      field.Type = TType.List;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      {
        // The same layout as Party_heroes: a Struct-typed header with Parties.Count, then each
        // MsgParty writes its own body.
        oprot.WriteListBegin(new TList(TType.Struct, Parties.Count));
        foreach (MsgParty _iter14 in Parties)
        {
          _iter14.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Scene != null && __isset.scene) {
      field.Name = "scene";
      field.Type = TType.Struct;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      Scene.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // Only the flag is checked because an int cannot be null. A set flag with the value 0 still
    // writes the field with 0.
    if (__isset.boss_point_gain) {
      field.Name = "boss_point_gain";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Boss_point_gain);
      oprot.WriteFieldEnd();
    }
    if (Prison_info != null && __isset.prison_info) {
      field.Name = "prison_info";
      field.Type = TType.Struct;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      Prison_info.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Field != null && __isset.field) {
      field.Name = "field";
      field.Type = TType.Struct;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      Field.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Related_quest_id != null && __isset.related_quest_id) {
      field.Name = "related_quest_id";
      field.Type = TType.String;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Related_quest_id);
      oprot.WriteFieldEnd();
    }
    // The Stop marker written here is what ends the while loop in Read(TProtocol). Without it the
    // reader would go on reading past the struct.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// ToString builds debug text from the property values and ignores the flags.
  /// StringBuilder.Append(object) writes nothing for null, so a null Lord_simple or Report_id shows
  /// as empty text, while Report, Scene, Prison_info and Field show "&lt;null&gt;". The lists are
  /// printed with List's ToString, which gives the type name and not the elements.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLandInvaderdoneResponse(");
    __sb.Append("Lord_simple: ");
    __sb.Append(Lord_simple);
    __sb.Append(",Report_id: ");
    __sb.Append(Report_id);
    __sb.Append(",Report: ");
    __sb.Append(Report== null ? "<null>" : Report.ToString());
    __sb.Append(",Party_heroes: ");
    __sb.Append(Party_heroes);
    __sb.Append(",Parties: ");
    __sb.Append(Parties);
    __sb.Append(",Scene: ");
    __sb.Append(Scene== null ? "<null>" : Scene.ToString());
    __sb.Append(",Boss_point_gain: ");
    __sb.Append(Boss_point_gain);
    __sb.Append(",Prison_info: ");
    __sb.Append(Prison_info== null ? "<null>" : Prison_info.ToString());
    __sb.Append(",Field: ");
    __sb.Append(Field== null ? "<null>" : Field.ToString());
    __sb.Append(",Related_quest_id: ");
    __sb.Append(Related_quest_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}


/// <summary>
/// Carries a string field_id and three lists (positions as ints, hero_ids and param_ids as
/// strings), with the same flag, read and write rules as the response class above.
/// </summary>
[Serializable]
public class MsgLandPioneerRequest : TBase
{
  private string _field_id;
  private List<int> _positions;
  private List<string> _hero_ids;
  private List<string> _param_ids;

  /// <summary>
  /// There is one flag for each of the four fields. They are raised by the setters and by both Read
  /// methods, and Write checks them before it sends a field.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool field_id;
    public bool positions;
    public bool hero_ids;
    public bool param_ids;
  }

  public MsgLandPioneerRequest() {
  }

  public string Field_id
  {
    get
    {
      return _field_id;
    }
    set
    {
      __isset.field_id = true;
      this._field_id = value;
    }
  }

  public List<int> Positions
  {
    get
    {
      return _positions;
    }
    set
    {
      __isset.positions = true;
      this._positions = value;
    }
  }

  public List<string> Hero_ids
  {
    get
    {
      return _hero_ids;
    }
    set
    {
      __isset.hero_ids = true;
      this._hero_ids = value;
    }
  }

  public List<string> Param_ids
  {
    get
    {
      return _param_ids;
    }
    set
    {
      __isset.param_ids = true;
      this._param_ids = value;
    }
  }


  /// <summary>
  /// The keys are "1" to "4" when use_schema is true and the snake_case names when it is false. A
  /// null value leaves that field and its flag untouched.
  /// </summary>
  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
    string FIELD_ID_NAME = null;
    if (use_schema)
    {
      FIELD_ID_NAME = "1";
    }
    else
    {
      FIELD_ID_NAME = "field_id";
    }
    if (_v_a_l_u_e[FIELD_ID_NAME] != null) {
      __isset.field_id = true;
      this._field_id = (string)_v_a_l_u_e[FIELD_ID_NAME];
    }
    string POSITIONS_NAME = null;
    if (use_schema)
    {
      POSITIONS_NAME = "2";
    }
    else
    {
      POSITIONS_NAME = "positions";
    }
    if (_v_a_l_u_e[POSITIONS_NAME] != null) {
      __isset.positions = true;
      this._positions = new List<int>();
      JsonData _list15 = _v_a_l_u_e[POSITIONS_NAME];
      for( int _i16 = 0; _i16 < _list15.Count; ++_i16 )
      {
        int _elem17 = 0;
        // Each array element goes through LitJson's int conversion and keeps its JSON order, so
        // [3, 7] gives Positions {3, 7}.
        _elem17 = (int)_list15[_i16];
        this._positions.Add(_elem17);
      }
    }
    string HERO_IDS_NAME = null;
    if (use_schema)
    {
      HERO_IDS_NAME = "3";
    }
    else
    {
      HERO_IDS_NAME = "hero_ids";
    }
    if (_v_a_l_u_e[HERO_IDS_NAME] != null) {
      __isset.hero_ids = true;
      this._hero_ids = new List<string>();
      JsonData _list18 = _v_a_l_u_e[HERO_IDS_NAME];
      for( int _i19 = 0; _i19 < _list18.Count; ++_i19 )
      {
        string _elem20 = null;
        // Each element is converted to a string and appended in order. The same loop below fills
        // Param_ids.
        _elem20 = (string)_list18[_i19];
        this._hero_ids.Add(_elem20);
      }
    }
    string PARAM_IDS_NAME = null;
    if (use_schema)
    {
      PARAM_IDS_NAME = "4";
    }
    else
    {
      PARAM_IDS_NAME = "param_ids";
    }
    if (_v_a_l_u_e[PARAM_IDS_NAME] != null) {
      __isset.param_ids = true;
      this._param_ids = new List<string>();
      JsonData _list21 = _v_a_l_u_e[PARAM_IDS_NAME];
      for( int _i22 = 0; _i22 < _list21.Count; ++_i22 )
      {
        string _elem23 = null;
        _elem23 = (string)_list21[_i22];
        this._param_ids.Add(_elem23);
      }
    }
  }

  /// <summary>
  /// This works the same way as the response's binary Read: field headers are read until Stop,
  /// cases are picked by ID after a type check, and unknown IDs or types are skipped with
  /// TProtocolUtil.Skip.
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
          if (field.Type == TType.String) {
            Field_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              Positions = new List<int>();
              // The header count sets how many ReadI32 calls are made. For example, a count of 2
              // reads two ints, and then ReadListEnd closes the list.
              TList _list24 = iprot.ReadListBegin();
              for( int _i25 = 0; _i25 < _list24.Count; ++_i25)
              {
                int _elem26 = 0;
                _elem26 = iprot.ReadI32();
                Positions.Add(_elem26);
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
              Hero_ids = new List<string>();
              // The header count sets how many strings are read. The list is rebuilt even when an
              // earlier Hero_ids was already set.
              TList _list27 = iprot.ReadListBegin();
              for( int _i28 = 0; _i28 < _list27.Count; ++_i28)
              {
                string _elem29 = null;
                _elem29 = iprot.ReadString();
                Hero_ids.Add(_elem29);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.List) {
            {
              Param_ids = new List<string>();
              TList _list30 = iprot.ReadListBegin();
              for( int _i31 = 0; _i31 < _list30.Count; ++_i31)
              {
                string _elem32 = null;
                _elem32 = iprot.ReadString();
                Param_ids.Add(_elem32);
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
  /// The fields are written in ID order 1 to 4. Each needs its flag set and a non-null value, and
  /// the WriteFieldStop at the end lets the reader's loop finish.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgLandPioneerRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Field_id != null && __isset.field_id) {
      field.Name = "field_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Field_id);
      oprot.WriteFieldEnd();
    }
    if (Positions != null && __isset.positions) {
      field.Name = "positions";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        // The header declares I32 elements and the list's count. For example, Positions {3, 7}
        // writes (I32, 2) and then 3 and 7.
        oprot.WriteListBegin(new TList(TType.I32, Positions.Count));
        foreach (int _iter33 in Positions)
        {
          oprot.WriteI32(_iter33);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Hero_ids != null && __isset.hero_ids) {
      field.Name = "hero_ids";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        // Hero_ids and Param_ids use a String-typed header followed by one WriteString for each
        // element, in list order.
        oprot.WriteListBegin(new TList(TType.String, Hero_ids.Count));
        foreach (string _iter34 in Hero_ids)
        {
          oprot.WriteString(_iter34);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Param_ids != null && __isset.param_ids) {
      field.Name = "param_ids";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, Param_ids.Count));
        foreach (string _iter35 in Param_ids)
        {
          oprot.WriteString(_iter35);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// This shows the values whether or not their flags are set. A null Field_id appears as empty
  /// text, and the lists print their type name, not their contents.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLandPioneerRequest(");
    __sb.Append("Field_id: ");
    __sb.Append(Field_id);
    __sb.Append(",Positions: ");
    __sb.Append(Positions);
    __sb.Append(",Hero_ids: ");
    __sb.Append(Hero_ids);
    __sb.Append(",Param_ids: ");
    __sb.Append(Param_ids);
    __sb.Append(")");
    return __sb.ToString();
  }

}
