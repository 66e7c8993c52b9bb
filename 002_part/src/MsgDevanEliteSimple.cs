/*
 * Holds a card id string, a list of MsgRaidRanker entries and a status string, and moves them to
 * and from JSON and a Thrift protocol. Each property setter raises a matching flag in __isset.
 * Those flags, together with a null check, decide which fields Write emits. Both Read methods
 * build fresh MsgRaidRanker objects and hand each list element to that element's own Read, so
 * nesting follows the same pattern one level down. Fields missing from the input leave their
 * current values and flags untouched.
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
public class MsgDevanEliteSimple : TBase
{
  private string _card_id;
  private List<MsgRaidRanker> _rankers;
  private string _status_raid;

  public MsgDevanEliteSimple() {
  }

  public string Card_id
  {
    get
    {
      return _card_id;
    }
    set
    {
      __isset.card_id = true;
      this._card_id = value;
    }
  }

  public List<MsgRaidRanker> Rankers
  {
    get
    {
      return _rankers;
    }
    set
    {
      __isset.rankers = true;
      this._rankers = value;
    }
  }

  public string Status_raid
  {
    get
    {
      return _status_raid;
    }
    set
    {
      __isset.status_raid = true;
      this._status_raid = value;
    }
  }

  /// <summary>
  /// Tracks which fields were assigned. Setters flip these to true and nothing in this class sets
  /// them back to false, so a field once set stays eligible for Write.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool card_id;
    public bool rankers;
    public bool status_raid;
  }

  /// <summary>
  /// use_schema selects the JSON key style: either field ids as strings ("1", "2", "3") or the
  /// field names.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_card_id = null;
    if (use_schema) {
      key_card_id = "1";
    }else {
      key_card_id = "card_id";
    }
    // A null value at the key is skipped, leaving Card_id and its flag as they were.
    if (_value[key_card_id] != null) {
      this.__isset.card_id = true;
      Card_id = (string)_value[key_card_id];
    }
    string key_rankers = null;
    if (use_schema) {
      key_rankers = "2";
    }else {
      key_rankers = "rankers";
    }
    if (_value[key_rankers] != null) {
      this.__isset.rankers = true;
      // The list is replaced, not appended to. Each JSON array element becomes a new MsgRaidRanker
      // read with the same key style; for example, a three-element array yields Rankers.Count ==
      // 3, in array order.
      Rankers = new List<MsgRaidRanker>();
      JsonData _list1 = _value[key_rankers];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgRaidRanker _elem3;
        _elem3 = new MsgRaidRanker();
        _elem3.Read(_list1[_i2], use_schema);
        Rankers.Add(_elem3);
      }
    }
    string key_status_raid = null;
    if (use_schema) {
      key_status_raid = "3";
    }else {
      key_status_raid = "status_raid";
    }
    if (_value[key_status_raid] != null) {
      this.__isset.status_raid = true;
      Status_raid = (string)_value[key_status_raid];
    }
  }

  /// <summary>
  /// Reads fields until the Stop marker, in whatever order they arrive, matching each by field id.
  /// An id whose wire type differs from the expected one, and any unknown id, is skipped so the
  /// stream stays aligned for the next field.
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
            Card_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              Rankers = new List<MsgRaidRanker>();
              // The element count comes from the list header, and each element is read as a nested
              // struct. ReadListEnd must follow the last element, before ReadFieldEnd.
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgRaidRanker _elem6;
                _elem6 = new MsgRaidRanker();
                _elem6.Read(iprot);
                Rankers.Add(_elem6);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Status_raid = iprot.ReadString();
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
  /// A field is written only when it is non-null and its flag is set, so a fresh object with
  /// nothing assigned produces just the struct frame and the Stop marker. An empty but flagged
  /// Rankers list is still written, with count 0.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgDevanEliteSimple");
    oprot.WriteStructBegin(struc);
    // One TField is reused; each block overwrites its name, type and id before WriteFieldBegin.
    TField field = new TField();
    if (Card_id != null && __isset.card_id) {
      field.Name = "card_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Card_id);
      oprot.WriteFieldEnd();
    }
    if (Rankers != null && __isset.rankers) {
      field.Name = "rankers";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Rankers.Count));
        foreach (MsgRaidRanker _iter7 in Rankers)
        {
          _iter7.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Status_raid != null && __isset.status_raid) {
      field.Name = "status_raid";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Status_raid);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Null strings append nothing. Rankers is appended through List's own ToString, which yields the
  /// type name rather than the items.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgDevanEliteSimple(");
    __sb.Append("Card_id: ");
    __sb.Append(Card_id);
    __sb.Append(",Rankers: ");
    __sb.Append(Rankers);
    __sb.Append(",Status_raid: ");
    __sb.Append(Status_raid);
    __sb.Append(")");
    return __sb.ToString();
  }

}
