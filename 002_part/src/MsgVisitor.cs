/*
 * Carries twelve optional members and converts them to and from LitJson data and the Thrift
 * protocol: four strings, five 32-bit integers and three lists of nested structs. Field IDs run
 * from 1 to 12 in declaration order, and in schema mode the same numbers, written as strings,
 * serve as the JSON keys. Each setter raises its __isset flag. Write emits an integer when it is
 * flagged, and a string or list when it is flagged and non-null. The MsgInvestOption, MsgInvestor
 * and MsgVisitorHero classes read and write their own list elements, so this class frames the
 * lists and handles the scalar fields itself.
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
public class MsgVisitor : TBase
{
  /// <summary>
  /// Each backing field has an __isset flag of the same name, which the property setters and both
  /// Read methods keep in step.
  /// </summary>
  private string _available_desc;
  private string _dev_rank;
  private List<MsgInvestOption> _inv_options;
  private List<MsgInvestor> _investors;
  private int _leaves_in;
  private int _my_dev;
  private int _need_dev;
  private int _now_dev;
  private int _personal_card_grade_bonus;
  private string _type_card_grade_max;
  private List<MsgVisitorHero> _visitor_heroes;
  private string _visitor_id;

  /// <summary>
  /// Leaves every flag false, so an object written straight after construction produces only the
  /// struct frame and the Stop marker.
  /// </summary>
  public MsgVisitor() {
  }

  public string Available_desc
  {
    get
    {
      return _available_desc;
    }
    set
    {
      __isset.available_desc = true;
      this._available_desc = value;
    }
  }

  public string Dev_rank
  {
    get
    {
      return _dev_rank;
    }
    set
    {
      __isset.dev_rank = true;
      this._dev_rank = value;
    }
  }

  public List<MsgInvestOption> Inv_options
  {
    get
    {
      return _inv_options;
    }
    set
    {
      __isset.inv_options = true;
      this._inv_options = value;
    }
  }

  public List<MsgInvestor> Investors
  {
    get
    {
      return _investors;
    }
    set
    {
      __isset.investors = true;
      this._investors = value;
    }
  }

  /// <summary>
  /// Leaves_in through Personal_card_grade_bonus are value types, so whether they are sent depends
  /// only on their flags and not on their values. A flagged 0 is written; an unflagged 5 is not.
  /// </summary>
  public int Leaves_in
  {
    get
    {
      return _leaves_in;
    }
    set
    {
      __isset.leaves_in = true;
      this._leaves_in = value;
    }
  }

  public int My_dev
  {
    get
    {
      return _my_dev;
    }
    set
    {
      __isset.my_dev = true;
      this._my_dev = value;
    }
  }

  public int Need_dev
  {
    get
    {
      return _need_dev;
    }
    set
    {
      __isset.need_dev = true;
      this._need_dev = value;
    }
  }

  public int Now_dev
  {
    get
    {
      return _now_dev;
    }
    set
    {
      __isset.now_dev = true;
      this._now_dev = value;
    }
  }

  public int Personal_card_grade_bonus
  {
    get
    {
      return _personal_card_grade_bonus;
    }
    set
    {
      __isset.personal_card_grade_bonus = true;
      this._personal_card_grade_bonus = value;
    }
  }

  public string Type_card_grade_max
  {
    get
    {
      return _type_card_grade_max;
    }
    set
    {
      __isset.type_card_grade_max = true;
      this._type_card_grade_max = value;
    }
  }

  public List<MsgVisitorHero> Visitor_heroes
  {
    get
    {
      return _visitor_heroes;
    }
    set
    {
      __isset.visitor_heroes = true;
      this._visitor_heroes = value;
    }
  }

  public string Visitor_id
  {
    get
    {
      return _visitor_id;
    }
    set
    {
      __isset.visitor_id = true;
      this._visitor_id = value;
    }
  }

  /// <summary>
  /// The flag struct is public, so outside code can raise or clear a flag directly and change what
  /// Write emits without touching the value.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool available_desc;
    public bool dev_rank;
    public bool inv_options;
    public bool investors;
    public bool leaves_in;
    public bool my_dev;
    public bool need_dev;
    public bool now_dev;
    public bool personal_card_grade_bonus;
    public bool type_card_grade_max;
    public bool visitor_heroes;
    public bool visitor_id;
  }

  /// <summary>
  /// Looks up to twelve entries in one JSON object, in field order. With use_schema true it uses
  /// the keys "1" to "12"; with false it uses the member names. A member whose lookup gives null
  /// keeps its old value and flag.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_available_desc = null;
    if (use_schema) {
      key_available_desc = "1";
    }else {
      key_available_desc = "available_desc";
    }
    if (_value[key_available_desc] != null) {
      this.__isset.available_desc = true;
      Available_desc = (string)_value[key_available_desc];
    }
    string key_dev_rank = null;
    if (use_schema) {
      key_dev_rank = "2";
    }else {
      key_dev_rank = "dev_rank";
    }
    if (_value[key_dev_rank] != null) {
      this.__isset.dev_rank = true;
      Dev_rank = (string)_value[key_dev_rank];
    }
    string key_inv_options = null;
    if (use_schema) {
      key_inv_options = "3";
    }else {
      key_inv_options = "inv_options";
    }
    if (_value[key_inv_options] != null) {
      this.__isset.inv_options = true;
      // Each list is rebuilt from scratch, and its elements are parsed with the caller's
      // use_schema. For example, a visitor read in schema mode expects schema-mode keys inside
      // each MsgInvestOption as well.
      Inv_options = new List<MsgInvestOption>();
      JsonData _list1 = _value[key_inv_options];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgInvestOption _elem3;
        _elem3 = new MsgInvestOption();
        _elem3.Read(_list1[_i2], use_schema);
        Inv_options.Add(_elem3);
      }
    }
    string key_investors = null;
    if (use_schema) {
      key_investors = "4";
    }else {
      key_investors = "investors";
    }
    if (_value[key_investors] != null) {
      this.__isset.investors = true;
      Investors = new List<MsgInvestor>();
      JsonData _list4 = _value[key_investors];
      for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
        MsgInvestor _elem6;
        _elem6 = new MsgInvestor();
        _elem6.Read(_list4[_i5], use_schema);
        Investors.Add(_elem6);
      }
    }
    string key_leaves_in = null;
    if (use_schema) {
      key_leaves_in = "5";
    }else {
      key_leaves_in = "leaves_in";
    }
    // Example: with use_schema true and input {"5": 2, "12": "v1"}, only Leaves_in (2) and
    // Visitor_id ("v1") are set and flagged. The other ten members keep their prior state.
    if (_value[key_leaves_in] != null) {
      this.__isset.leaves_in = true;
      Leaves_in = (int)_value[key_leaves_in];
    }
    string key_my_dev = null;
    if (use_schema) {
      key_my_dev = "6";
    }else {
      key_my_dev = "my_dev";
    }
    if (_value[key_my_dev] != null) {
      this.__isset.my_dev = true;
      My_dev = (int)_value[key_my_dev];
    }
    string key_need_dev = null;
    if (use_schema) {
      key_need_dev = "7";
    }else {
      key_need_dev = "need_dev";
    }
    if (_value[key_need_dev] != null) {
      this.__isset.need_dev = true;
      Need_dev = (int)_value[key_need_dev];
    }
    string key_now_dev = null;
    if (use_schema) {
      key_now_dev = "8";
    }else {
      key_now_dev = "now_dev";
    }
    if (_value[key_now_dev] != null) {
      this.__isset.now_dev = true;
      Now_dev = (int)_value[key_now_dev];
    }
    string key_personal_card_grade_bonus = null;
    if (use_schema) {
      key_personal_card_grade_bonus = "9";
    }else {
      key_personal_card_grade_bonus = "personal_card_grade_bonus";
    }
    if (_value[key_personal_card_grade_bonus] != null) {
      this.__isset.personal_card_grade_bonus = true;
      Personal_card_grade_bonus = (int)_value[key_personal_card_grade_bonus];
    }
    string key_type_card_grade_max = null;
    if (use_schema) {
      // From here the field IDs have two digits, so the schema key is the two-character string
      // "10".
      key_type_card_grade_max = "10";
    }else {
      key_type_card_grade_max = "type_card_grade_max";
    }
    if (_value[key_type_card_grade_max] != null) {
      this.__isset.type_card_grade_max = true;
      Type_card_grade_max = (string)_value[key_type_card_grade_max];
    }
    string key_visitor_heroes = null;
    if (use_schema) {
      key_visitor_heroes = "11";
    }else {
      key_visitor_heroes = "visitor_heroes";
    }
    // Visitor_heroes follows the same pattern as the other two lists: a new list, with one
    // MsgVisitorHero per array element, added in array order.
    if (_value[key_visitor_heroes] != null) {
      this.__isset.visitor_heroes = true;
      Visitor_heroes = new List<MsgVisitorHero>();
      JsonData _list7 = _value[key_visitor_heroes];
      for (int _i8 = 0; _i8 < _list7.Count; _i8++) {
        MsgVisitorHero _elem9;
        _elem9 = new MsgVisitorHero();
        _elem9.Read(_list7[_i8], use_schema);
        Visitor_heroes.Add(_elem9);
      }
    }
    string key_visitor_id = null;
    if (use_schema) {
      key_visitor_id = "12";
    }else {
      key_visitor_id = "visitor_id";
    }
    if (_value[key_visitor_id] != null) {
      this.__isset.visitor_id = true;
      Visitor_id = (string)_value[key_visitor_id];
    }
  }

  /// <summary>
  /// Reads fields in whatever order the stream gives them until the Stop marker. Each ID maps to
  /// one member, and a known ID with the wrong wire type is skipped, which leaves that member
  /// unchanged.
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
          // Strings are taken only from String-typed fields. For example, a field 1 sent as I32 is
          // skipped and Available_desc stays as it was.
          if (field.Type == TType.String) {
            Available_desc = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Dev_rank = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.List) {
            {
              // Each element is read by a fresh MsgInvestOption's own Read, directly from the same
              // protocol, so the stream position advances through the elements in turn.
              Inv_options = new List<MsgInvestOption>();
              TList _list10 = iprot.ReadListBegin();
              for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
              {
                MsgInvestOption _elem12;
                _elem12 = new MsgInvestOption();
                _elem12.Read(iprot);
                Inv_options.Add(_elem12);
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
              // Replaces any earlier Investors list. With a header Count of 0 the loop body never
              // runs, and the result is an empty list that is still flagged.
              Investors = new List<MsgInvestor>();
              TList _list13 = iprot.ReadListBegin();
              for( int _i14 = 0; _i14 < _list13.Count; ++_i14)
              {
                MsgInvestor _elem15;
                _elem15 = new MsgInvestor();
                _elem15.Read(iprot);
                Investors.Add(_elem15);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Leaves_in = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.I32) {
            My_dev = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.I32) {
            Need_dev = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.I32) {
            Now_dev = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.I32) {
            Personal_card_grade_bonus = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.String) {
            Type_card_grade_max = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.List) {
            {
              // Example: a list header with Count 2 leads to two calls of MsgVisitorHero.Read,
              // which leaves Visitor_heroes with two elements in stream order.
              Visitor_heroes = new List<MsgVisitorHero>();
              TList _list16 = iprot.ReadListBegin();
              for( int _i17 = 0; _i17 < _list16.Count; ++_i17)
              {
                MsgVisitorHero _elem18;
                _elem18 = new MsgVisitorHero();
                _elem18.Read(iprot);
                Visitor_heroes.Add(_elem18);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 12:
          if (field.Type == TType.String) {
            Visitor_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // IDs outside 1 to 12 are skipped, so the reader steps over fields it does not map and
        // continues with the next one.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // ReadFieldEnd runs after every field, skipped ones included, so each ReadFieldBegin is
      // balanced.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes members in ascending field ID order, from 1 to 12. It uses one TField, whose Name, Type
  /// and ID are overwritten for each member before WriteFieldBegin.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgVisitor");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // A string needs both a non-null value and a raised flag. Setting Available_desc to null
    // through the property raises the flag but still suppresses the field.
    if (Available_desc != null && __isset.available_desc) {
      field.Name = "available_desc";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Available_desc);
      oprot.WriteFieldEnd();
    }
    if (Dev_rank != null && __isset.dev_rank) {
      field.Name = "dev_rank";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Dev_rank);
      oprot.WriteFieldEnd();
    }
    if (Inv_options != null && __isset.inv_options) {
      field.Name = "inv_options";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        // The header records Struct elements and Inv_options.Count. The binary Read uses that
        // count as its loop bound, so the header and the number of elements written below have to
        // agree.
        oprot.WriteListBegin(new TList(TType.Struct, Inv_options.Count));
        foreach (MsgInvestOption _iter19 in Inv_options)
        {
          _iter19.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Investors != null && __isset.investors) {
      field.Name = "investors";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Investors.Count));
        foreach (MsgInvestor _iter20 in Investors)
        {
          _iter20.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Integer fields are gated by the flag alone, so a member that was read as 0 from the stream
    // is written back as 0.
    if (__isset.leaves_in) {
      field.Name = "leaves_in";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Leaves_in);
      oprot.WriteFieldEnd();
    }
    if (__isset.my_dev) {
      field.Name = "my_dev";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(My_dev);
      oprot.WriteFieldEnd();
    }
    if (__isset.need_dev) {
      field.Name = "need_dev";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_dev);
      oprot.WriteFieldEnd();
    }
    if (__isset.now_dev) {
      field.Name = "now_dev";
      field.Type = TType.I32;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Now_dev);
      oprot.WriteFieldEnd();
    }
    if (__isset.personal_card_grade_bonus) {
      field.Name = "personal_card_grade_bonus";
      field.Type = TType.I32;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Personal_card_grade_bonus);
      oprot.WriteFieldEnd();
    }
    if (Type_card_grade_max != null && __isset.type_card_grade_max) {
      field.Name = "type_card_grade_max";
      field.Type = TType.String;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_card_grade_max);
      oprot.WriteFieldEnd();
    }
    // As with the other lists, each element's Write is called between WriteListBegin and
    // WriteListEnd, in list order.
    if (Visitor_heroes != null && __isset.visitor_heroes) {
      field.Name = "visitor_heroes";
      field.Type = TType.List;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Visitor_heroes.Count));
        foreach (MsgVisitorHero _iter21 in Visitor_heroes)
        {
          _iter21.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Visitor_id is written last, as field 12, and only when it is non-null and flagged.
    if (Visitor_id != null && __isset.visitor_id) {
      field.Name = "visitor_id";
      field.Type = TType.String;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Visitor_id);
      oprot.WriteFieldEnd();
    }
    // Stop closes this struct's field list, and the binary Read loop breaks when it reaches this
    // marker.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Lists print as their type name rather than their elements, and null strings or lists append
  /// nothing. Integers print their value even when their flag is false.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgVisitor(");
    __sb.Append("Available_desc: ");
    __sb.Append(Available_desc);
    __sb.Append(",Dev_rank: ");
    __sb.Append(Dev_rank);
    __sb.Append(",Inv_options: ");
    __sb.Append(Inv_options);
    __sb.Append(",Investors: ");
    __sb.Append(Investors);
    __sb.Append(",Leaves_in: ");
    __sb.Append(Leaves_in);
    __sb.Append(",My_dev: ");
    __sb.Append(My_dev);
    __sb.Append(",Need_dev: ");
    __sb.Append(Need_dev);
    __sb.Append(",Now_dev: ");
    __sb.Append(Now_dev);
    __sb.Append(",Personal_card_grade_bonus: ");
    __sb.Append(Personal_card_grade_bonus);
    __sb.Append(",Type_card_grade_max: ");
    __sb.Append(Type_card_grade_max);
    __sb.Append(",Visitor_heroes: ");
    __sb.Append(Visitor_heroes);
    __sb.Append(",Visitor_id: ");
    __sb.Append(Visitor_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
