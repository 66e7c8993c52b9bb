/*
 * Describes a gem with thirteen optional fields: ints, strings, a bool, a list of MsgCost, a list
 * of strings, and two nested MsgGem values, combine_result and divide_result. It reads from
 * LitJson data or a Thrift stream and writes to a Thrift stream. Nested values are handled by
 * recursing into MsgCost and into MsgGem itself, with the same use_schema flag or protocol. Each
 * setter raises its own __isset flag. Write emits value-typed fields on the flag alone and
 * reference-typed fields only when they are also non-null, in id order 1 to 13.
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
public class MsgGem : TBase
{
  private int _amount;
  private List<MsgCost> _combine_costs;
  /// <summary>
  /// A gem can hold other gems here and in _divide_result. The data decides how deep the nesting
  /// goes, and each level is a separate instance.
  /// </summary>
  private MsgGem _combine_result;
  private string _desc;
  private MsgGem _divide_result;
  private int _grade;
  private string _id;
  private bool _is_new;
  private string _name;
  private List<string> _option_desces;
  private int _showing_order;
  private int _level;
  /// <summary>
  /// Inside Read(JsonData _value, bool), the parameter of the same name hides this field, so that
  /// method reaches the field only through the Value property.
  /// </summary>
  private int _value;

  public MsgGem() {
  }

  public int Amount
  {
    get
    {
      return _amount;
    }
    set
    {
      __isset.amount = true;
      this._amount = value;
    }
  }

  public List<MsgCost> Combine_costs
  {
    get
    {
      return _combine_costs;
    }
    set
    {
      __isset.combine_costs = true;
      this._combine_costs = value;
    }
  }

  public MsgGem Combine_result
  {
    get
    {
      return _combine_result;
    }
    set
    {
      __isset.combine_result = true;
      this._combine_result = value;
    }
  }

  public string Desc
  {
    get
    {
      return _desc;
    }
    set
    {
      __isset.desc = true;
      this._desc = value;
    }
  }

  public MsgGem Divide_result
  {
    get
    {
      return _divide_result;
    }
    set
    {
      __isset.divide_result = true;
      this._divide_result = value;
    }
  }

  public int Grade
  {
    get
    {
      return _grade;
    }
    set
    {
      __isset.grade = true;
      this._grade = value;
    }
  }

  public string Id
  {
    get
    {
      return _id;
    }
    set
    {
      __isset.id = true;
      this._id = value;
    }
  }

  public bool Is_new
  {
    get
    {
      return _is_new;
    }
    set
    {
      __isset.is_new = true;
      this._is_new = value;
    }
  }

  public string Name
  {
    get
    {
      return _name;
    }
    set
    {
      __isset.name = true;
      this._name = value;
    }
  }

  public List<string> Option_desces
  {
    get
    {
      return _option_desces;
    }
    set
    {
      __isset.option_desces = true;
      this._option_desces = value;
    }
  }

  public int Showing_order
  {
    get
    {
      return _showing_order;
    }
    set
    {
      __isset.showing_order = true;
      this._showing_order = value;
    }
  }

  public int Level
  {
    get
    {
      return _level;
    }
    set
    {
      __isset.level = true;
      this._level = value;
    }
  }

  public int Value
  {
    get
    {
      return _value;
    }
    set
    {
      __isset.value = true;
      this._value = value;
    }
  }

  /// <summary>
  /// Thirteen presence flags, one per field, all false on a fresh instance.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool amount;
    public bool combine_costs;
    public bool combine_result;
    public bool desc;
    public bool divide_result;
    public bool grade;
    public bool id;
    public bool is_new;
    public bool name;
    public bool option_desces;
    public bool showing_order;
    public bool level;
    public bool value;
  }

  /// <summary>
  /// Each field is looked up by its id as a string ("1" to "13") when use_schema is set, and by its
  /// name otherwise. A field is read only when its indexed value is non-null. Here _value is the
  /// JSON argument, not the gem's own field, which is assigned through Value at the end.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_amount = null;
    if (use_schema) {
      key_amount = "1";
    }else {
      key_amount = "amount";
    }
    if (_value[key_amount] != null) {
      this.__isset.amount = true;
      Amount = (int)_value[key_amount];
    }
    string key_combine_costs = null;
    if (use_schema) {
      key_combine_costs = "2";
    }else {
      key_combine_costs = "combine_costs";
    }
    // Each array element becomes a new MsgCost read with the same use_schema; a two-element array
    // yields two costs in that order, replacing any earlier list.
    if (_value[key_combine_costs] != null) {
      this.__isset.combine_costs = true;
      Combine_costs = new List<MsgCost>();
      JsonData _list1 = _value[key_combine_costs];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgCost _elem3;
        _elem3 = new MsgCost();
        _elem3.Read(_list1[_i2], use_schema);
        Combine_costs.Add(_elem3);
      }
    }
    string key_combine_result = null;
    if (use_schema) {
      key_combine_result = "3";
    }else {
      key_combine_result = "combine_result";
    }
    // A new MsgGem reads the nested object, and that gem may itself hold further combine or divide
    // results.
    if (_value[key_combine_result] != null) {
      this.__isset.combine_result = true;
      Combine_result = new MsgGem();
      Combine_result.Read(_value[key_combine_result], use_schema);
    }
    string key_desc = null;
    if (use_schema) {
      key_desc = "4";
    }else {
      key_desc = "desc";
    }
    if (_value[key_desc] != null) {
      this.__isset.desc = true;
      Desc = (string)_value[key_desc];
    }
    string key_divide_result = null;
    if (use_schema) {
      key_divide_result = "5";
    }else {
      key_divide_result = "divide_result";
    }
    if (_value[key_divide_result] != null) {
      this.__isset.divide_result = true;
      Divide_result = new MsgGem();
      Divide_result.Read(_value[key_divide_result], use_schema);
    }
    string key_grade = null;
    if (use_schema) {
      key_grade = "6";
    }else {
      key_grade = "grade";
    }
    if (_value[key_grade] != null) {
      this.__isset.grade = true;
      Grade = (int)_value[key_grade];
    }
    string key_id = null;
    if (use_schema) {
      key_id = "7";
    }else {
      key_id = "id";
    }
    if (_value[key_id] != null) {
      this.__isset.id = true;
      Id = (string)_value[key_id];
    }
    string key_is_new = null;
    if (use_schema) {
      key_is_new = "8";
    }else {
      key_is_new = "is_new";
    }
    if (_value[key_is_new] != null) {
      this.__isset.is_new = true;
      Is_new = (bool)_value[key_is_new];
    }
    string key_name = null;
    if (use_schema) {
      key_name = "9";
    }else {
      key_name = "name";
    }
    if (_value[key_name] != null) {
      this.__isset.name = true;
      Name = (string)_value[key_name];
    }
    string key_option_desces = null;
    if (use_schema) {
      key_option_desces = "10";
    }else {
      key_option_desces = "option_desces";
    }
    // Each element is cast to string individually, so every entry of the JSON array must be a
    // string.
    if (_value[key_option_desces] != null) {
      this.__isset.option_desces = true;
      Option_desces = new List<string>();
      JsonData _list4 = _value[key_option_desces];
      for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
        string _elem6;
        _elem6 = (string)_list4[_i5];
        Option_desces.Add(_elem6);
      }
    }
    string key_showing_order = null;
    if (use_schema) {
      key_showing_order = "11";
    }else {
      key_showing_order = "showing_order";
    }
    if (_value[key_showing_order] != null) {
      this.__isset.showing_order = true;
      Showing_order = (int)_value[key_showing_order];
    }
    string key_level = null;
    if (use_schema) {
      key_level = "12";
    }else {
      key_level = "level";
    }
    if (_value[key_level] != null) {
      this.__isset.level = true;
      Level = (int)_value[key_level];
    }
    string key_value = null;
    if (use_schema) {
      key_value = "13";
    }else {
      key_value = "value";
    }
    if (_value[key_value] != null) {
      this.__isset.value = true;
      Value = (int)_value[key_value];
    }
  }

  /// <summary>
  /// Switches on field ids 1 to 13 and accepts each only with its expected wire type. Anything else
  /// is skipped by type, so unknown or mistyped fields are passed over without losing position.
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
            Amount = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              // The list length comes from the header, and each element is read as a MsgCost
              // struct. A repeated field 2 replaces the list rather than extending it.
              Combine_costs = new List<MsgCost>();
              TList _list7 = iprot.ReadListBegin();
              for( int _i8 = 0; _i8 < _list7.Count; ++_i8)
              {
                MsgCost _elem9;
                _elem9 = new MsgCost();
                _elem9.Read(iprot);
                Combine_costs.Add(_elem9);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Struct) {
            // The nested MsgGem reads its struct through its own Stop marker before this loop
            // continues, just as on the JSON path.
            Combine_result = new MsgGem();
            Combine_result.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.String) {
            Desc = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.Struct) {
            Divide_result = new MsgGem();
            Divide_result.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.I32) {
            Grade = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.String) {
            Id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.Bool) {
            Is_new = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.String) {
            Name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.List) {
            {
              // Each of the header's Count entries is read as a string and appended in order.
              Option_desces = new List<string>();
              TList _list10 = iprot.ReadListBegin();
              for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
              {
                string _elem12;
                _elem12 = iprot.ReadString();
                Option_desces.Add(_elem12);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.I32) {
            Showing_order = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 12:
          if (field.Type == TType.I32) {
            Level = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 13:
          if (field.Type == TType.I32) {
            Value = iprot.ReadI32();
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
    TStruct struc = new TStruct("MsgGem");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Int and bool fields such as this one are guarded only by their flags, so a 0 or false that
    // has been set is still written.
    if (__isset.amount) {
      field.Name = "amount";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Amount);
      oprot.WriteFieldEnd();
    }
    // The list header records element type Struct and the current count, and each MsgCost then
    // writes itself.
    if (Combine_costs != null && __isset.combine_costs) {
      field.Name = "combine_costs";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Combine_costs.Count));
        foreach (MsgCost _iter13 in Combine_costs)
        {
          _iter13.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Combine_result != null && __isset.combine_result) {
      field.Name = "combine_result";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      // The nested gem writes its own complete struct, with its own Stop marker, inside field 3's
      // framing.
      Combine_result.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Desc != null && __isset.desc) {
      field.Name = "desc";
      field.Type = TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Desc);
      oprot.WriteFieldEnd();
    }
    if (Divide_result != null && __isset.divide_result) {
      field.Name = "divide_result";
      field.Type = TType.Struct;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      Divide_result.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (__isset.grade) {
      field.Name = "grade";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Grade);
      oprot.WriteFieldEnd();
    }
    if (Id != null && __isset.id) {
      field.Name = "id";
      field.Type = TType.String;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Id);
      oprot.WriteFieldEnd();
    }
    if (__isset.is_new) {
      field.Name = "is_new";
      field.Type = TType.Bool;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_new);
      oprot.WriteFieldEnd();
    }
    if (Name != null && __isset.name) {
      field.Name = "name";
      field.Type = TType.String;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Name);
      oprot.WriteFieldEnd();
    }
    if (Option_desces != null && __isset.option_desces) {
      field.Name = "option_desces";
      field.Type = TType.List;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      {
        // The declared element type is String, which matches the per-element ReadString on the
        // reading side.
        oprot.WriteListBegin(new TList(TType.String, Option_desces.Count));
        foreach (string _iter14 in Option_desces)
        {
          oprot.WriteString(_iter14);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (__isset.showing_order) {
      field.Name = "showing_order";
      field.Type = TType.I32;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Showing_order);
      oprot.WriteFieldEnd();
    }
    if (__isset.level) {
      field.Name = "level";
      field.Type = TType.I32;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Level);
      oprot.WriteFieldEnd();
    }
    if (__isset.value) {
      field.Name = "value";
      field.Type = TType.I32;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Value);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Lists print as their type name, null references print nothing, and nested gems are formatted
  /// by this same method.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgGem(");
    __sb.Append("Amount: ");
    __sb.Append(Amount);
    __sb.Append(",Combine_costs: ");
    __sb.Append(Combine_costs);
    __sb.Append(",Combine_result: ");
    __sb.Append(Combine_result);
    __sb.Append(",Desc: ");
    __sb.Append(Desc);
    __sb.Append(",Divide_result: ");
    __sb.Append(Divide_result);
    __sb.Append(",Grade: ");
    __sb.Append(Grade);
    __sb.Append(",Id: ");
    __sb.Append(Id);
    __sb.Append(",Is_new: ");
    __sb.Append(Is_new);
    __sb.Append(",Name: ");
    __sb.Append(Name);
    __sb.Append(",Option_desces: ");
    __sb.Append(Option_desces);
    __sb.Append(",Showing_order: ");
    __sb.Append(Showing_order);
    __sb.Append(",Level: ");
    __sb.Append(Level);
    __sb.Append(",Value: ");
    __sb.Append(Value);
    __sb.Append(")");
    return __sb.ToString();
  }

}
