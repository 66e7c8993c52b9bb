/*
 * Carries a list of string ids and a list of integer ids, and converts them to and from JSON,
 * Thrift protocol streams and a string form. Each list setter raises its __isset flag. Both Read
 * methods build a new list and fill it element by element, replacing any earlier list. Write emits
 * each list only when it is flagged and non-null. The two lists are read and written
 * independently, and their lengths are never compared.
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
public class MsgMissionQuestbuildinginvaderRequest : TBase
{
  /// <summary>
  /// The setter stores the caller's list reference itself, so later changes to that list appear in
  /// the next Write.
  /// </summary>
  private List<string> _hero_ids;
  private List<int> _slot_ids;

  public MsgMissionQuestbuildinginvaderRequest() {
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

  public List<int> Slot_ids
  {
    get
    {
      return _slot_ids;
    }
    set
    {
      __isset.slot_ids = true;
      this._slot_ids = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool hero_ids;
    public bool slot_ids;
  }

  /// <summary>
  /// Keys are "1" and "2" with use_schema, otherwise "hero_ids" and "slot_ids". Each entry is
  /// walked by index up to its Count, and every element is converted with JsonData's explicit
  /// string or int conversion. An empty JSON array yields an empty list with its flag set.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_hero_ids = null;
    if (use_schema) {
      key_hero_ids = "1";
    }else {
      key_hero_ids = "hero_ids";
    }
    if (_value[key_hero_ids] != null) {
      this.__isset.hero_ids = true;
      Hero_ids = new List<string>();
      JsonData _list1 = _value[key_hero_ids];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        string _elem3;
        _elem3 = (string)_list1[_i2];
        Hero_ids.Add(_elem3);
      }
    }
    string key_slot_ids = null;
    if (use_schema) {
      key_slot_ids = "2";
    }else {
      key_slot_ids = "slot_ids";
    }
    if (_value[key_slot_ids] != null) {
      this.__isset.slot_ids = true;
      Slot_ids = new List<int>();
      JsonData _list4 = _value[key_slot_ids];
      for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
        int _elem6;
        _elem6 = (int)_list4[_i5];
        Slot_ids.Add(_elem6);
      }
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
          // The element count comes from the list header, and exactly that many strings are read
          // before ReadListEnd; a header of 3 means three ReadString calls.
          if (field.Type == TType.List) {
            {
              Hero_ids = new List<string>();
              TList _list7 = iprot.ReadListBegin();
              for( int _i8 = 0; _i8 < _list7.Count; ++_i8)
              {
                string _elem9;
                _elem9 = iprot.ReadString();
                Hero_ids.Add(_elem9);
              }
              iprot.ReadListEnd();
            }
          } else { 
            // A field 1 that is not a list is skipped whole, and Hero_ids keeps its previous
            // value.
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              Slot_ids = new List<int>();
              TList _list10 = iprot.ReadListBegin();
              for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
              {
                int _elem12;
                _elem12 = iprot.ReadI32();
                Slot_ids.Add(_elem12);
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
    TStruct struc = new TStruct("MsgMissionQuestbuildinginvaderRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Hero_ids != null && __isset.hero_ids) {
      field.Name = "hero_ids";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The list header carries the element type and the Count, which tells a reader how many
        // values follow.
        oprot.WriteListBegin(new TList(TType.String, Hero_ids.Count));
        foreach (string _iter13 in Hero_ids)
        {
          oprot.WriteString(_iter13);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Slot_ids != null && __isset.slot_ids) {
      field.Name = "slot_ids";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        // Example: ids [4, 7] produce header (I32, 2), then 4 and then 7.
        oprot.WriteListBegin(new TList(TType.I32, Slot_ids.Count));
        foreach (int _iter14 in Slot_ids)
        {
          oprot.WriteI32(_iter14);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Both lists are optional on the wire; with neither set, only the stop marker is written.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgMissionQuestbuildinginvaderRequest(");
    __sb.Append("Hero_ids: ");
    // List<T>.ToString returns the type name rather than the elements, so this output shows no
    // ids.
    __sb.Append(Hero_ids);
    __sb.Append(",Slot_ids: ");
    __sb.Append(Slot_ids);
    __sb.Append(")");
    return __sb.ToString();
  }

}
