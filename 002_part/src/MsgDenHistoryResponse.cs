/*
 * Wraps a single list of history entries and serializes it through Thrift protocols or LitJson,
 * with each entry handled by MsgDenHistory's own Read and Write. Assigning the list raises
 * __isset.history_list, and Write emits the list only when it is both flagged and non-null.
 */
using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

using LitJson;

// *** WARRING: Do not modify the generated code!! ***

[Serializable]
public class MsgDenHistoryResponse : TBase
{
  private List<MsgDenHistory> _history_list;

  [Serializable]
  public struct Isset {
    public bool history_list;
  }

  public Isset __isset;

  public MsgDenHistoryResponse() {
  }

  public List<MsgDenHistory> History_list {
    get {
      return _history_list;
    }
    set {
      __isset.history_list = true;
      this._history_list = value;
    }
  }


  /// <summary>
  /// The list sits under key "1" when use_schema is true and under "history_list" otherwise. Each
  /// array element is decoded with the same use_schema setting, and a null node leaves the property
  /// as it was.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string node_history_list = null;
    if (use_schema) {
      node_history_list = "1";
    }
    else {
      node_history_list = "history_list";
    }

    if (_value[node_history_list] != null) {
      __isset.history_list = true;
      History_list = new List<MsgDenHistory>();
        JsonData _listvalue = _value[node_history_list];
        for(int _i = 0; _i < _listvalue.Count; _i++) {
          MsgDenHistory _listitem = new MsgDenHistory();
          _listitem.Read(_listvalue[_i], use_schema);
          History_list.Add(_listitem);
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
          if (field.Type == TType.List) {
            {
              // A new list replaces any previous one. With a declared count of 0 it stays empty
              // but still counts as set.
              History_list = new List<MsgDenHistory>();
              TList _list45 = iprot.ReadListBegin();
              for( int _i46 = 0; _i46 < _list45.Count; ++_i46)
              {
                MsgDenHistory _elem47 = new MsgDenHistory();
                _elem47 = new MsgDenHistory();
                _elem47.Read(iprot);
                History_list.Add(_elem47);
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
    TStruct struc = new TStruct("MsgDenHistoryResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (History_list != null && __isset.history_list) {
      field.Name = "history_list";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // Elements are written as structs after a header carrying History_list.Count. For example,
        // three entries give a header of (Struct, 3) followed by three nested structs.
        oprot.WriteListBegin(new TList(TType.Struct, History_list.Count));
        foreach (MsgDenHistory _iter48 in History_list)
        {
          _iter48.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("MsgDenHistoryResponse(");
    __sb.Append("History_list: ");
    // Appending the list prints its type name, not its entries.
    __sb.Append(History_list);
    __sb.Append(")");
    return __sb.ToString();
  }

}
