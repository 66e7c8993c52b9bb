/*
 * Carries a list of MsgQuest entries and one MsgLord, and converts them to and from JSON and
 * Thrift protocol streams, with a per-field __isset flag. Read builds a new list each time field 1
 * is present, so it replaces any earlier list rather than appending to it. Write emits the list as
 * its element count followed by each quest's own encoding.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

[Serializable]
public class MsgQuestEventResponse : TBase
{
  private System.Collections.Generic.List<MsgQuest> _events;
  private MsgLord _lord;

  [Serializable]
  public struct Isset {
    public bool events;
    public bool lord;
  }

  public Isset __isset;

  public MsgQuestEventResponse() {
  }

  public System.Collections.Generic.List<MsgQuest> Events {
    get {
      return _events;
    }
    set {
      __isset.events = true;
      this._events = value;
    }
  }

  public MsgLord Lord {
    get {
      return _lord;
    }
    set {
      __isset.lord = true;
      this._lord = value;
    }
  }

  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
    string _v_n_a_m_e;
    if (use_schema) {
      _v_n_a_m_e = "1";
    } else {
      _v_n_a_m_e = "events";
    }
    // A present key yields a flagged list even when the array is empty; e.g. three JSON entries
    // give three MsgQuest objects, read in order with the same use_schema mode.
    if (_v_a_l_u_e [_v_n_a_m_e] != null) {
      __isset.events = true;
      this._events = new System.Collections.Generic.List<MsgQuest> ();
      LitJson.JsonData _v_c_o_l_l_1;
      _v_c_o_l_l_1 = _v_a_l_u_e [_v_n_a_m_e];
      for (int _v_c_o_l_l_0 = 0 ; _v_c_o_l_l_0 < _v_c_o_l_l_1.Count ; _v_c_o_l_l_0++) {
        MsgQuest _v_c_o_l_l_2 = null;
        _v_c_o_l_l_2 = new MsgQuest ();
        _v_c_o_l_l_2.Read (_v_c_o_l_l_1 [_v_c_o_l_l_0], use_schema);
        this._events.Add (_v_c_o_l_l_2);
      };
    };

    if (use_schema) {
      _v_n_a_m_e = "2";
    } else {
      _v_n_a_m_e = "lord";
    }
    if (_v_a_l_u_e [_v_n_a_m_e] != null) {
      __isset.lord = true;
      this._lord = new MsgLord ();
      this._lord.Read (_v_a_l_u_e [_v_n_a_m_e], use_schema);
    };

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
          // Only a List-typed field is decoded; the header's Count decides how many struct bodies
          // follow, e.g. Count 2 reads two MsgQuest values.
          if (field.Type == TType.List) {
            {
              // Assigned before the elements are read, so an exception mid-list leaves a partly
              // filled list already flagged as set.
              Events = new System.Collections.Generic.List<MsgQuest>();
              TList _list0 = iprot.ReadListBegin();
              for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
              {
                MsgQuest _elem2 = null;
                _elem2 = new MsgQuest();
                _elem2.Read(iprot);
                Events.Add(_elem2);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Lord = new MsgLord();
            Lord.Read (iprot);
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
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
    TStruct struc = new TStruct("MsgQuestEventResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Events != null && __isset.events) {
      field.Name = "events";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The header declares Struct elements and the current Count, which must match the number
        // of Write calls that follow for a reader to stay in step.
        oprot.WriteListBegin(new TList(TType.Struct, Events.Count));
        foreach (MsgQuest _iter3 in Events){
          _iter3.Write(oprot);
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
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("MsgQuestEventResponse(");
    __sb.Append("Events: ");
    // The list is appended as an object; a null Events appends nothing here, whereas a null Lord
    // shows "<null>".
    __sb.Append(Events);
    __sb.Append(",Lord: ");
    __sb.Append(Lord== null ? "<null>" : Lord.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }

}
