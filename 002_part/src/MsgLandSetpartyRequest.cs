/*
 * Carries four optional string-based inputs: a field id, a list of hero ids, a support lord id and
 * a supporter type. It converts them between LitJson data and a Thrift protocol stream. Each
 * property setter records presence in __isset, and both Read overloads assign through those
 * setters. Write emits only the fields whose flag is set and whose value is non-null, in ascending
 * ID order from 1 to 4.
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
public class MsgLandSetpartyRequest : TBase
{
  private string _field_id;
  private List<string> _hero_ids;
  private string _support_lord_id;
  private string _supporter_type;

  public MsgLandSetpartyRequest() {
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

  public string Support_lord_id
  {
    get
    {
      return _support_lord_id;
    }
    set
    {
      __isset.support_lord_id = true;
      this._support_lord_id = value;
    }
  }

  public string Supporter_type
  {
    get
    {
      return _supporter_type;
    }
    set
    {
      __isset.supporter_type = true;
      this._supporter_type = value;
    }
  }

  /// <summary>
  /// These value-type flags default to false. They are public, so a caller can clear one to keep
  /// Write from emitting a field while the value stays stored.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool field_id;
    public bool hero_ids;
    public bool support_lord_id;
    public bool supporter_type;
  }

  /// <summary>
  /// Each key is the field's numeric ID as a string ("1" to "4") when use_schema is true, or its
  /// snake_case name otherwise. For example, the supporter type is looked up as "4" or as
  /// "supporter_type". A null entry leaves that property and its flag untouched.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_field_id = null;
    if (use_schema) {
      key_field_id = "1";
    }else {
      key_field_id = "field_id";
    }
    if (_value[key_field_id] != null) {
      this.__isset.field_id = true;
      Field_id = (string)_value[key_field_id];
    }
    string key_hero_ids = null;
    if (use_schema) {
      key_hero_ids = "2";
    }else {
      key_hero_ids = "hero_ids";
    }
    if (_value[key_hero_ids] != null) {
      this.__isset.hero_ids = true;
      // A new list replaces any existing one, and each array element is cast to string in index
      // order. For example, ["a","b","c"] gives Count 3 in that order. An empty array still yields
      // an empty list that is marked present.
      Hero_ids = new List<string>();
      JsonData _list1 = _value[key_hero_ids];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        string _elem3;
        _elem3 = (string)_list1[_i2];
        Hero_ids.Add(_elem3);
      }
    }
    string key_support_lord_id = null;
    if (use_schema) {
      key_support_lord_id = "3";
    }else {
      key_support_lord_id = "support_lord_id";
    }
    if (_value[key_support_lord_id] != null) {
      this.__isset.support_lord_id = true;
      Support_lord_id = (string)_value[key_support_lord_id];
    }
    string key_supporter_type = null;
    if (use_schema) {
      key_supporter_type = "4";
    }else {
      key_supporter_type = "supporter_type";
    }
    if (_value[key_supporter_type] != null) {
      this.__isset.supporter_type = true;
      Supporter_type = (string)_value[key_supporter_type];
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
              // The list is rebuilt from the TList header, and exactly Count strings are read
              // before ReadListEnd. A count of 0 gives an empty list, and a repeated field 2
              // replaces the earlier list.
              Hero_ids = new List<string>();
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                string _elem6;
                _elem6 = iprot.ReadString();
                Hero_ids.Add(_elem6);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Support_lord_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.String) {
            Supporter_type = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgLandSetpartyRequest");
    oprot.WriteStructBegin(struc);
    // One TField instance is reused for every field. Each block overwrites Name, Type and ID
    // before WriteFieldBegin, so no block inherits values from the previous one.
    TField field = new TField();
    if (Field_id != null && __isset.field_id) {
      field.Name = "field_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Field_id);
      oprot.WriteFieldEnd();
    }
    if (Hero_ids != null && __isset.hero_ids) {
      field.Name = "hero_ids";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        // The list header carries the String element type and Hero_ids.Count. A reader uses that
        // count to know how many strings follow, so the foreach must write exactly that many.
        oprot.WriteListBegin(new TList(TType.String, Hero_ids.Count));
        foreach (string _iter7 in Hero_ids)
        {
          oprot.WriteString(_iter7);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Support_lord_id != null && __isset.support_lord_id) {
      field.Name = "support_lord_id";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Support_lord_id);
      oprot.WriteFieldEnd();
    }
    if (Supporter_type != null && __isset.supporter_type) {
      field.Name = "supporter_type";
      field.Type = TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Supporter_type);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLandSetpartyRequest(");
    __sb.Append("Field_id: ");
    __sb.Append(Field_id);
    __sb.Append(",Hero_ids: ");
    // Append(object) calls List<string>.ToString, which yields the list's type name rather than
    // the hero ids.
    __sb.Append(Hero_ids);
    __sb.Append(",Support_lord_id: ");
    __sb.Append(Support_lord_id);
    __sb.Append(",Supporter_type: ");
    __sb.Append(Supporter_type);
    __sb.Append(")");
    return __sb.ToString();
  }

}
