/*
 * Holds two lists of MsgLegionHistory records and converts them between LitJson JSON, a Thrift
 * TProtocol stream and back. JSON lookups use numeric-string keys or field names, depending on
 * use_schema, and stream fields are matched by ID. Each property setter raises its __isset flag.
 * Write emits a list only when that flag is set and the list is non-null, so the flags decide what
 * goes on the wire.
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
public class MsgLegionHistoryResponse : TBase
{
  /// <summary>
  /// Battle list travels as field ID 1, with JSON key "1" or "battle_histories"; it stays null
  /// until read or assigned.
  /// </summary>
  private List<MsgLegionHistory> _battle_histories;
  /// <summary>
  /// Member list travels as field ID 2, with JSON key "2" or "member_histories".
  /// </summary>
  private List<MsgLegionHistory> _member_histories;

  public MsgLegionHistoryResponse() {
  }

  public List<MsgLegionHistory> Battle_histories
  {
    get
    {
      return _battle_histories;
    }
    set
    {
      __isset.battle_histories = true;
      this._battle_histories = value;
    }
  }

  public List<MsgLegionHistory> Member_histories
  {
    get
    {
      return _member_histories;
    }
    set
    {
      __isset.member_histories = true;
      this._member_histories = value;
    }
  }

  /// <summary>
  /// One presence flag per list; because the field is public, clearing a flag keeps a non-null list
  /// out of Write.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool battle_histories;
    public bool member_histories;
  }

  /// <summary>
  /// Fills the lists from JSON, where each element is parsed by MsgLegionHistory.Read with the same
  /// use_schema. With use_schema the input looks like {"1":[...],"2":[...]}; otherwise
  /// {"battle_histories":[...]}. A key whose value is null leaves that list and its flag as they
  /// were.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_battle_histories = null;
    if (use_schema) {
      key_battle_histories = "1";
    }else {
      key_battle_histories = "battle_histories";
    }
    if (_value[key_battle_histories] != null) {
      this.__isset.battle_histories = true;
      // A fresh list replaces any earlier one, so reading twice does not append to old entries.
      Battle_histories = new List<MsgLegionHistory>();
      JsonData _list1 = _value[key_battle_histories];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgLegionHistory _elem3;
        _elem3 = new MsgLegionHistory();
        _elem3.Read(_list1[_i2], use_schema);
        Battle_histories.Add(_elem3);
      }
    }
    string key_member_histories = null;
    if (use_schema) {
      key_member_histories = "2";
    }else {
      key_member_histories = "member_histories";
    }
    if (_value[key_member_histories] != null) {
      this.__isset.member_histories = true;
      Member_histories = new List<MsgLegionHistory>();
      JsonData _list4 = _value[key_member_histories];
      for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
        MsgLegionHistory _elem6;
        _elem6 = new MsgLegionHistory();
        _elem6.Read(_list4[_i5], use_schema);
        Member_histories.Add(_elem6);
      }
    }
  }

  /// <summary>
  /// Reads fields until the Stop marker; fields may come in any order because each is dispatched by
  /// ID. IDs 1 and 2 must arrive typed as List. A wrong type or an unknown ID is skipped, which
  /// keeps the stream aligned, and a repeated ID replaces the earlier list.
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
              Battle_histories = new List<MsgLegionHistory>();
              TList _list7 = iprot.ReadListBegin();
              for( int _i8 = 0; _i8 < _list7.Count; ++_i8)
              {
                MsgLegionHistory _elem9;
                _elem9 = new MsgLegionHistory();
                _elem9.Read(iprot);
                Battle_histories.Add(_elem9);
              }
              // Closes the list before ReadFieldEnd, so the begin and end calls stay nested in the
              // same order they were opened.
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              Member_histories = new List<MsgLegionHistory>();
              TList _list10 = iprot.ReadListBegin();
              for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
              {
                MsgLegionHistory _elem12;
                _elem12 = new MsgLegionHistory();
                _elem12.Read(iprot);
                Member_histories.Add(_elem12);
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

  /// <summary>
  /// Writes battle (ID 1) before member (ID 2), then the Stop marker that the reading loop waits
  /// for. An empty list whose flag is set is still written, with a count of 0.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgLegionHistoryResponse");
    oprot.WriteStructBegin(struc);
    // One TField is reused; each branch overwrites Name, Type and ID before writing it.
    TField field = new TField();
    if (Battle_histories != null && __isset.battle_histories) {
      field.Name = "battle_histories";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The header declares Struct elements and the count up front, so the loop must write
        // exactly that many elements.
        oprot.WriteListBegin(new TList(TType.Struct, Battle_histories.Count));
        foreach (MsgLegionHistory _iter13 in Battle_histories)
        {
          _iter13.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Member_histories != null && __isset.member_histories) {
      field.Name = "member_histories";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Member_histories.Count));
        foreach (MsgLegionHistory _iter14 in Member_histories)
        {
          _iter14.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLegionHistoryResponse(");
    __sb.Append("Battle_histories: ");
    // List<T> does not override ToString, so this prints the list's type name rather than its
    // items; a null list appends nothing.
    __sb.Append(Battle_histories);
    __sb.Append(",Member_histories: ");
    __sb.Append(Member_histories);
    __sb.Append(")");
    return __sb.ToString();
  }

}
