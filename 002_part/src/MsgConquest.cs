/*
 * Describes one conquest record: string identifiers for itself, its phase, the defending fort and
 * two legions, three integer counters, a list of defending hero ids and a list of camp objects.
 * Values arrive either from a LitJson tree, keyed by field name or by numeric id, or from a Thrift
 * protocol stream. They leave through Write, which sends only fields whose __isset flag was raised
 * by a setter or a Read. Clone gives a shallow copy, so the two lists and every camp in them stay
 * shared with the original.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net.Sockets;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

[Serializable]
public class MsgConquest : TBase, ICloneable
{
  private string _id;
  private string _phase;
  private int _phase_ends_in;
  private int _attack_count;
  private int _attack_count_max;
  private string _defense_fort;
  private List<string> _defense_hero_ids;
  private List<MsgConquestCamp> _camps;
  private string _defense_legion_id;
  private string _winner_legion_id;

  /// <summary>
  /// One flag per field, raised by each setter and by either Read when a value arrives. Write
  /// relies on these flags to tell an explicit 0 from an untouched integer field.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool id;
    public bool phase;
    public bool phase_ends_in;
    public bool attack_count;
    public bool attack_count_max;
    public bool defense_fort;
    public bool defense_hero_ids;
    public bool camps;
    public bool defense_legion_id;
    public bool winner_legion_id;
  }

  public MsgConquest() {
  }

  public string Id {
    get {
      return _id;
    }
    set {
      __isset.id = true;
      this._id = value;
    }
  }

  public string Phase {
    get {
      return _phase;
    }
    set {
      __isset.phase = true;
      this._phase = value;
    }
  }

  public int Phase_ends_in {
    get {
      return _phase_ends_in;
    }
    set {
      __isset.phase_ends_in = true;
      this._phase_ends_in = value;
    }
  }

  public int Attack_count {
    get {
      return _attack_count;
    }
    set {
      __isset.attack_count = true;
      this._attack_count = value;
    }
  }

  public int Attack_count_max {
    get {
      return _attack_count_max;
    }
    set {
      __isset.attack_count_max = true;
      this._attack_count_max = value;
    }
  }

  public string Defense_fort {
    get {
      return _defense_fort;
    }
    set {
      __isset.defense_fort = true;
      this._defense_fort = value;
    }
  }

  public List<string> Defense_hero_ids {
    get {
      return _defense_hero_ids;
    }
    set {
      __isset.defense_hero_ids = true;
      this._defense_hero_ids = value;
    }
  }

  public List<MsgConquestCamp> Camps {
    get {
      return _camps;
    }
    set {
      __isset.camps = true;
      this._camps = value;
    }
  }

  public string Defense_legion_id {
    get {
      return _defense_legion_id;
    }
    set {
      __isset.defense_legion_id = true;
      this._defense_legion_id = value;
    }
  }

  public string Winner_legion_id {
    get {
      return _winner_legion_id;
    }
    set {
      __isset.winner_legion_id = true;
      this._winner_legion_id = value;
    }
  }

  /// <summary>
  /// Reads up to ten fields from a JSON object. When use_schema is true the keys are "1" through
  /// "10" in declaration order; otherwise they are the snake_case field names. Each field is
  /// checked on its own, so a partial object sets only the fields it contains and leaves the
  /// others, flags included, as they were.
  /// </summary>
  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
    string _f_name_id = null;
    if (use_schema) {
      _f_name_id = "1";
    }
    else {
      _f_name_id = "id";
    }
    // With use_schema true this key is "1". The (string) cast expects a JSON string value.
    if (_v_a_l_u_e[_f_name_id] != null) {
      __isset.id = true;
      this._id = (string)_v_a_l_u_e[_f_name_id];
    }
    string _f_name_id0 = null;
    if (use_schema) {
      _f_name_id0 = "2";
    }
    else {
      _f_name_id0 = "phase";
    }
    if (_v_a_l_u_e[_f_name_id0] != null) {
      __isset.phase = true;
      this._phase = (string)_v_a_l_u_e[_f_name_id0];
    }
    string _f_name_id1 = null;
    if (use_schema) {
      _f_name_id1 = "3";
    }
    else {
      _f_name_id1 = "phase_ends_in";
    }
    // Example: {"phase_ends_in": 120, "attack_count": 2} with use_schema false sets those two
    // integers and their flags. attack_count_max keeps its previous value, 0 on a new instance,
    // and stays unflagged, so Write omits it.
    if (_v_a_l_u_e[_f_name_id1] != null) {
      __isset.phase_ends_in = true;
      this._phase_ends_in = (int)_v_a_l_u_e[_f_name_id1];
    }
    string _f_name_id2 = null;
    if (use_schema) {
      _f_name_id2 = "4";
    }
    else {
      _f_name_id2 = "attack_count";
    }
    if (_v_a_l_u_e[_f_name_id2] != null) {
      __isset.attack_count = true;
      this._attack_count = (int)_v_a_l_u_e[_f_name_id2];
    }
    string _f_name_id3 = null;
    if (use_schema) {
      _f_name_id3 = "5";
    }
    else {
      _f_name_id3 = "attack_count_max";
    }
    if (_v_a_l_u_e[_f_name_id3] != null) {
      __isset.attack_count_max = true;
      this._attack_count_max = (int)_v_a_l_u_e[_f_name_id3];
    }
    string _f_name_id4 = null;
    if (use_schema) {
      _f_name_id4 = "6";
    }
    else {
      _f_name_id4 = "defense_fort";
    }
    if (_v_a_l_u_e[_f_name_id4] != null) {
      __isset.defense_fort = true;
      this._defense_fort = (string)_v_a_l_u_e[_f_name_id4];
    }
    string _f_name_id5 = null;
    if (use_schema) {
      _f_name_id5 = "7";
    }
    else {
      _f_name_id5 = "defense_hero_ids";
    }
    // The hero id list is rebuilt from scratch, with each element cast to string. An empty JSON
    // array yields an empty but flagged list, which Write still sends as a zero-length list.
    if (_v_a_l_u_e[_f_name_id5] != null) {
      __isset.defense_hero_ids = true;
      this._defense_hero_ids = new List<string>();
      JsonData _iter18 = _v_a_l_u_e[_f_name_id5];
      for (int _i18 = 0; _i18 < _iter18.Count; _i18++) {
        _defense_hero_ids.Add((string)_iter18[_i18]);
      }
    }
    string _f_name_id6 = null;
    if (use_schema) {
      _f_name_id6 = "8";
    }
    else {
      _f_name_id6 = "camps";
    }
    // Each camp is decoded by its own MsgConquestCamp.Read with the same use_schema value, which
    // keeps the key style consistent down the tree.
    if (_v_a_l_u_e[_f_name_id6] != null) {
      __isset.camps = true;
      this._camps = new List<MsgConquestCamp>();
      JsonData _iter19 = _v_a_l_u_e[_f_name_id6];
      for (int _i19 = 0; _i19 < _iter19.Count; _i19++) {
        MsgConquestCamp _elem20 = new MsgConquestCamp();
        _elem20.Read(_iter19[_i19], use_schema);
        _camps.Add(_elem20);
      }
    }
    string _f_name_id7 = null;
    if (use_schema) {
      _f_name_id7 = "9";
    }
    else {
      _f_name_id7 = "defense_legion_id";
    }
    if (_v_a_l_u_e[_f_name_id7] != null) {
      __isset.defense_legion_id = true;
      this._defense_legion_id = (string)_v_a_l_u_e[_f_name_id7];
    }
    string _f_name_id8 = null;
    if (use_schema) {
      _f_name_id8 = "10";
    }
    else {
      _f_name_id8 = "winner_legion_id";
    }
    if (_v_a_l_u_e[_f_name_id8] != null) {
      __isset.winner_legion_id = true;
      this._winner_legion_id = (string)_v_a_l_u_e[_f_name_id8];
    }
  }

  /// <summary>
  /// Decodes a Thrift struct. Fields may arrive in any order, and each is accepted only when its
  /// wire type matches: String for the ids, phase, fort and legions, I32 for the three counters,
  /// and List for the two lists. Mismatched or unknown fields are skipped, and the loop ends only
  /// at the Stop marker.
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
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.String) {
            Id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Phase = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Phase_ends_in = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Attack_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Attack_count_max = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.String) {
            Defense_fort = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.List) {
            {
              // A new list is assigned before the elements are read, so if field 7 appears twice
              // in one message, only the last list is kept.
              Defense_hero_ids = new List<string>();
              TList _list21 = iprot.ReadListBegin();
              for( int _i22 = 0; _i22 < _list21.Count; ++_i22)
              {
                string _elem23 = null;
                _elem23 = iprot.ReadString();
                Defense_hero_ids.Add(_elem23);
              }
              iprot.ReadListEnd();
            }
          } else { 
            // A field 7 sent with a non-list type is skipped, leaving any earlier hero id list and
            // its flag unchanged.
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.List) {
            {
              // Camp elements are read in stream order by fresh MsgConquestCamp instances, each
              // consuming one nested struct from the stream.
              Camps = new List<MsgConquestCamp>();
              TList _list24 = iprot.ReadListBegin();
              for( int _i25 = 0; _i25 < _list24.Count; ++_i25)
              {
                MsgConquestCamp _elem26 = new MsgConquestCamp();
                _elem26 = new MsgConquestCamp();
                _elem26.Read(iprot);
                Camps.Add(_elem26);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.String) {
            Defense_legion_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.String) {
            Winner_legion_id = iprot.ReadString();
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
  /// Emits flagged fields in ascending id order, 1 to 10. String and list fields also need a
  /// non-null value, while the three integers are written whenever flagged, even at 0.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgConquest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // A flagged but null Id is left out, so a receiver sees it as absent.
    if (Id != null && __isset.id) {
      field.Name = "id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Id);
      oprot.WriteFieldEnd();
    }
    if (Phase != null && __isset.phase) {
      field.Name = "phase";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Phase);
      oprot.WriteFieldEnd();
    }
    if (__isset.phase_ends_in) {
      field.Name = "phase_ends_in";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Phase_ends_in);
      oprot.WriteFieldEnd();
    }
    if (__isset.attack_count) {
      field.Name = "attack_count";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Attack_count);
      oprot.WriteFieldEnd();
    }
    if (__isset.attack_count_max) {
      field.Name = "attack_count_max";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Attack_count_max);
      oprot.WriteFieldEnd();
    }
    if (Defense_fort != null && __isset.defense_fort) {
      field.Name = "defense_fort";
      field.Type = TType.String;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Defense_fort);
      oprot.WriteFieldEnd();
    }
    if (Defense_hero_ids != null && __isset.defense_hero_ids) {
      field.Name = "defense_hero_ids";
      field.Type = TType.List;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      {
        // The list header carries the element type and count, which tells Read(TProtocol) how many
        // strings follow. An empty list writes a count of 0.
        oprot.WriteListBegin(new TList(TType.String, Defense_hero_ids.Count));
        foreach (string _iter27 in Defense_hero_ids)
        {
          oprot.WriteString(_iter27);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Camps != null && __isset.camps) {
      field.Name = "camps";
      field.Type = TType.List;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      {
        // Camps are written as nested structs, each through its own Write.
        oprot.WriteListBegin(new TList(TType.Struct, Camps.Count));
        foreach (MsgConquestCamp _iter28 in Camps)
        {
          _iter28.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Defense_legion_id != null && __isset.defense_legion_id) {
      field.Name = "defense_legion_id";
      field.Type = TType.String;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Defense_legion_id);
      oprot.WriteFieldEnd();
    }
    if (Winner_legion_id != null && __isset.winner_legion_id) {
      field.Name = "winner_legion_id";
      field.Type = TType.String;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Winner_legion_id);
      oprot.WriteFieldEnd();
    }
    // The stop marker is what ends the field loop on the reading side.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Strings and integers print as their values. A null string appends nothing, so an empty slot
  /// follows its label.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgConquest(");
    __sb.Append("Id: ");
    __sb.Append(Id);
    __sb.Append(",Phase: ");
    __sb.Append(Phase);
    __sb.Append(",Phase_ends_in: ");
    __sb.Append(Phase_ends_in);
    __sb.Append(",Attack_count: ");
    __sb.Append(Attack_count);
    __sb.Append(",Attack_count_max: ");
    __sb.Append(Attack_count_max);
    __sb.Append(",Defense_fort: ");
    __sb.Append(Defense_fort);
    __sb.Append(",Defense_hero_ids: ");
    __sb.Append(Defense_hero_ids);
    __sb.Append(",Camps: ");
    __sb.Append(Camps);
    __sb.Append(",Defense_legion_id: ");
    __sb.Append(Defense_legion_id);
    __sb.Append(",Winner_legion_id: ");
    __sb.Append(Winner_legion_id);
    __sb.Append(")");
    return __sb.ToString();
  }

  /// <summary>
  /// MemberwiseClone copies the __isset struct and the integer fields by value but shares the
  /// string references and both list objects. Adding to Camps or Defense_hero_ids on the clone
  /// therefore changes the original too.
  /// </summary>
  public object Clone()
  {
    return MemberwiseClone();
  }

}
