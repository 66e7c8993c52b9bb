/*
 * Holds seven optional values: lists of MsgAreaSimple, MsgHero and MsgParty, one MsgLord struct,
 * two strings and one integer. It converts them to and from LitJson trees and Thrift protocol
 * streams. Setters flag __isset. Write emits reference fields only when they are flagged and
 * non-null, and emits the integer whenever it is flagged. Both Read methods fill only the values
 * present in the input, building new lists and structs and handing each nested element to its own
 * Read with the same key mode or protocol. Values missing from the input keep whatever the
 * instance already held.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

[Serializable]
public class MsgLandIndex2Response : TBase
{
  /// <summary>
  /// The three lists and Lord are rebuilt from scratch on each read that contains them. Write sends
  /// them only when they are non-null.
  /// </summary>
  private List<MsgAreaSimple> _area_simples;
  private MsgLord _lord;
  private List<MsgHero> _recalled_heroes;
  private List<MsgParty> _parties;
  private string _mission_field_id;
  private string _main_quest_field_id;
  /// <summary>
  /// The only integer here, so it is the only field that Write includes on its flag alone.
  /// </summary>
  private int _sweep_need_villains_lv;

  [Serializable]
  public struct Isset {
    public bool area_simples;
    public bool lord;
    public bool recalled_heroes;
    public bool parties;
    public bool mission_field_id;
    public bool main_quest_field_id;
    public bool sweep_need_villains_lv;
  }
  /// <summary>
  /// All flags start false, so a fresh instance writes only the stop marker.
  /// </summary>
  public Isset __isset;
  public MsgLandIndex2Response() {
  }

  public List<MsgAreaSimple> Area_simples {
    get {
      return _area_simples;
    }
    set {
      __isset.area_simples = true;
      this._area_simples = value;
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

  public List<MsgHero> Recalled_heroes {
    get {
      return _recalled_heroes;
    }
    set {
      __isset.recalled_heroes = true;
      this._recalled_heroes = value;
    }
  }

  public List<MsgParty> Parties {
    get {
      return _parties;
    }
    set {
      __isset.parties = true;
      this._parties = value;
    }
  }

  public string Mission_field_id {
    get {
      return _mission_field_id;
    }
    set {
      __isset.mission_field_id = true;
      this._mission_field_id = value;
    }
  }

  public string Main_quest_field_id {
    get {
      return _main_quest_field_id;
    }
    set {
      __isset.main_quest_field_id = true;
      this._main_quest_field_id = value;
    }
  }

  public int Sweep_need_villains_lv {
    get {
      return _sweep_need_villains_lv;
    }
    set {
      __isset.sweep_need_villains_lv = true;
      this._sweep_need_villains_lv = value;
    }
  }

  /// <summary>
  /// Under use_schema the keys are "1" to "7" in field order, matching the binary IDs; otherwise
  /// the snake_case names are used. For example, area_simples is key "1" and ID 1, and
  /// sweep_need_villains_lv is key "7" and ID 7.
  /// </summary>
  public void Read (JsonData _value_, bool use_schema) {
    string area_simples_param_name = null;
    if (use_schema) {
      area_simples_param_name = "1";
    } else {
      area_simples_param_name = "area_simples";
    }
    if (_value_[area_simples_param_name] != null){
      __isset.area_simples = true;
      // A present array always replaces Area_simples with a new list, even an empty one. Write
      // then sends a zero-length list, because the flag is true and the list is non-null.
      Area_simples = new List<MsgAreaSimple>();
      JsonData _list_22_ = _value_[area_simples_param_name];
      for (int _i_23_ = 0; _i_23_ < _list_22_.Count; ++_i_23_)
      {
        MsgAreaSimple _elem_24_;
        _elem_24_ = new MsgAreaSimple();
        _elem_24_.Read(_list_22_[_i_23_], use_schema);
        Area_simples.Add(_elem_24_);
      }
    }
    string lord_param_name = null;
    if (use_schema) {
      lord_param_name = "2";
    } else {
      lord_param_name = "lord";
    }
    if (_value_[lord_param_name] != null){
      __isset.lord = true;
      Lord = new MsgLord();
      Lord.Read(_value_[lord_param_name], use_schema);
    }
    string recalled_heroes_param_name = null;
    if (use_schema) {
      recalled_heroes_param_name = "3";
    } else {
      recalled_heroes_param_name = "recalled_heroes";
    }
    if (_value_[recalled_heroes_param_name] != null){
      __isset.recalled_heroes = true;
      // Each hero entry becomes its own MsgHero, read with the same use_schema, so nested keys
      // follow the parent's key mode.
      Recalled_heroes = new List<MsgHero>();
      JsonData _list_25_ = _value_[recalled_heroes_param_name];
      for (int _i_26_ = 0; _i_26_ < _list_25_.Count; ++_i_26_)
      {
        MsgHero _elem_27_;
        _elem_27_ = new MsgHero();
        _elem_27_.Read(_list_25_[_i_26_], use_schema);
        Recalled_heroes.Add(_elem_27_);
      }
    }
    string parties_param_name = null;
    if (use_schema) {
      parties_param_name = "4";
    } else {
      parties_param_name = "parties";
    }
    if (_value_[parties_param_name] != null){
      __isset.parties = true;
      Parties = new List<MsgParty>();
      JsonData _list_28_ = _value_[parties_param_name];
      for (int _i_29_ = 0; _i_29_ < _list_28_.Count; ++_i_29_)
      {
        MsgParty _elem_30_;
        _elem_30_ = new MsgParty();
        _elem_30_.Read(_list_28_[_i_29_], use_schema);
        Parties.Add(_elem_30_);
      }
    }
    string mission_field_id_param_name = null;
    if (use_schema) {
      mission_field_id_param_name = "5";
    } else {
      mission_field_id_param_name = "mission_field_id";
    }
    // Strings are taken from the JSON node by cast. Absent keys leave the current string and its
    // flag as they were.
    if (_value_[mission_field_id_param_name] != null){
      __isset.mission_field_id = true;
      Mission_field_id = (string)_value_[mission_field_id_param_name];
    }
    string main_quest_field_id_param_name = null;
    if (use_schema) {
      main_quest_field_id_param_name = "6";
    } else {
      main_quest_field_id_param_name = "main_quest_field_id";
    }
    if (_value_[main_quest_field_id_param_name] != null){
      __isset.main_quest_field_id = true;
      Main_quest_field_id = (string)_value_[main_quest_field_id_param_name];
    }
    string sweep_need_villains_lv_param_name = null;
    if (use_schema) {
      sweep_need_villains_lv_param_name = "7";
    } else {
      sweep_need_villains_lv_param_name = "sweep_need_villains_lv";
    }
    // When this key is absent on a fresh instance, the value stays 0 with its flag false, and
    // Write omits it.
    if (_value_[sweep_need_villains_lv_param_name] != null){
      __isset.sweep_need_villains_lv = true;
      Sweep_need_villains_lv = (int)_value_[sweep_need_villains_lv_param_name];
    }
  }

  /// <summary>
  /// Expected wire types are List for IDs 1, 3 and 4, Struct for 2, String for 5 and 6, and I32 for
  /// 7. Any other pairing or ID is skipped whole, so unrecognised fields are passed over and the
  /// matching property keeps its prior value.
  /// </summary>
  public void Read (TProtocol iprot) {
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
          if (field.Type == TType.List) {
            {
              // The list header supplies the count, and exactly that many MsgAreaSimple structs
              // are read in order. ReadListEnd is required before the field is closed.
              Area_simples = new List<MsgAreaSimple>();
              TList _list31 = iprot.ReadListBegin();
              for( int _i32 = 0; _i32 < _list31.Count; ++_i32)
              {
                MsgAreaSimple _elem33;
                _elem33 = new MsgAreaSimple();
                _elem33 = new MsgAreaSimple();
                _elem33.Read(iprot);
                Area_simples.Add(_elem33);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            // A new MsgLord replaces any earlier Lord. Its Read consumes the nested struct through
            // its own stop marker.
            Lord = new MsgLord();
            Lord.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.List) {
            {
              Recalled_heroes = new List<MsgHero>();
              TList _list34 = iprot.ReadListBegin();
              for( int _i35 = 0; _i35 < _list34.Count; ++_i35)
              {
                MsgHero _elem36;
                _elem36 = new MsgHero();
                _elem36 = new MsgHero();
                _elem36.Read(iprot);
                Recalled_heroes.Add(_elem36);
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
              Parties = new List<MsgParty>();
              TList _list37 = iprot.ReadListBegin();
              for( int _i38 = 0; _i38 < _list37.Count; ++_i38)
              {
                MsgParty _elem39;
                _elem39 = new MsgParty();
                _elem39 = new MsgParty();
                _elem39.Read(iprot);
                Parties.Add(_elem39);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.String) {
            Mission_field_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.String) {
            Main_quest_field_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.I32) {
            Sweep_need_villains_lv = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Called after every field, skipped ones too, to keep the protocol's field framing in step.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// One TField is reused and rewritten for each field. Fields go out in ID order 1 to 7. Each list
  /// is written as a Struct-typed header carrying the current Count, followed by each element's own
  /// Write.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgLandIndex2Response");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Area_simples != null && __isset.area_simples) {
      field.Name = "area_simples";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Area_simples.Count));
        foreach (MsgAreaSimple _iter40 in Area_simples)
        {
          _iter40.Write(oprot);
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
    if (Recalled_heroes != null && __isset.recalled_heroes) {
      field.Name = "recalled_heroes";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Recalled_heroes.Count));
        foreach (MsgHero _iter41 in Recalled_heroes)
        {
          _iter41.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Parties != null && __isset.parties) {
      field.Name = "parties";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Parties.Count));
        foreach (MsgParty _iter42 in Parties)
        {
          _iter42.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Mission_field_id != null && __isset.mission_field_id) {
      field.Name = "mission_field_id";
      field.Type = TType.String;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Mission_field_id);
      oprot.WriteFieldEnd();
    }
    if (Main_quest_field_id != null && __isset.main_quest_field_id) {
      field.Name = "main_quest_field_id";
      field.Type = TType.String;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Main_quest_field_id);
      oprot.WriteFieldEnd();
    }
    // Only the flag guards the integer. Set to 0, it is still written; never set, it is omitted.
    if (__isset.sweep_need_villains_lv) {
      field.Name = "sweep_need_villains_lv";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Sweep_need_villains_lv);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Area_simples, Recalled_heroes and Parties are appended as objects, which shows the List type
  /// name rather than the elements. Null strings and lists add nothing, while a null Lord prints
  /// &lt;null&gt;.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLandIndex2Response(");
    __sb.Append("Area_simples: ");
    __sb.Append(Area_simples);
    __sb.Append(",Lord: ");
    __sb.Append(Lord== null ? "<null>" : Lord.ToString());
    __sb.Append(",Recalled_heroes: ");
    __sb.Append(Recalled_heroes);
    __sb.Append(",Parties: ");
    __sb.Append(Parties);
    __sb.Append(",Mission_field_id: ");
    __sb.Append(Mission_field_id);
    __sb.Append(",Main_quest_field_id: ");
    __sb.Append(Main_quest_field_id);
    __sb.Append(",Sweep_need_villains_lv: ");
    __sb.Append(Sweep_need_villains_lv);
    __sb.Append(")");
    return __sb.ToString();
  }

}
