/*
 * Holds one party record (a legion id, a lord, a counter, a fort slot id, a hero list, a list of
 * integer slot ids, a list of tactic ids and a fort id) and moves it in from JSON and in and out
 * of Thrift protocol streams. Every property setter raises the matching flag in __isset, and Write
 * consults those flags so only assigned fields are emitted. Read(JsonData) looks up keys either by
 * field number or by field name, while Read(TProtocol) dispatches on the numeric IDs 1 to 8 that
 * Write emits. Neither reader clears the object first, so values absent from the input keep what
 * the object already held.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

/// <summary>
/// Each private field backs one property, and the property setter is the only code that marks a
/// field as set; assigning a backing field directly would leave it out of Write.
/// </summary>
[Serializable]
public class MsgCtfParty : TBase, ICloneable
{
  private string _legion_id;
  private MsgLegionMember _lord;
  private int _dev_siege_count;
  private string _fort_slot_id;
  private List<MsgHero> _heroes;
  private List<int> _party_slot_ids;
  private List<string> _tactic_ids;
  private string _fort_id;
  /// <summary>
  /// One flag per field, all false on construction; a flag stays true once set, even if the
  /// property is later assigned null, which is why Write also checks reference fields for null.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool legion_id;
    public bool lord;
    public bool dev_siege_count;
    public bool fort_slot_id;
    public bool heroes;
    public bool party_slot_ids;
    public bool tactic_ids;
    public bool fort_id;
  }

  public MsgCtfParty() {
  }

  public string Legion_id {
    get {
      return _legion_id;
    }
    set {
      __isset.legion_id = true;
      this._legion_id = value;
    }
  }

  public MsgLegionMember Lord {
    get {
      return _lord;
    }
    set {
      __isset.lord = true;
      this._lord = value;
    }
  }

  public int Dev_siege_count {
    get {
      return _dev_siege_count;
    }
    set {
      __isset.dev_siege_count = true;
      this._dev_siege_count = value;
    }
  }

  public string Fort_slot_id {
    get {
      return _fort_slot_id;
    }
    set {
      __isset.fort_slot_id = true;
      this._fort_slot_id = value;
    }
  }

  public List<MsgHero> Heroes {
    get {
      return _heroes;
    }
    set {
      __isset.heroes = true;
      this._heroes = value;
    }
  }

  public List<int> Party_slot_ids {
    get {
      return _party_slot_ids;
    }
    set {
      __isset.party_slot_ids = true;
      this._party_slot_ids = value;
    }
  }

  public List<string> Tactic_ids {
    get {
      return _tactic_ids;
    }
    set {
      __isset.tactic_ids = true;
      this._tactic_ids = value;
    }
  }

  public string Fort_id {
    get {
      return _fort_id;
    }
    set {
      __isset.fort_id = true;
      this._fort_id = value;
    }
  }

  /// <summary>
  /// use_schema selects keys "1" to "8", the same numbers as the protocol field IDs, instead of
  /// field names; e.g. with use_schema true Legion_id comes from _value["1"], otherwise from
  /// _value["legion_id"]. Each entry whose lookup is non-null is converted with LitJson's explicit
  /// casts and assigned through its property, which sets the flag again.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string field0 = null;
    if (use_schema) {
      field0 = "1";
    }
    else {
      field0 = "legion_id";
    }
    if (_value[field0] != null) {
      __isset.legion_id = true;
      Legion_id = (string)_value[field0];
    }
    string field1 = null;
    if (use_schema) {
      field1 = "2";
    }
    else {
      field1 = "lord";
    }
    if (_value[field1] != null) {
      __isset.lord = true;
      // Lord is replaced by a fresh object that fills itself from the nested JSON with the same
      // use_schema choice, so nested keys follow the same numbering or naming mode.
      Lord = new MsgLegionMember();
      Lord.Read(_value[field1], use_schema);
    }
    string field2 = null;
    if (use_schema) {
      field2 = "3";
    }
    else {
      field2 = "dev_siege_count";
    }
    if (_value[field2] != null) {
      __isset.dev_siege_count = true;
      Dev_siege_count = (int)_value[field2];
    }
    string field3 = null;
    if (use_schema) {
      field3 = "4";
    }
    else {
      field3 = "fort_slot_id";
    }
    if (_value[field3] != null) {
      __isset.fort_slot_id = true;
      Fort_slot_id = (string)_value[field3];
    }
    string field4 = null;
    if (use_schema) {
      field4 = "5";
    }
    else {
      field4 = "heroes";
    }
    if (_value[field4] != null) {
      __isset.heroes = true;
      // The list is replaced, not appended to: a new list is built and each element becomes a new
      // MsgHero read from its own JSON object; an empty JSON array yields an empty list with the
      // flag set.
      Heroes = new List<MsgHero>();
      JsonData _list5 = _value[field4];
      for( int _i6 = 0; _i6 < _list5.Count; ++_i6)
      {
        MsgHero _elem7;
        {
          _elem7 = new MsgHero();
          _elem7.Read(_list5[_i6], use_schema);
        }
        Heroes.Add(_elem7);
      }
    }
    string field8 = null;
    if (use_schema) {
      field8 = "6";
    }
    else {
      field8 = "party_slot_ids";
    }
    if (_value[field8] != null) {
      __isset.party_slot_ids = true;
      // Elements are cast one by one, and LitJson's int cast throws when an element holds another
      // JSON type.
      Party_slot_ids = new List<int>();
      JsonData _list9 = _value[field8];
      for( int _i10 = 0; _i10 < _list9.Count; ++_i10)
      {
        int _elem11;
        _elem11 = (int)_list9[_i10];
        Party_slot_ids.Add(_elem11);
      }
    }
    string field12 = null;
    if (use_schema) {
      field12 = "7";
    }
    else {
      field12 = "tactic_ids";
    }
    if (_value[field12] != null) {
      __isset.tactic_ids = true;
      Tactic_ids = new List<string>();
      JsonData _list13 = _value[field12];
      for( int _i14 = 0; _i14 < _list13.Count; ++_i14)
      {
        string _elem15;
        _elem15 = (string)_list13[_i14];
        Tactic_ids.Add(_elem15);
      }
    }
    string field16 = null;
    if (use_schema) {
      field16 = "8";
    }
    else {
      field16 = "fort_id";
    }
    if (_value[field16] != null) {
      __isset.fort_id = true;
      Fort_id = (string)_value[field16];
    }
  }

  /// <summary>
  /// Loops over fields until the Stop marker that Write ends with. A field is taken only when both
  /// its ID and its wire type match; a known ID with the wrong type, or any unknown ID, is passed
  /// to TProtocolUtil.Skip so the stream stays aligned for the next field.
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
            Legion_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Lord = new MsgLegionMember();
            Lord.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Dev_siege_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.String) {
            Fort_slot_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.List) {
            {
              // ReadListBegin supplies the element count; exactly that many MsgHero structs are
              // read, each parsing itself from the stream, before ReadListEnd closes the list.
              Heroes = new List<MsgHero>();
              TList _list17 = iprot.ReadListBegin();
              for( int _i18 = 0; _i18 < _list17.Count; ++_i18)
              {
                MsgHero _elem19;
                _elem19 = new MsgHero();
                _elem19 = new MsgHero();
                _elem19.Read(iprot);
                Heroes.Add(_elem19);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.List) {
            {
              Party_slot_ids = new List<int>();
              TList _list20 = iprot.ReadListBegin();
              for( int _i21 = 0; _i21 < _list20.Count; ++_i21)
              {
                int _elem22 = 0;
                _elem22 = iprot.ReadI32();
                Party_slot_ids.Add(_elem22);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.List) {
            {
              Tactic_ids = new List<string>();
              TList _list23 = iprot.ReadListBegin();
              for( int _i24 = 0; _i24 < _list23.Count; ++_i24)
              {
                string _elem25 = null;
                _elem25 = iprot.ReadString();
                Tactic_ids.Add(_elem25);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.String) {
            Fort_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // ReadFieldEnd runs for taken and skipped fields alike, keeping begin and end calls paired.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Fields go out in ID order 1 to 8. Reference fields need both a non-null value and their flag;
  /// Dev_siege_count, an int, needs only its flag, so an explicitly set 0 is written while an
  /// untouched 0 is not. For example, Heroes assigned an empty list writes a list header with count
  /// 0, while Heroes assigned null is omitted.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgCtfParty");
    oprot.WriteStructBegin(struc);
    // One TField instance is reused; its Name, Type and ID are overwritten before each
    // WriteFieldBegin.
    TField field = new TField();
    if (Legion_id != null && __isset.legion_id) {
      field.Name = "legion_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Legion_id);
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
    if (__isset.dev_siege_count) {
      field.Name = "dev_siege_count";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Dev_siege_count);
      oprot.WriteFieldEnd();
    }
    if (Fort_slot_id != null && __isset.fort_slot_id) {
      field.Name = "fort_slot_id";
      field.Type = TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Fort_slot_id);
      oprot.WriteFieldEnd();
    }
    if (Heroes != null && __isset.heroes) {
      field.Name = "heroes";
      field.Type = TType.List;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      {
        // The header declares struct elements and the current count, and each hero then writes its
        // own struct body.
        oprot.WriteListBegin(new TList(TType.Struct, Heroes.Count));
        foreach (MsgHero _iter26 in Heroes)
        {
          _iter26.Write(oprot);
        }
        oprot.WriteListEnd();
      }

      oprot.WriteFieldEnd();
    }
    if (Party_slot_ids != null && __isset.party_slot_ids) {
      field.Name = "party_slot_ids";
      field.Type = TType.List;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.I32, Party_slot_ids.Count));
        foreach (int _iter27 in Party_slot_ids)
        {
          oprot.WriteI32(_iter27);
        }
        oprot.WriteListEnd();
      }

      oprot.WriteFieldEnd();
    }
    if (Tactic_ids != null && __isset.tactic_ids) {
      field.Name = "tactic_ids";
      field.Type = TType.List;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, Tactic_ids.Count));
        foreach (string _iter28 in Tactic_ids)
        {
          oprot.WriteString(_iter28);
        }
        oprot.WriteListEnd();
      }

      oprot.WriteFieldEnd();
    }
    if (Fort_id != null && __isset.fort_id) {
      field.Name = "fort_id";
      field.Type = TType.String;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Fort_id);
      oprot.WriteFieldEnd();
    }
    // This Stop marker is what ends the loop in Read(TProtocol); without it a reader would keep
    // consuming fields.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Null strings append nothing, Lord prints "&lt;null&gt;" when null, and the three lists go
  /// through StringBuilder.Append(object), which calls List&lt;T&gt;.ToString and so shows the list
  /// type name rather than its elements.
  /// </summary>
  public override string ToString()
  {
    StringBuilder __sb = new StringBuilder("MsgCtfParty(");
    __sb.Append("Legion_id: ");
    __sb.Append(Legion_id);
    __sb.Append(",Lord: ");
    __sb.Append(Lord== null ? "<null>" : Lord.ToString());
    __sb.Append(",Dev_siege_count: ");
    __sb.Append(Dev_siege_count);
    __sb.Append(",Fort_slot_id: ");
    __sb.Append(Fort_slot_id);
    __sb.Append(",Heroes: ");
    __sb.Append(Heroes);
    __sb.Append(",Party_slot_ids: ");
    __sb.Append(Party_slot_ids);
    __sb.Append(",Tactic_ids: ");
    __sb.Append(Tactic_ids);
    __sb.Append(",Fort_id: ");
    __sb.Append(Fort_id);
    __sb.Append(")");
    return __sb.ToString();
  }

  /// <summary>
  /// MemberwiseClone copies shallowly: the clone gets its own copy of the __isset struct and value
  /// fields, but shares Lord and the three lists with the original, so changing a list's contents
  /// affects both.
  /// </summary>
  public object Clone() {
    return MemberwiseClone();
  }

}
