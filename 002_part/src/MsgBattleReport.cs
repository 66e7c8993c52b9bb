/*
 * Holds one battle report as twenty-six optional fields and moves it in and out of two encodings:
 * a Thrift protocol stream through Read(TProtocol) and Write, and a LitJson tree through
 * Read(JsonData, bool). Every property setter raises a matching flag in the public __isset struct.
 * Write emits a field only when that flag is up and, for reference types, the value is non-null.
 * Both readers assign through the properties, so any field they find ends up flagged and will be
 * written back out. Nested parts of the report are handled by their own types' Read and Write, and
 * the numbers 1 to 26 serve both as Thrift field IDs and as JSON schema keys.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

/// <summary>
/// 战报。
/// </summary>
[Serializable]
public class MsgBattleReport : TBase, ICloneable
{
  /// <summary>
  /// Backing fields, each assigned through its property so the matching __isset flag stays in step.
  /// The int and bool fields default to 0 and false, and only the __isset flags let Write tell
  /// those defaults apart from a value deliberately set to 0 or false.
  /// </summary>
  private string _type_party_winner;
  private string _type_battle;
  private string _type_battle_result;
  /// <summary>
  /// The only list here whose elements are plain strings rather than nested report structs; it
  /// travels as Thrift list field 4 and under JSON key "4" or "type_tactics".
  /// </summary>
  private List<string> _type_tactics;
  private MsgBattlePartyInfo _battle_party_attack;
  private MsgBattlePartyInfo _battle_party_defense;
  private MsgBattleDualInfo _battle_dual_info;
  private MsgBattleTrapInfo _battle_trap_info;
  private MsgBattleWallInfo _battle_wall_info;
  /// <summary>
  /// Holds MsgBattleTurnInfo elements, as _battle_initial_infos does, but the two are separate
  /// fields, 10 and 21, encoded and decoded independently of each other.
  /// </summary>
  private List<MsgBattleTurnInfo> _battle_turn_infos;
  private List<MsgBattlePillageInfo> _battle_pillage_infos;
  private List<MsgBattlePrisonerInfo> _battle_prisoner_infos;
  private int _attacker_total_damage;
  private int _defender_total_damage;
  private string _type_area;
  private int _turn_max;
  private int _created_at;
  private string _version_battle_report;
  private MsgBattleSiegeInfo _attacker_siege_info;
  private MsgBattleSiegeInfo _defender_siege_info;
  private List<MsgBattleTurnInfo> _battle_initial_infos;
  private List<MsgReward> _rewards;
  private List<MsgBattleGlobalEffect> _global_effects;
  /// <summary>
  /// Same type as _battle_wall_info, but it is field 24 rather than 9, so the two are never read
  /// into or written from each other.
  /// </summary>
  private MsgBattleWallInfo _battle_wall_info_atk;
  private string _interact_hero_id;
  private bool _is_finished;

  /// <summary>
  /// Every property follows one pattern: the getter returns the backing field, and the setter
  /// stores the value and raises the matching __isset flag. Assigning null still raises the flag,
  /// but Write also checks for null, so a reference field set to null is left out of the output.
  /// </summary>
  public string Type_party_winner
  {
    get
    {
      return _type_party_winner;
    }
    set
    {
      __isset.type_party_winner = true;
      this._type_party_winner = value;
    }
  }

  public string Type_battle
  {
    get
    {
      return _type_battle;
    }
    set
    {
      __isset.type_battle = true;
      this._type_battle = value;
    }
  }

  public string Type_battle_result
  {
    get
    {
      return _type_battle_result;
    }
    set
    {
      __isset.type_battle_result = true;
      this._type_battle_result = value;
    }
  }

  /// <summary>
  /// The setter stores the caller's list reference itself, so later changes the caller makes to
  /// that list show up here and in what Write emits.
  /// </summary>
  public List<string> Type_tactics
  {
    get
    {
      return _type_tactics;
    }
    set
    {
      __isset.type_tactics = true;
      this._type_tactics = value;
    }
  }

  public MsgBattlePartyInfo Battle_party_attack
  {
    get
    {
      return _battle_party_attack;
    }
    set
    {
      __isset.battle_party_attack = true;
      this._battle_party_attack = value;
    }
  }

  public MsgBattlePartyInfo Battle_party_defense
  {
    get
    {
      return _battle_party_defense;
    }
    set
    {
      __isset.battle_party_defense = true;
      this._battle_party_defense = value;
    }
  }

  public MsgBattleDualInfo Battle_dual_info
  {
    get
    {
      return _battle_dual_info;
    }
    set
    {
      __isset.battle_dual_info = true;
      this._battle_dual_info = value;
    }
  }

  public MsgBattleTrapInfo Battle_trap_info
  {
    get
    {
      return _battle_trap_info;
    }
    set
    {
      __isset.battle_trap_info = true;
      this._battle_trap_info = value;
    }
  }

  public MsgBattleWallInfo Battle_wall_info
  {
    get
    {
      return _battle_wall_info;
    }
    set
    {
      __isset.battle_wall_info = true;
      this._battle_wall_info = value;
    }
  }

  /// <summary>
  /// Elements keep the order in which either reader appended them, and Write emits them in that
  /// same order.
  /// </summary>
  public List<MsgBattleTurnInfo> Battle_turn_infos
  {
    get
    {
      return _battle_turn_infos;
    }
    set
    {
      __isset.battle_turn_infos = true;
      this._battle_turn_infos = value;
    }
  }

  public List<MsgBattlePillageInfo> Battle_pillage_infos
  {
    get
    {
      return _battle_pillage_infos;
    }
    set
    {
      __isset.battle_pillage_infos = true;
      this._battle_pillage_infos = value;
    }
  }

  public List<MsgBattlePrisonerInfo> Battle_prisoner_infos
  {
    get
    {
      return _battle_prisoner_infos;
    }
    set
    {
      __isset.battle_prisoner_infos = true;
      this._battle_prisoner_infos = value;
    }
  }

  /// <summary>
  /// For value-type properties such as this int, the __isset flag alone decides whether Write emits
  /// the field; setting it to 0 still sends field 13 with the value 0.
  /// </summary>
  public int Attacker_total_damage
  {
    get
    {
      return _attacker_total_damage;
    }
    set
    {
      __isset.attacker_total_damage = true;
      this._attacker_total_damage = value;
    }
  }

  public int Defender_total_damage
  {
    get
    {
      return _defender_total_damage;
    }
    set
    {
      __isset.defender_total_damage = true;
      this._defender_total_damage = value;
    }
  }

  public string Type_area
  {
    get
    {
      return _type_area;
    }
    set
    {
      __isset.type_area = true;
      this._type_area = value;
    }
  }

  public int Turn_max
  {
    get
    {
      return _turn_max;
    }
    set
    {
      __isset.turn_max = true;
      this._turn_max = value;
    }
  }

  public int Created_at
  {
    get
    {
      return _created_at;
    }
    set
    {
      __isset.created_at = true;
      this._created_at = value;
    }
  }

  public string Version_battle_report
  {
    get
    {
      return _version_battle_report;
    }
    set
    {
      __isset.version_battle_report = true;
      this._version_battle_report = value;
    }
  }

  public MsgBattleSiegeInfo Attacker_siege_info
  {
    get
    {
      return _attacker_siege_info;
    }
    set
    {
      __isset.attacker_siege_info = true;
      this._attacker_siege_info = value;
    }
  }

  public MsgBattleSiegeInfo Defender_siege_info
  {
    get
    {
      return _defender_siege_info;
    }
    set
    {
      __isset.defender_siege_info = true;
      this._defender_siege_info = value;
    }
  }

  /// <summary>
  /// Assigning this list flags field 21 only; it has no effect on Battle_turn_infos, even though
  /// the element type is the same.
  /// </summary>
  public List<MsgBattleTurnInfo> Battle_initial_infos
  {
    get
    {
      return _battle_initial_infos;
    }
    set
    {
      __isset.battle_initial_infos = true;
      this._battle_initial_infos = value;
    }
  }

  public List<MsgReward> Rewards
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

  public List<MsgBattleGlobalEffect> Global_effects
  {
    get
    {
      return _global_effects;
    }
    set
    {
      __isset.global_effects = true;
      this._global_effects = value;
    }
  }

  public MsgBattleWallInfo Battle_wall_info_atk
  {
    get
    {
      return _battle_wall_info_atk;
    }
    set
    {
      __isset.battle_wall_info_atk = true;
      this._battle_wall_info_atk = value;
    }
  }

  public string Interact_hero_id
  {
    get
    {
      return _interact_hero_id;
    }
    set
    {
      __isset.interact_hero_id = true;
      this._interact_hero_id = value;
    }
  }

  /// <summary>
  /// The only bool field. Like the int fields, it is written whenever its flag is set, including
  /// when the value is false.
  /// </summary>
  public bool Is_finished
  {
    get
    {
      return _is_finished;
    }
    set
    {
      __isset.is_finished = true;
      this._is_finished = value;
    }
  }


  /// <summary>
  /// Records which fields have been assigned. Because it is public, a caller can clear a flag to
  /// keep a field out of Write, or check a flag to learn whether a read found that field. Being a
  /// struct, it is copied by value along with the object in Clone.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool type_party_winner;
    public bool type_battle;
    public bool type_battle_result;
    public bool type_tactics;
    public bool battle_party_attack;
    public bool battle_party_defense;
    public bool battle_dual_info;
    public bool battle_trap_info;
    public bool battle_wall_info;
    public bool battle_turn_infos;
    public bool battle_pillage_infos;
    public bool battle_prisoner_infos;
    public bool attacker_total_damage;
    public bool defender_total_damage;
    public bool type_area;
    public bool turn_max;
    public bool created_at;
    public bool version_battle_report;
    public bool attacker_siege_info;
    public bool defender_siege_info;
    public bool battle_initial_infos;
    public bool rewards;
    public bool global_effects;
    public bool battle_wall_info_atk;
    public bool interact_hero_id;
    public bool is_finished;
  }

  /// <summary>
  /// Fills the report from a LitJson tree. With use_schema true, each field is looked up under its
  /// number as a string, "1" through "26"; otherwise it is looked up under its snake_case name. A
  /// lookup that yields null leaves that field and its flag untouched, so a reused instance keeps
  /// its earlier values for absent keys. Nested structs and list elements are read by their own
  /// Read with the same use_schema value, so the whole tree must use one key style.
  /// </summary>
  public void Read (LitJson.JsonData _value , bool use_schema) {
    // Reassigned before each lookup so that each branch pair keeps a field's number and name
    // together; for field 13, for example, it becomes "13" or "attacker_total_damage".
    string _name = null;
    if(use_schema){
      _name = "1";
    } else {
      _name = "type_party_winner";
    }
    // With use_schema false and the JSON {"type_party_winner":"x"}, only this field and its flag
    // are set here, and every later lookup that yields null is passed over.
    if (_value[_name]!=null) {
      __isset.type_party_winner = true;
      // The explicit JsonData conversion to System.String expects the JSON value at this key to
      // hold a string.
      Type_party_winner = (System.String)_value[_name];
    }
    if(use_schema){
      _name = "2";
    } else {
      _name = "type_battle";
    }
    if (_value[_name]!=null) {
      __isset.type_battle = true;
      Type_battle = (System.String)_value[_name];
    }
    if(use_schema){
      _name = "3";
    } else {
      _name = "type_battle_result";
    }
    if (_value[_name]!=null) {
      __isset.type_battle_result = true;
      Type_battle_result = (System.String)_value[_name];
    }
    if(use_schema){
      _name = "4";
    } else {
      _name = "type_tactics";
    }
    if (_value[_name]!=null) {
      __isset.type_tactics = true;
      // A new list replaces any earlier one instead of being appended to, and then each array
      // element is converted to a string in index order.
      Type_tactics = new List<System.String>();
      { //list
        LitJson.JsonData _list6 = _value[_name];
        // Count is the number of array elements; an empty array yields an empty but flagged list,
        // which Write then emits as a zero-length list.
        for( int _i7 = 0;_i7<_list6.Count;++_i7){
        System.String _elem8;
        _elem8 = (System.String)_list6[_i7];
        Type_tactics.Add(_elem8);
        }
      }
    }
    if(use_schema){
      _name = "5";
    } else {
      _name = "battle_party_attack";
    }
    if (_value[_name]!=null) {
      __isset.battle_party_attack = true;
      // A fresh MsgBattlePartyInfo fills itself from the sub-object, with use_schema passed down
      // so that nested keys follow the same style.
      Battle_party_attack = new MsgBattlePartyInfo();
      Battle_party_attack.Read (_value[_name], use_schema);
    }
    if(use_schema){
      _name = "6";
    } else {
      _name = "battle_party_defense";
    }
    if (_value[_name]!=null) {
      __isset.battle_party_defense = true;
      Battle_party_defense = new MsgBattlePartyInfo();
      Battle_party_defense.Read (_value[_name], use_schema);
    }
    if(use_schema){
      _name = "7";
    } else {
      _name = "battle_dual_info";
    }
    if (_value[_name]!=null) {
      __isset.battle_dual_info = true;
      Battle_dual_info = new MsgBattleDualInfo();
      Battle_dual_info.Read (_value[_name], use_schema);
    }
    if(use_schema){
      _name = "8";
    } else {
      _name = "battle_trap_info";
    }
    if (_value[_name]!=null) {
      __isset.battle_trap_info = true;
      Battle_trap_info = new MsgBattleTrapInfo();
      Battle_trap_info.Read (_value[_name], use_schema);
    }
    if(use_schema){
      _name = "9";
    } else {
      _name = "battle_wall_info";
    }
    if (_value[_name]!=null) {
      __isset.battle_wall_info = true;
      Battle_wall_info = new MsgBattleWallInfo();
      Battle_wall_info.Read (_value[_name], use_schema);
    }
    if(use_schema){
      _name = "10";
    } else {
      _name = "battle_turn_infos";
    }
    // Each array element becomes its own MsgBattleTurnInfo read from that element, appended in
    // array order, so the turn order in the JSON is kept.
    if (_value[_name]!=null) {
      __isset.battle_turn_infos = true;
      Battle_turn_infos = new List<MsgBattleTurnInfo>();
      { //list
        LitJson.JsonData _list9 = _value[_name];
        for( int _i10 = 0;_i10<_list9.Count;++_i10){
        MsgBattleTurnInfo _elem11;
        _elem11 = new MsgBattleTurnInfo();
        _elem11.Read (_list9[_i10], use_schema);
        Battle_turn_infos.Add(_elem11);
        }
      }
    }
    if(use_schema){
      _name = "11";
    } else {
      _name = "battle_pillage_infos";
    }
    // Handled the same way as the turn list: the existing list, if any, is discarded, and each
    // element is read by MsgBattlePillageInfo.Read with the same key style.
    if (_value[_name]!=null) {
      __isset.battle_pillage_infos = true;
      Battle_pillage_infos = new List<MsgBattlePillageInfo>();
      { //list
        LitJson.JsonData _list12 = _value[_name];
        for( int _i13 = 0;_i13<_list12.Count;++_i13){
        MsgBattlePillageInfo _elem14;
        _elem14 = new MsgBattlePillageInfo();
        _elem14.Read (_list12[_i13], use_schema);
        Battle_pillage_infos.Add(_elem14);
        }
      }
    }
    if(use_schema){
      _name = "12";
    } else {
      _name = "battle_prisoner_infos";
    }
    if (_value[_name]!=null) {
      __isset.battle_prisoner_infos = true;
      Battle_prisoner_infos = new List<MsgBattlePrisonerInfo>();
      { //list
        LitJson.JsonData _list15 = _value[_name];
        for( int _i16 = 0;_i16<_list15.Count;++_i16){
        MsgBattlePrisonerInfo _elem17;
        _elem17 = new MsgBattlePrisonerInfo();
        _elem17.Read (_list15[_i16], use_schema);
        Battle_prisoner_infos.Add(_elem17);
        }
      }
    }
    if(use_schema){
      _name = "13";
    } else {
      _name = "attacker_total_damage";
    }
    if (_value[_name]!=null) {
      __isset.attacker_total_damage = true;
      // Uses the explicit Int32 conversion of JsonData, so this field expects an integer JSON
      // value.
      Attacker_total_damage = (System.Int32)_value[_name];
    }
    if(use_schema){
      _name = "14";
    } else {
      _name = "defender_total_damage";
    }
    if (_value[_name]!=null) {
      __isset.defender_total_damage = true;
      Defender_total_damage = (System.Int32)_value[_name];
    }
    if(use_schema){
      _name = "15";
    } else {
      _name = "type_area";
    }
    if (_value[_name]!=null) {
      __isset.type_area = true;
      Type_area = (System.String)_value[_name];
    }
    if(use_schema){
      _name = "16";
    } else {
      _name = "turn_max";
    }
    if (_value[_name]!=null) {
      __isset.turn_max = true;
      Turn_max = (System.Int32)_value[_name];
    }
    if(use_schema){
      _name = "17";
    } else {
      _name = "created_at";
    }
    // Read exactly like the other int fields: key "17" or "created_at", converted with the Int32
    // conversion and stored through the property.
    if (_value[_name]!=null) {
      __isset.created_at = true;
      Created_at = (System.Int32)_value[_name];
    }
    if(use_schema){
      _name = "18";
    } else {
      _name = "version_battle_report";
    }
    if (_value[_name]!=null) {
      __isset.version_battle_report = true;
      Version_battle_report = (System.String)_value[_name];
    }
    if(use_schema){
      _name = "19";
    } else {
      _name = "attacker_siege_info";
    }
    if (_value[_name]!=null) {
      __isset.attacker_siege_info = true;
      Attacker_siege_info = new MsgBattleSiegeInfo();
      Attacker_siege_info.Read (_value[_name], use_schema);
    }
    if(use_schema){
      _name = "20";
    } else {
      _name = "defender_siege_info";
    }
    if (_value[_name]!=null) {
      __isset.defender_siege_info = true;
      Defender_siege_info = new MsgBattleSiegeInfo();
      Defender_siege_info.Read (_value[_name], use_schema);
    }
    if(use_schema){
      _name = "21";
    } else {
      _name = "battle_initial_infos";
    }
    // Field 21 decodes into its own list even though its element type matches field 10; the two
    // lists never merge.
    if (_value[_name]!=null) {
      __isset.battle_initial_infos = true;
      Battle_initial_infos = new List<MsgBattleTurnInfo>();
      { //list
        LitJson.JsonData _list18 = _value[_name];
        for( int _i19 = 0;_i19<_list18.Count;++_i19){
        MsgBattleTurnInfo _elem20;
        _elem20 = new MsgBattleTurnInfo();
        _elem20.Read (_list18[_i19], use_schema);
        Battle_initial_infos.Add(_elem20);
        }
      }
    }
    if(use_schema){
      _name = "22";
    } else {
      _name = "rewards";
    }
    // Rewards are read element by element through MsgReward.Read, keeping array order; a null
    // lookup here leaves any earlier Rewards list in place.
    if (_value[_name]!=null) {
      __isset.rewards = true;
      Rewards = new List<MsgReward>();
      { //list
        LitJson.JsonData _list21 = _value[_name];
        for( int _i22 = 0;_i22<_list21.Count;++_i22){
        MsgReward _elem23;
        _elem23 = new MsgReward();
        _elem23.Read (_list21[_i22], use_schema);
        Rewards.Add(_elem23);
        }
      }
    }
    if(use_schema){
      _name = "23";
    } else {
      _name = "global_effects";
    }
    if (_value[_name]!=null) {
      __isset.global_effects = true;
      Global_effects = new List<MsgBattleGlobalEffect>();
      { //list
        LitJson.JsonData _list24 = _value[_name];
        for( int _i25 = 0;_i25<_list24.Count;++_i25){
        MsgBattleGlobalEffect _elem26;
        _elem26 = new MsgBattleGlobalEffect();
        _elem26.Read (_list24[_i25], use_schema);
        Global_effects.Add(_elem26);
        }
      }
    }
    if(use_schema){
      _name = "24";
    } else {
      _name = "battle_wall_info_atk";
    }
    // Field 24 builds a second MsgBattleWallInfo, independent of the one read for field 9, under
    // key "24" or "battle_wall_info_atk".
    if (_value[_name]!=null) {
      __isset.battle_wall_info_atk = true;
      Battle_wall_info_atk = new MsgBattleWallInfo();
      Battle_wall_info_atk.Read (_value[_name], use_schema);
    }
    if(use_schema){
      _name = "25";
    } else {
      _name = "interact_hero_id";
    }
    if (_value[_name]!=null) {
      __isset.interact_hero_id = true;
      Interact_hero_id = (System.String)_value[_name];
    }
    if(use_schema){
      _name = "26";
    } else {
      _name = "is_finished";
    }
    if (_value[_name]!=null) {
      __isset.is_finished = true;
      // The explicit Boolean conversion expects a JSON true or false at key "26" or "is_finished".
      Is_finished = (System.Boolean)_value[_name];
    }
  }

  /// <summary>
  /// Decodes the report from a Thrift protocol stream. It loops over fields until the protocol
  /// reports TType.Stop, the marker Write emits with WriteFieldStop after its last field. Each
  /// field is matched by its numeric ID, not its name, and is taken only if its wire type is the
  /// expected one; otherwise its bytes are skipped so that the stream stays aligned for the next
  /// field.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    TField field;
    iprot.ReadStructBegin();
    // Field order on the wire does not matter because each pass dispatches on the ID; a field that
    // arrives twice is read twice, and the later value wins.
    while (true)
    {
      field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      // A field with ID 13 and type I32 sets Attacker_total_damage through its property, which
      // also raises __isset.attacker_total_damage; the same ID arriving with type String is
      // skipped, and the field keeps its previous value.
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.String) {
            Type_party_winner = iprot.ReadString();
          } else { 
            // TProtocolUtil.Skip consumes the whole mismatched value, including nested lists or
            // structs, so reading resumes exactly at the next field header.
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Type_battle = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Type_battle_result = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.List) {
            {
              // The list is replaced before its elements are read. ReadListBegin supplies the
              // element count, and the loop reads exactly that many strings before ReadListEnd
              // closes the list.
              Type_tactics = new List<string>();
              TList _list27 = iprot.ReadListBegin();
              for( int _i28 = 0; _i28 < _list27.Count; ++_i28)
              {
                string _elem29;
                _elem29 = null;
                _elem29 = iprot.ReadString();
                Type_tactics.Add(_elem29);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.Struct) {
            // The nested struct reads itself from the same protocol, consuming everything up to
            // its own stop marker before control returns here.
            Battle_party_attack = new MsgBattlePartyInfo();
            Battle_party_attack.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.Struct) {
            Battle_party_defense = new MsgBattlePartyInfo();
            Battle_party_defense.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.Struct) {
            Battle_dual_info = new MsgBattleDualInfo();
            Battle_dual_info.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.Struct) {
            Battle_trap_info = new MsgBattleTrapInfo();
            Battle_trap_info.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.Struct) {
            Battle_wall_info = new MsgBattleWallInfo();
            Battle_wall_info.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.List) {
            {
              // Elements are read one after another in the order they were written, each consuming
              // its own struct from iprot before the next begins.
              Battle_turn_infos = new List<MsgBattleTurnInfo>();
              TList _list30 = iprot.ReadListBegin();
              for( int _i31 = 0; _i31 < _list30.Count; ++_i31)
              {
                MsgBattleTurnInfo _elem32;
                _elem32 = new MsgBattleTurnInfo();
                _elem32 = new MsgBattleTurnInfo();
                _elem32.Read(iprot);
                Battle_turn_infos.Add(_elem32);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.List) {
            {
              Battle_pillage_infos = new List<MsgBattlePillageInfo>();
              TList _list33 = iprot.ReadListBegin();
              for( int _i34 = 0; _i34 < _list33.Count; ++_i34)
              {
                MsgBattlePillageInfo _elem35;
                _elem35 = new MsgBattlePillageInfo();
                _elem35 = new MsgBattlePillageInfo();
                _elem35.Read(iprot);
                Battle_pillage_infos.Add(_elem35);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 12:
          if (field.Type == TType.List) {
            {
              Battle_prisoner_infos = new List<MsgBattlePrisonerInfo>();
              TList _list36 = iprot.ReadListBegin();
              for( int _i37 = 0; _i37 < _list36.Count; ++_i37)
              {
                MsgBattlePrisonerInfo _elem38;
                _elem38 = new MsgBattlePrisonerInfo();
                _elem38 = new MsgBattlePrisonerInfo();
                _elem38.Read(iprot);
                Battle_prisoner_infos.Add(_elem38);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 13:
          if (field.Type == TType.I32) {
            Attacker_total_damage = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 14:
          if (field.Type == TType.I32) {
            Defender_total_damage = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 15:
          if (field.Type == TType.String) {
            Type_area = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 16:
          if (field.Type == TType.I32) {
            Turn_max = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 17:
          if (field.Type == TType.I32) {
            Created_at = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 18:
          if (field.Type == TType.String) {
            Version_battle_report = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 19:
          if (field.Type == TType.Struct) {
            Attacker_siege_info = new MsgBattleSiegeInfo();
            Attacker_siege_info.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 20:
          if (field.Type == TType.Struct) {
            Defender_siege_info = new MsgBattleSiegeInfo();
            Defender_siege_info.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 21:
          if (field.Type == TType.List) {
            {
              Battle_initial_infos = new List<MsgBattleTurnInfo>();
              TList _list39 = iprot.ReadListBegin();
              for( int _i40 = 0; _i40 < _list39.Count; ++_i40)
              {
                MsgBattleTurnInfo _elem41;
                _elem41 = new MsgBattleTurnInfo();
                _elem41 = new MsgBattleTurnInfo();
                _elem41.Read(iprot);
                Battle_initial_infos.Add(_elem41);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 22:
          if (field.Type == TType.List) {
            {
              Rewards = new List<MsgReward>();
              TList _list42 = iprot.ReadListBegin();
              for( int _i43 = 0; _i43 < _list42.Count; ++_i43)
              {
                MsgReward _elem44;
                _elem44 = new MsgReward();
                _elem44 = new MsgReward();
                _elem44.Read(iprot);
                Rewards.Add(_elem44);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 23:
          if (field.Type == TType.List) {
            {
              Global_effects = new List<MsgBattleGlobalEffect>();
              TList _list45 = iprot.ReadListBegin();
              for( int _i46 = 0; _i46 < _list45.Count; ++_i46)
              {
                MsgBattleGlobalEffect _elem47;
                _elem47 = new MsgBattleGlobalEffect();
                _elem47 = new MsgBattleGlobalEffect();
                _elem47.Read(iprot);
                Global_effects.Add(_elem47);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 24:
          if (field.Type == TType.Struct) {
            Battle_wall_info_atk = new MsgBattleWallInfo();
            Battle_wall_info_atk.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 25:
          if (field.Type == TType.String) {
            Interact_hero_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 26:
          if (field.Type == TType.Bool) {
            Is_finished = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Unknown IDs are skipped, so a stream that carries fields beyond 26 still decodes the
        // ones this type knows.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // ReadFieldEnd follows every field, whether it was read or skipped, keeping the protocol's
      // calls paired with ReadFieldBegin.
      iprot.ReadFieldEnd();
    }
    // Fields absent from the stream are not reset, so reading into a used instance mixes new
    // values with old ones and with old __isset flags.
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Encodes the report as a Thrift struct, emitting fields in ascending ID order from 1 to 26.
  /// Reference-typed fields go out only when they are both flagged and non-null; int and bool
  /// fields go out whenever they are flagged. The IDs and wire types written here are the ones
  /// Read(TProtocol) switches on, so a change on one side needs the same change on the other.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgBattleReport");
    oprot.WriteStructBegin(struc);
    // A single TField is reused for every field; its Name, Type and ID are all overwritten before
    // each WriteFieldBegin, so each block must set all three.
    TField field = new TField();
    // The flag check keeps unassigned fields out of the stream, and the null check keeps a
    // property assigned null from reaching WriteString.
    if (Type_party_winner != null && __isset.type_party_winner) {
      field.Name = "type_party_winner";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_party_winner);
      oprot.WriteFieldEnd();
    }
    if (Type_battle != null && __isset.type_battle) {
      field.Name = "type_battle";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_battle);
      oprot.WriteFieldEnd();
    }
    if (Type_battle_result != null && __isset.type_battle_result) {
      field.Name = "type_battle_result";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_battle_result);
      oprot.WriteFieldEnd();
    }
    if (Type_tactics != null && __isset.type_tactics) {
      field.Name = "type_tactics";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        // The list header carries the element type and Count, and a reader trusts that count, so
        // the loop must write exactly Count strings; an empty list goes out as a header with zero
        // elements.
        oprot.WriteListBegin(new TList(TType.String, Type_tactics.Count));
        foreach (string _iter48 in Type_tactics)
        {
          oprot.WriteString(_iter48);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Battle_party_attack != null && __isset.battle_party_attack) {
      field.Name = "battle_party_attack";
      field.Type = TType.Struct;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      // The nested struct writes its own begin marker, fields, stop marker and end marker between
      // this field's begin and end markers.
      Battle_party_attack.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Battle_party_defense != null && __isset.battle_party_defense) {
      field.Name = "battle_party_defense";
      field.Type = TType.Struct;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      Battle_party_defense.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Battle_dual_info != null && __isset.battle_dual_info) {
      field.Name = "battle_dual_info";
      field.Type = TType.Struct;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      Battle_dual_info.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Battle_trap_info != null && __isset.battle_trap_info) {
      field.Name = "battle_trap_info";
      field.Type = TType.Struct;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      Battle_trap_info.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Battle_wall_info != null && __isset.battle_wall_info) {
      field.Name = "battle_wall_info";
      field.Type = TType.Struct;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      Battle_wall_info.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // Struct lists write every element through the element's own Write, after a header declaring
    // TType.Struct as the element type.
    if (Battle_turn_infos != null && __isset.battle_turn_infos) {
      field.Name = "battle_turn_infos";
      field.Type = TType.List;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      {
        // The count goes into the header before the loop, so the list must not change while it is
        // being written, or the header and the elements would disagree.
        oprot.WriteListBegin(new TList(TType.Struct, Battle_turn_infos.Count));
        foreach (MsgBattleTurnInfo _iter49 in Battle_turn_infos)
        {
          _iter49.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Battle_pillage_infos != null && __isset.battle_pillage_infos) {
      field.Name = "battle_pillage_infos";
      field.Type = TType.List;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Battle_pillage_infos.Count));
        foreach (MsgBattlePillageInfo _iter50 in Battle_pillage_infos)
        {
          _iter50.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Battle_prisoner_infos != null && __isset.battle_prisoner_infos) {
      field.Name = "battle_prisoner_infos";
      field.Type = TType.List;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Battle_prisoner_infos.Count));
        foreach (MsgBattlePrisonerInfo _iter51 in Battle_prisoner_infos)
        {
          _iter51.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // An int cannot be checked for null, so only the flag gates this field. A report built without
    // setting Attacker_total_damage omits field 13, and a reader then leaves its value at 0 with
    // the flag down.
    if (__isset.attacker_total_damage) {
      field.Name = "attacker_total_damage";
      field.Type = TType.I32;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Attacker_total_damage);
      oprot.WriteFieldEnd();
    }
    if (__isset.defender_total_damage) {
      field.Name = "defender_total_damage";
      field.Type = TType.I32;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Defender_total_damage);
      oprot.WriteFieldEnd();
    }
    if (Type_area != null && __isset.type_area) {
      field.Name = "type_area";
      field.Type = TType.String;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_area);
      oprot.WriteFieldEnd();
    }
    if (__isset.turn_max) {
      field.Name = "turn_max";
      field.Type = TType.I32;
      field.ID = 16;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Turn_max);
      oprot.WriteFieldEnd();
    }
    if (__isset.created_at) {
      field.Name = "created_at";
      field.Type = TType.I32;
      field.ID = 17;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Created_at);
      oprot.WriteFieldEnd();
    }
    // Fields 18 to 20 use the same flag-and-null gate; string and struct fields differ only in
    // whether the value goes out through WriteString or through the nested struct's own Write.
    if (Version_battle_report != null && __isset.version_battle_report) {
      field.Name = "version_battle_report";
      field.Type = TType.String;
      field.ID = 18;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Version_battle_report);
      oprot.WriteFieldEnd();
    }
    if (Attacker_siege_info != null && __isset.attacker_siege_info) {
      field.Name = "attacker_siege_info";
      field.Type = TType.Struct;
      field.ID = 19;
      oprot.WriteFieldBegin(field);
      Attacker_siege_info.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Defender_siege_info != null && __isset.defender_siege_info) {
      field.Name = "defender_siege_info";
      field.Type = TType.Struct;
      field.ID = 20;
      oprot.WriteFieldBegin(field);
      Defender_siege_info.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Battle_initial_infos != null && __isset.battle_initial_infos) {
      field.Name = "battle_initial_infos";
      field.Type = TType.List;
      field.ID = 21;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Battle_initial_infos.Count));
        foreach (MsgBattleTurnInfo _iter52 in Battle_initial_infos)
        {
          _iter52.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Each MsgReward writes itself in list order, matching the order in which Read(TProtocol)
    // appends them on the other side.
    if (Rewards != null && __isset.rewards) {
      field.Name = "rewards";
      field.Type = TType.List;
      field.ID = 22;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Rewards.Count));
        foreach (MsgReward _iter53 in Rewards)
        {
          _iter53.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Global_effects != null && __isset.global_effects) {
      field.Name = "global_effects";
      field.Type = TType.List;
      field.ID = 23;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Global_effects.Count));
        foreach (MsgBattleGlobalEffect _iter54 in Global_effects)
        {
          _iter54.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Battle_wall_info_atk != null && __isset.battle_wall_info_atk) {
      field.Name = "battle_wall_info_atk";
      field.Type = TType.Struct;
      field.ID = 24;
      oprot.WriteFieldBegin(field);
      Battle_wall_info_atk.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Interact_hero_id != null && __isset.interact_hero_id) {
      field.Name = "interact_hero_id";
      field.Type = TType.String;
      field.ID = 25;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Interact_hero_id);
      oprot.WriteFieldEnd();
    }
    // Field 26 is the last one written. Is_finished set to false is still sent when flagged, so a
    // reader gets an explicit false rather than an absent field.
    if (__isset.is_finished) {
      field.Name = "is_finished";
      field.Type = TType.Bool;
      field.ID = 26;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_finished);
      oprot.WriteFieldEnd();
    }
    // Marks the end of the field sequence. Read(TProtocol) stops its loop on this marker, and
    // without it a reader would go on reading whatever follows in the stream.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Builds a one-line debug text of all fields in declaration order. Nested structs print through
  /// their own ToString or as &lt;null&gt;. Strings and numbers are appended directly, and a null
  /// string adds nothing after its label.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgBattleReport(");
    __sb.Append("Type_party_winner: ");
    __sb.Append(Type_party_winner);
    __sb.Append(",Type_battle: ");
    __sb.Append(Type_battle);
    __sb.Append(",Type_battle_result: ");
    __sb.Append(Type_battle_result);
    __sb.Append(",Type_tactics: ");
    // List fields are appended as objects, so List's own ToString is used, which gives the type
    // name rather than the elements.
    __sb.Append(Type_tactics);
    __sb.Append(",Battle_party_attack: ");
    __sb.Append(Battle_party_attack== null ? "<null>" : Battle_party_attack.ToString());
    __sb.Append(",Battle_party_defense: ");
    __sb.Append(Battle_party_defense== null ? "<null>" : Battle_party_defense.ToString());
    __sb.Append(",Battle_dual_info: ");
    __sb.Append(Battle_dual_info== null ? "<null>" : Battle_dual_info.ToString());
    __sb.Append(",Battle_trap_info: ");
    __sb.Append(Battle_trap_info== null ? "<null>" : Battle_trap_info.ToString());
    __sb.Append(",Battle_wall_info: ");
    __sb.Append(Battle_wall_info== null ? "<null>" : Battle_wall_info.ToString());
    __sb.Append(",Battle_turn_infos: ");
    __sb.Append(Battle_turn_infos);
    __sb.Append(",Battle_pillage_infos: ");
    __sb.Append(Battle_pillage_infos);
    __sb.Append(",Battle_prisoner_infos: ");
    __sb.Append(Battle_prisoner_infos);
    __sb.Append(",Attacker_total_damage: ");
    __sb.Append(Attacker_total_damage);
    __sb.Append(",Defender_total_damage: ");
    __sb.Append(Defender_total_damage);
    __sb.Append(",Type_area: ");
    __sb.Append(Type_area);
    __sb.Append(",Turn_max: ");
    __sb.Append(Turn_max);
    __sb.Append(",Created_at: ");
    __sb.Append(Created_at);
    __sb.Append(",Version_battle_report: ");
    __sb.Append(Version_battle_report);
    __sb.Append(",Attacker_siege_info: ");
    __sb.Append(Attacker_siege_info== null ? "<null>" : Attacker_siege_info.ToString());
    __sb.Append(",Defender_siege_info: ");
    __sb.Append(Defender_siege_info== null ? "<null>" : Defender_siege_info.ToString());
    __sb.Append(",Battle_initial_infos: ");
    __sb.Append(Battle_initial_infos);
    __sb.Append(",Rewards: ");
    __sb.Append(Rewards);
    __sb.Append(",Global_effects: ");
    __sb.Append(Global_effects);
    __sb.Append(",Battle_wall_info_atk: ");
    __sb.Append(Battle_wall_info_atk== null ? "<null>" : Battle_wall_info_atk.ToString());
    __sb.Append(",Interact_hero_id: ");
    __sb.Append(Interact_hero_id);
    __sb.Append(",Is_finished: ");
    // Value-type fields always print, so an int left unset shows as 0 and cannot be told apart
    // from a deliberately set 0 in this text; only the __isset flags hold that difference.
    __sb.Append(Is_finished);
    __sb.Append(")");
    return __sb.ToString();
  }

  /// <summary>
  /// MemberwiseClone makes a shallow copy. Value fields and the __isset struct are copied, but
  /// lists and nested structs are shared references, so changing an element through the clone also
  /// changes it in the original.
  /// </summary>
  public object Clone() {
    return MemberwiseClone();
  }

}
