/*
 * Carries a fort ID and two groups of party data, each made of a list of hero ID strings and a
 * list of slot integers. It converts them between objects, LitJson trees and Thrift protocol
 * streams. Setters flag presence in __isset. The readers build a new list for each field and fill
 * it element by element. Write emits each flagged, non-null field as a typed list header followed
 * by its elements. The four lists are stored, read and written independently: nothing here checks
 * that Hero_ids_1 and Slot_ids_1, or Hero_ids_2 and Slot_ids_2, have matching lengths.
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
public class MsgConquestSetpartyRequest : TBase
{
  private string _fort_id;
  /// <summary>
  /// Field IDs are 1 for Fort_id, 2 and 3 for the first hero and slot lists, and 4 and 5 for the
  /// second pair.
  /// </summary>
  private List<string> _hero_ids_1;
  private List<int> _slot_ids_1;
  private List<string> _hero_ids_2;
  private List<int> _slot_ids_2;

  public string Fort_id
  {
    get
    {
      return _fort_id;
    }
    set
    {
      __isset.fort_id = true;
      this._fort_id = value;
    }
  }

  public List<string> Hero_ids_1
  {
    get
    {
      return _hero_ids_1;
    }
    set
    {
      __isset.hero_ids_1 = true;
      this._hero_ids_1 = value;
    }
  }

  public List<int> Slot_ids_1
  {
    get
    {
      return _slot_ids_1;
    }
    set
    {
      __isset.slot_ids_1 = true;
      this._slot_ids_1 = value;
    }
  }

  public List<string> Hero_ids_2
  {
    get
    {
      return _hero_ids_2;
    }
    set
    {
      __isset.hero_ids_2 = true;
      this._hero_ids_2 = value;
    }
  }

  public List<int> Slot_ids_2
  {
    get
    {
      return _slot_ids_2;
    }
    set
    {
      __isset.slot_ids_2 = true;
      this._slot_ids_2 = value;
    }
  }


  /// <summary>
  /// One flag per field, false until its property is assigned.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool fort_id;
    public bool hero_ids_1;
    public bool slot_ids_1;
    public bool hero_ids_2;
    public bool slot_ids_2;
  }

  public MsgConquestSetpartyRequest() {
  }

  /// <summary>
  /// Keys are "1" to "5" with use_schema, otherwise the field names. A list entry that is present
  /// is walked by index, and each element is cast to string or int. For example, {"2": ["a","b"],
  /// "3": [1, 2]} gives Hero_ids_1 two strings and Slot_ids_1 the values 1 and 2.
  /// </summary>
  public void Read (JsonData _value, bool use_schema) {
    string fort_id_v_a_l_u_e;
    if (use_schema) {fort_id_v_a_l_u_e = "1";}else {fort_id_v_a_l_u_e = "fort_id";}
    if (_value[fort_id_v_a_l_u_e] != null) {
        __isset.fort_id = true;
      Fort_id = (string)_value[fort_id_v_a_l_u_e];
    }
    string hero_ids_1_v_a_l_u_e;
    if (use_schema) {hero_ids_1_v_a_l_u_e = "2";}else {hero_ids_1_v_a_l_u_e = "hero_ids_1";}
    if (_value[hero_ids_1_v_a_l_u_e] != null) {
        __isset.hero_ids_1 = true;
      Hero_ids_1 = new List<string>();
      JsonData _value_5_0 = _value[hero_ids_1_v_a_l_u_e];
      for(int i = 0; i < _value_5_0.Count; i++) {
        // The initial null is replaced at once by the cast of the element.
        string _elem18 = null;
        _elem18 = (string)_value_5_0[i];
        Hero_ids_1.Add(_elem18);
      }
    }
    string slot_ids_1_v_a_l_u_e;
    if (use_schema) {slot_ids_1_v_a_l_u_e = "3";}else {slot_ids_1_v_a_l_u_e = "slot_ids_1";}
    if (_value[slot_ids_1_v_a_l_u_e] != null) {
        __isset.slot_ids_1 = true;
      // Slot values are cast with LitJson's int conversion.
      Slot_ids_1 = new List<int>();
      JsonData _value_6_0 = _value[slot_ids_1_v_a_l_u_e];
      for(int i = 0; i < _value_6_0.Count; i++) {
        int _elem19 = 0;
        _elem19 = (int)_value_6_0[i];
        Slot_ids_1.Add(_elem19);
      }
    }
    string hero_ids_2_v_a_l_u_e;
    if (use_schema) {hero_ids_2_v_a_l_u_e = "4";}else {hero_ids_2_v_a_l_u_e = "hero_ids_2";}
    if (_value[hero_ids_2_v_a_l_u_e] != null) {
        __isset.hero_ids_2 = true;
      Hero_ids_2 = new List<string>();
      JsonData _value_7_0 = _value[hero_ids_2_v_a_l_u_e];
      for(int i = 0; i < _value_7_0.Count; i++) {
        string _elem20 = null;
        _elem20 = (string)_value_7_0[i];
        Hero_ids_2.Add(_elem20);
      }
    }
    string slot_ids_2_v_a_l_u_e;
    if (use_schema) {slot_ids_2_v_a_l_u_e = "5";}else {slot_ids_2_v_a_l_u_e = "slot_ids_2";}
    if (_value[slot_ids_2_v_a_l_u_e] != null) {
        __isset.slot_ids_2 = true;
      Slot_ids_2 = new List<int>();
      JsonData _value_8_0 = _value[slot_ids_2_v_a_l_u_e];
      for(int i = 0; i < _value_8_0.Count; i++) {
        int _elem21 = 0;
        _elem21 = (int)_value_8_0[i];
        Slot_ids_2.Add(_elem21);
      }
    }
  }

  /// <summary>
  /// Reads until Stop. ID 1 expects TType.String and IDs 2 to 5 expect TType.List. A mismatch or
  /// unknown ID is skipped so that the following fields still line up.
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
            Fort_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              Hero_ids_1 = new List<string>();
              // The count from the list header drives the loop, and elements are read as plain
              // strings, not structs.
              TList _list22 = iprot.ReadListBegin();
              for( int _i23 = 0; _i23 < _list22.Count; ++_i23)
              {
                string _elem24;
                _elem24 = null;
                _elem24 = iprot.ReadString();
                Hero_ids_1.Add(_elem24);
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
              // Slot lists are read as 32-bit integers, one ReadI32 for each element counted in
              // the header.
              Slot_ids_1 = new List<int>();
              TList _list25 = iprot.ReadListBegin();
              for( int _i26 = 0; _i26 < _list25.Count; ++_i26)
              {
                int _elem27;
                _elem27 = 0;
                _elem27 = iprot.ReadI32();
                Slot_ids_1.Add(_elem27);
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
              Hero_ids_2 = new List<string>();
              TList _list28 = iprot.ReadListBegin();
              for( int _i29 = 0; _i29 < _list28.Count; ++_i29)
              {
                string _elem30;
                _elem30 = null;
                _elem30 = iprot.ReadString();
                Hero_ids_2.Add(_elem30);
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
              Slot_ids_2 = new List<int>();
              TList _list31 = iprot.ReadListBegin();
              for( int _i32 = 0; _i32 < _list31.Count; ++_i32)
              {
                int _elem33;
                _elem33 = 0;
                _elem33 = iprot.ReadI32();
                Slot_ids_2.Add(_elem33);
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
    TStruct struc = new TStruct("MsgConquestSetpartyRequest");
    oprot.WriteStructBegin(struc);
    // This TField is reused for all five fields.
    TField field = new TField();
    if (Fort_id != null && __isset.fort_id) {
      field.Name = "fort_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Fort_id);
      oprot.WriteFieldEnd();
    }
    if (Hero_ids_1 != null && __isset.hero_ids_1) {
      field.Name = "hero_ids_1";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        // The header records String and the count. For example, two hero IDs write (String, 2)
        // followed by two strings.
        oprot.WriteListBegin(new TList(TType.String, Hero_ids_1.Count));
        foreach (string _iter34 in Hero_ids_1)
        {
          oprot.WriteString(_iter34);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Slot_ids_1 != null && __isset.slot_ids_1) {
      field.Name = "slot_ids_1";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        // Slot lists declare I32 elements. An empty list writes a header with count 0 and no
        // elements.
        oprot.WriteListBegin(new TList(TType.I32, Slot_ids_1.Count));
        foreach (int _iter35 in Slot_ids_1)
        {
          oprot.WriteI32(_iter35);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Hero_ids_2 != null && __isset.hero_ids_2) {
      field.Name = "hero_ids_2";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, Hero_ids_2.Count));
        foreach (string _iter36 in Hero_ids_2)
        {
          oprot.WriteString(_iter36);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Slot_ids_2 != null && __isset.slot_ids_2) {
      field.Name = "slot_ids_2";
      field.Type = TType.List;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.I32, Slot_ids_2.Count));
        foreach (int _iter37 in Slot_ids_2)
        {
          oprot.WriteI32(_iter37);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // The stop marker ends the receiver's field loop.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Lists pass through Append(object) and show as List&lt;T&gt;.ToString() output. A null Fort_id
  /// appends nothing.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgConquestSetpartyRequest(");
    __sb.Append("Fort_id: ");
    __sb.Append(Fort_id);
    __sb.Append(",Hero_ids_1: ");
    __sb.Append(Hero_ids_1);
    __sb.Append(",Slot_ids_1: ");
    __sb.Append(Slot_ids_1);
    __sb.Append(",Hero_ids_2: ");
    __sb.Append(Hero_ids_2);
    __sb.Append(",Slot_ids_2: ");
    __sb.Append(Slot_ids_2);
    __sb.Append(")");
    return __sb.ToString();
  }

}
