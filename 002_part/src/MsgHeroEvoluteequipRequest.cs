/*
 * Carries one string, Equip_id, and two optional string lists, and converts them to and from
 * Thrift protocol streams and LitJson trees. Field ids 1 to 3 fix each value's position in the
 * binary form and its key in schema-keyed JSON, while plain JSON uses the field names. Setters
 * raise the matching __isset flags, and both readers assign through those setters. Write emits a
 * value only when its flag is set and it is non-null, in id order 1, 2, 3.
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
public class MsgHeroEvoluteequipRequest : TBase
{
  private string _equip_id;
  private List<string> _ingredient_equip_ids;
  private List<string> _ingredient_item_ids;

  public MsgHeroEvoluteequipRequest() {
  }

  public string Equip_id
  {
    get
    {
      return _equip_id;
    }
    set
    {
      __isset.equip_id = true;
      this._equip_id = value;
    }
  }

  public List<string> Ingredient_equip_ids
  {
    get
    {
      return _ingredient_equip_ids;
    }
    set
    {
      __isset.ingredient_equip_ids = true;
      this._ingredient_equip_ids = value;
    }
  }

  public List<string> Ingredient_item_ids
  {
    get
    {
      return _ingredient_item_ids;
    }
    set
    {
      __isset.ingredient_item_ids = true;
      this._ingredient_item_ids = value;
    }
  }

  /// <summary>
  /// Presence flags read by Write; because the struct is a public field, a caller can clear a flag
  /// to keep a non-null value out of the output.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool equip_id;
    public bool ingredient_equip_ids;
    public bool ingredient_item_ids;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_equip_id = null;
    // All three keys follow the same use_schema choice, so one JSON object must use one key style
    // throughout; with use_schema true a key named "equip_id" is never consulted, because only "1"
    // is looked up.
    if (use_schema) {
      key_equip_id = "1";
    }else {
      key_equip_id = "equip_id";
    }
    if (_value[key_equip_id] != null) {
      this.__isset.equip_id = true;
      Equip_id = (string)_value[key_equip_id];
    }
    string key_ingredient_equip_ids = null;
    if (use_schema) {
      key_ingredient_equip_ids = "2";
    }else {
      key_ingredient_equip_ids = "ingredient_equip_ids";
    }
    // Each element is cast to string in turn, keeping the JSON order; an empty array gives an
    // empty list that is still marked as set.
    if (_value[key_ingredient_equip_ids] != null) {
      this.__isset.ingredient_equip_ids = true;
      Ingredient_equip_ids = new List<string>();
      JsonData _list1 = _value[key_ingredient_equip_ids];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        string _elem3;
        _elem3 = (string)_list1[_i2];
        Ingredient_equip_ids.Add(_elem3);
      }
    }
    string key_ingredient_item_ids = null;
    if (use_schema) {
      key_ingredient_item_ids = "3";
    }else {
      key_ingredient_item_ids = "ingredient_item_ids";
    }
    if (_value[key_ingredient_item_ids] != null) {
      this.__isset.ingredient_item_ids = true;
      Ingredient_item_ids = new List<string>();
      JsonData _list4 = _value[key_ingredient_item_ids];
      for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
        string _elem6;
        _elem6 = (string)_list4[_i5];
        Ingredient_item_ids.Add(_elem6);
      }
    }
  }

  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    // Reading does not clear earlier values, so fields absent from the stream keep whatever this
    // instance held before the call.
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
            Equip_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              Ingredient_equip_ids = new List<string>();
              // The element count comes from the list header; for a count of 2 the loop reads two
              // strings, in order, before ReadListEnd.
              TList _list7 = iprot.ReadListBegin();
              for( int _i8 = 0; _i8 < _list7.Count; ++_i8)
              {
                string _elem9;
                _elem9 = iprot.ReadString();
                Ingredient_equip_ids.Add(_elem9);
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
              Ingredient_item_ids = new List<string>();
              TList _list10 = iprot.ReadListBegin();
              for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
              {
                string _elem12;
                _elem12 = iprot.ReadString();
                Ingredient_item_ids.Add(_elem12);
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

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgHeroEvoluteequipRequest");
    oprot.WriteStructBegin(struc);
    // One TField is reused across all fields, with its name, type and id reset before each
    // WriteFieldBegin.
    TField field = new TField();
    if (Equip_id != null && __isset.equip_id) {
      field.Name = "equip_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Equip_id);
      oprot.WriteFieldEnd();
    }
    if (Ingredient_equip_ids != null && __isset.ingredient_equip_ids) {
      field.Name = "ingredient_equip_ids";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        // The list header carries the element type and Count, so Ingredient_equip_ids ["a", "b"]
        // is written as a String list of count 2 followed by both strings.
        oprot.WriteListBegin(new TList(TType.String, Ingredient_equip_ids.Count));
        foreach (string _iter13 in Ingredient_equip_ids)
        {
          oprot.WriteString(_iter13);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Ingredient_item_ids != null && __isset.ingredient_item_ids) {
      field.Name = "ingredient_item_ids";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, Ingredient_item_ids.Count));
        foreach (string _iter14 in Ingredient_item_ids)
        {
          oprot.WriteString(_iter14);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // The stop marker ends the struct, and the reader's loop ends only on it, so it must follow
    // the last field even when no field was written.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Lists print as their type name rather than their elements; null values append nothing.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroEvoluteequipRequest(");
    __sb.Append("Equip_id: ");
    __sb.Append(Equip_id);
    __sb.Append(",Ingredient_equip_ids: ");
    __sb.Append(Ingredient_equip_ids);
    __sb.Append(",Ingredient_item_ids: ");
    __sb.Append(Ingredient_item_ids);
    __sb.Append(")");
    return __sb.ToString();
  }

}
