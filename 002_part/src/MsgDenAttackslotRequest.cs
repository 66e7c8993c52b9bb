/*
 * Carries a slot request made of a slot id, a list of hero ids, a list of integer slot ids and an
 * is_empty flag, and reads it from JSON and reads and writes it on Thrift protocol streams.
 * Property setters mark each field in __isset, and Write emits only marked fields. Read(JsonData)
 * uses keys "1" to "4" when use_schema is true and field names otherwise, while Read(TProtocol)
 * matches the same IDs 1 to 4 that Write produces.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

[Serializable]
public class MsgDenAttackslotRequest : TBase
{
  private string _slot_id;
  private List<string> _hero_ids;
  private List<int> _slot_ids;
  private bool _is_empty;
  /// <summary>
  /// Flags start all false; Is_empty also defaults to false, so only its flag tells an explicit
  /// false from an untouched one.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool slot_id;
    public bool hero_ids;
    public bool slot_ids;
    public bool is_empty;
  }

  public MsgDenAttackslotRequest() {
  }

  public string Slot_id {
    get {
      return _slot_id;
    }
    set {
      __isset.slot_id = true;
      this._slot_id = value;
    }
  }

  public List<string> Hero_ids {
    get {
      return _hero_ids;
    }
    set {
      __isset.hero_ids = true;
      this._hero_ids = value;
    }
  }

  public List<int> Slot_ids {
    get {
      return _slot_ids;
    }
    set {
      __isset.slot_ids = true;
      this._slot_ids = value;
    }
  }

  public bool Is_empty {
    get {
      return _is_empty;
    }
    set {
      __isset.is_empty = true;
      this._is_empty = value;
    }
  }

  /// <summary>
  /// Reads each key in ID order; e.g. with use_schema false, Hero_ids comes from _value["hero_ids"]
  /// and is replaced by a new list holding each element cast to string. Fields whose lookup gives
  /// null keep their current values and flags.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string field0 = null;
    if (use_schema) {
      field0 = "1";
    }
    else {
      field0 = "slot_id";
    }
    if (_value[field0] != null) {
      __isset.slot_id = true;
      Slot_id = (string)_value[field0];
    }
    string field1 = null;
    if (use_schema) {
      field1 = "2";
    }
    else {
      field1 = "hero_ids";
    }
    if (_value[field1] != null) {
      __isset.hero_ids = true;
      Hero_ids = new List<string>();
      JsonData _list2 = _value[field1];
      for( int _i3 = 0; _i3 < _list2.Count; ++_i3)
      {
        string _elem4;
        _elem4 = (string)_list2[_i3];
        Hero_ids.Add(_elem4);
      }
    }
    string field5 = null;
    if (use_schema) {
      field5 = "3";
    }
    else {
      field5 = "slot_ids";
    }
    if (_value[field5] != null) {
      __isset.slot_ids = true;
      Slot_ids = new List<int>();
      JsonData _list6 = _value[field5];
      for( int _i7 = 0; _i7 < _list6.Count; ++_i7)
      {
        int _elem8;
        _elem8 = (int)_list6[_i7];
        Slot_ids.Add(_elem8);
      }
    }
    string field9 = null;
    if (use_schema) {
      field9 = "4";
    }
    else {
      field9 = "is_empty";
    }
    if (_value[field9] != null) {
      __isset.is_empty = true;
      // LitJson's bool cast requires the JSON value to be a boolean.
      Is_empty = (bool)_value[field9];
    }
  }

  /// <summary>
  /// Stops at the Stop marker, accepts a field only when ID and wire type both match, and skips
  /// mismatched or unknown fields so the stream position stays correct for the next field.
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
            Slot_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              Hero_ids = new List<string>();
              // The element count comes from the list header; exactly that many strings are read
              // before ReadListEnd.
              TList _list10 = iprot.ReadListBegin();
              for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
              {
                string _elem12 = null;
                _elem12 = iprot.ReadString();
                Hero_ids.Add(_elem12);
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
              Slot_ids = new List<int>();
              TList _list13 = iprot.ReadListBegin();
              for( int _i14 = 0; _i14 < _list13.Count; ++_i14)
              {
                int _elem15 = 0;
                _elem15 = iprot.ReadI32();
                Slot_ids.Add(_elem15);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.Bool) {
            Is_empty = iprot.ReadBool();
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
  /// Slot_id, Hero_ids and Slot_ids are written only when non-null and flagged; Is_empty needs only
  /// its flag, so setting it to false still emits a bool field with ID 4.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgDenAttackslotRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Slot_id != null && __isset.slot_id) {
      field.Name = "slot_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Slot_id);
      oprot.WriteFieldEnd();
    }
    if (Hero_ids != null && __isset.hero_ids) {
      field.Name = "hero_ids";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, Hero_ids.Count));
        foreach (string _iter16 in Hero_ids)
        {
          oprot.WriteString(_iter16);
        }
        oprot.WriteListEnd();
      }

      oprot.WriteFieldEnd();
    }
    if (Slot_ids != null && __isset.slot_ids) {
      field.Name = "slot_ids";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.I32, Slot_ids.Count));
        foreach (int _iter17 in Slot_ids)
        {
          oprot.WriteI32(_iter17);
        }
        oprot.WriteListEnd();
      }

      oprot.WriteFieldEnd();
    }
    if (__isset.is_empty) {
      field.Name = "is_empty";
      field.Type = TType.Bool;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_empty);
      oprot.WriteFieldEnd();
    }
    // The Stop marker ends the reading loop in Read(TProtocol).
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Hero_ids and Slot_ids appear as their list type name, since List&lt;T&gt; does not override
  /// ToString; a null Slot_id appends nothing.
  /// </summary>
  public override string ToString()
  {
    StringBuilder __sb = new StringBuilder("MsgDenAttackslotRequest(");
    __sb.Append("Slot_id: ");
    __sb.Append(Slot_id);
    __sb.Append(",Hero_ids: ");
    __sb.Append(Hero_ids);
    __sb.Append(",Slot_ids: ");
    __sb.Append(Slot_ids);
    __sb.Append(",Is_empty: ");
    __sb.Append(Is_empty);
    __sb.Append(")");
    return __sb.ToString();
  }

}
