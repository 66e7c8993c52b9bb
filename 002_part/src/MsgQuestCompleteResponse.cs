/*
 * Groups four optional fields: a list of MsgEquip, one MsgLord, a list of MsgPickResult and a list
 * of MsgQuest. Both readers build fresh lists and nested objects and pass each element to that
 * element type's own Read, so nested data follows the same JSON key style or the same Thrift
 * stream. Write mirrors this. It emits each field in id order 1 to 4, only when the field is
 * flagged and non-null, and then writes the stop marker that ends the reader's loop.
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
public class MsgQuestCompleteResponse : TBase
{
  private List<MsgEquip> _equips;
  private MsgLord _lord;
  private List<MsgPickResult> _pick_results;
  private List<MsgQuest> _quests;

  public MsgQuestCompleteResponse() {
  }

  public List<MsgEquip> Equips
  {
    get
    {
      return _equips;
    }
    set
    {
      __isset.equips = true;
      this._equips = value;
    }
  }

  public MsgLord Lord
  {
    get
    {
      return _lord;
    }
    set
    {
      __isset.lord = true;
      this._lord = value;
    }
  }

  public List<MsgPickResult> Pick_results
  {
    get
    {
      return _pick_results;
    }
    set
    {
      __isset.pick_results = true;
      this._pick_results = value;
    }
  }

  public List<MsgQuest> Quests
  {
    get
    {
      return _quests;
    }
    set
    {
      __isset.quests = true;
      this._quests = value;
    }
  }

  /// <summary>
  /// One flag per field. The property setters raise them, nothing here lowers them, and Write
  /// checks each flag together with a null check.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool equips;
    public bool lord;
    public bool pick_results;
    public bool quests;
  }

  /// <summary>
  /// Fills the object from a JSON object whose keys are either field numbers ("1" to "4") or field
  /// names, as chosen by use_schema. A missing key leaves the matching property and its flag as
  /// they were.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_equips = null;
    if (use_schema) {
      key_equips = "1";
    }else {
      key_equips = "equips";
    }
    if (_value[key_equips] != null) {
      this.__isset.equips = true;
      // A new list replaces any earlier one, so reading into a reused instance does not append to
      // old elements. An empty JSON array gives an empty list that is still marked set.
      Equips = new List<MsgEquip>();
      JsonData _list1 = _value[key_equips];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgEquip _elem3;
        _elem3 = new MsgEquip();
        // Passing use_schema down keeps the nested MsgEquip on the same key style as this object.
        _elem3.Read(_list1[_i2], use_schema);
        Equips.Add(_elem3);
      }
    }
    string key_lord = null;
    if (use_schema) {
      key_lord = "2";
    }else {
      key_lord = "lord";
    }
    if (_value[key_lord] != null) {
      this.__isset.lord = true;
      Lord = new MsgLord();
      Lord.Read(_value[key_lord], use_schema);
    }
    string key_pick_results = null;
    if (use_schema) {
      key_pick_results = "3";
    }else {
      key_pick_results = "pick_results";
    }
    if (_value[key_pick_results] != null) {
      this.__isset.pick_results = true;
      Pick_results = new List<MsgPickResult>();
      JsonData _list4 = _value[key_pick_results];
      for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
        MsgPickResult _elem6;
        _elem6 = new MsgPickResult();
        _elem6.Read(_list4[_i5], use_schema);
        Pick_results.Add(_elem6);
      }
    }
    string key_quests = null;
    if (use_schema) {
      key_quests = "4";
    }else {
      key_quests = "quests";
    }
    if (_value[key_quests] != null) {
      this.__isset.quests = true;
      Quests = new List<MsgQuest>();
      JsonData _list7 = _value[key_quests];
      for (int _i8 = 0; _i8 < _list7.Count; _i8++) {
        MsgQuest _elem9;
        _elem9 = new MsgQuest();
        _elem9.Read(_list7[_i8], use_schema);
        Quests.Add(_elem9);
      }
    }
  }

  /// <summary>
  /// Reads field headers until the Stop marker. Each known id whose wire type matches is decoded. A
  /// wrong type or an unknown id is skipped whole, so the stream stays aligned for the next field.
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
          if (field.Type == TType.List) {
            {
              Equips = new List<MsgEquip>();
              // The loop runs for the count given in the list header. For example, a header count
              // of 3 means three calls to MsgEquip.Read, each consuming one element from the
              // stream.
              TList _list10 = iprot.ReadListBegin();
              for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
              {
                MsgEquip _elem12;
                _elem12 = new MsgEquip();
                _elem12.Read(iprot);
                Equips.Add(_elem12);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            // A Struct-typed field 2 always produces a new MsgLord and discards any earlier
            // instance.
            Lord = new MsgLord();
            Lord.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.List) {
            {
              Pick_results = new List<MsgPickResult>();
              TList _list13 = iprot.ReadListBegin();
              for( int _i14 = 0; _i14 < _list13.Count; ++_i14)
              {
                MsgPickResult _elem15;
                _elem15 = new MsgPickResult();
                _elem15.Read(iprot);
                Pick_results.Add(_elem15);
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
              Quests = new List<MsgQuest>();
              TList _list16 = iprot.ReadListBegin();
              for( int _i17 = 0; _i17 < _list16.Count; ++_i17)
              {
                MsgQuest _elem18;
                _elem18 = new MsgQuest();
                _elem18.Read(iprot);
                Quests.Add(_elem18);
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
    TStruct struc = new TStruct("MsgQuestCompleteResponse");
    oprot.WriteStructBegin(struc);
    // One TField is reused for every field; its name, type and id are overwritten before each
    // WriteFieldBegin.
    TField field = new TField();
    if (Equips != null && __isset.equips) {
      field.Name = "equips";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The list header declares Struct elements and the current count. If the list changed
        // between this call and the loop below, the declared count and the elements written would
        // disagree.
        oprot.WriteListBegin(new TList(TType.Struct, Equips.Count));
        foreach (MsgEquip _iter19 in Equips)
        {
          _iter19.Write(oprot);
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
    if (Pick_results != null && __isset.pick_results) {
      field.Name = "pick_results";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Pick_results.Count));
        foreach (MsgPickResult _iter20 in Pick_results)
        {
          _iter20.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Quests != null && __isset.quests) {
      field.Name = "quests";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Quests.Count));
        foreach (MsgQuest _iter21 in Quests)
        {
          _iter21.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // The stop marker is what ends the while loop in Read (TProtocol). Without it, a reader would
    // run on into the data that follows.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Lists are appended as objects, so the text shows what List.ToString returns (its type name)
  /// rather than the elements. A null property adds nothing after its label.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgQuestCompleteResponse(");
    __sb.Append("Equips: ");
    __sb.Append(Equips);
    __sb.Append(",Lord: ");
    __sb.Append(Lord);
    __sb.Append(",Pick_results: ");
    __sb.Append(Pick_results);
    __sb.Append(",Quests: ");
    __sb.Append(Quests);
    __sb.Append(")");
    return __sb.ToString();
  }

}
