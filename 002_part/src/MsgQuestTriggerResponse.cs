/*
 * Carries a single optional list of MsgQuest as field 1 and moves it to and from JSON and Thrift
 * protocol streams, with each element read and written by its own Read and Write. The __isset flag
 * marks whether the list was assigned, and Write needs both the flag and a non-null list.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

[Serializable]
public class MsgQuestTriggerResponse : TBase
{
  private System.Collections.Generic.List<MsgQuest> _quests;

  [Serializable]
  public struct Isset {
    public bool quests;
  }

  public Isset __isset;

  public MsgQuestTriggerResponse() {
  }

  public System.Collections.Generic.List<MsgQuest> Quests {
    get {
      return _quests;
    }
    set {
      __isset.quests = true;
      this._quests = value;
    }
  }

  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
    string _v_n_a_m_e;
    if (use_schema) {
      _v_n_a_m_e = "1";
    } else {
      _v_n_a_m_e = "quests";
    }
    // Each present key builds a new list, so earlier contents are discarded; e.g. a two-element
    // array yields two MsgQuest objects, each read with the same use_schema mode.
    if (_v_a_l_u_e [_v_n_a_m_e] != null) {
      __isset.quests = true;
      this._quests = new System.Collections.Generic.List<MsgQuest> ();
      LitJson.JsonData _v_c_o_l_l_18;
      _v_c_o_l_l_18 = _v_a_l_u_e [_v_n_a_m_e];
      for (int _v_c_o_l_l_17 = 0 ; _v_c_o_l_l_17 < _v_c_o_l_l_18.Count ; _v_c_o_l_l_17++) {
        MsgQuest _v_c_o_l_l_19 = null;
        _v_c_o_l_l_19 = new MsgQuest ();
        _v_c_o_l_l_19.Read (_v_c_o_l_l_18 [_v_c_o_l_l_17], use_schema);
        this._quests.Add (_v_c_o_l_l_19);
      };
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
          // The list header's Count drives the loop; a field 1 of any type other than List is
          // skipped and leaves Quests unchanged.
          if (field.Type == TType.List) {
            {
              Quests = new System.Collections.Generic.List<MsgQuest>();
              TList _list37 = iprot.ReadListBegin();
              for( int _i38 = 0; _i38 < _list37.Count; ++_i38)
              {
                MsgQuest _elem39 = null;
                _elem39 = new MsgQuest();
                _elem39.Read(iprot);
                Quests.Add(_elem39);
              }
              iprot.ReadListEnd();
            }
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
    TStruct struc = new TStruct("MsgQuestTriggerResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Quests != null && __isset.quests) {
      field.Name = "quests";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // Count is written in the header first and must match the number of struct bodies that
        // follow.
        oprot.WriteListBegin(new TList(TType.Struct, Quests.Count));
        foreach (MsgQuest _iter40 in Quests){
          _iter40.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("MsgQuestTriggerResponse(");
    __sb.Append("Quests: ");
    // A null list appends nothing, so the output then reads "MsgQuestTriggerResponse(Quests: )".
    __sb.Append(Quests);
    __sb.Append(")");
    return __sb.ToString();
  }

}
