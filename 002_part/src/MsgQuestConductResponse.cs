/*
 * Carries up to three optional nested messages, a MsgQuest, a MsgHeroPickResponse and a
 * MsgLegionUseticketResponse, as fields 1 to 3. It converts them to and from JSON and Thrift
 * protocol streams. Setters and both Read overloads mark fields in __isset, and Write emits a
 * field only when it is both marked and non-null. Each nested message encodes itself.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

[Serializable]
public class MsgQuestConductResponse : TBase
{
  private MsgQuest _main_quest;
  private MsgHeroPickResponse _hero_pick;
  private MsgLegionUseticketResponse _legion_useticket;

  /// <summary>
  /// One flag per field, all false on construction, so a fresh instance writes just an empty
  /// struct.
  /// </summary>
  [Serializable]
  public struct Isset {
    public bool main_quest;
    public bool hero_pick;
    public bool legion_useticket;
  }

  public Isset __isset;

  public MsgQuestConductResponse() {
  }

  public MsgQuest Main_quest {
    get {
      return _main_quest;
    }
    // Any assignment, null included, marks the field set; Write still omits it while the value is
    // null.
    set {
      __isset.main_quest = true;
      this._main_quest = value;
    }
  }

  public MsgHeroPickResponse Hero_pick {
    get {
      return _hero_pick;
    }
    set {
      __isset.hero_pick = true;
      this._hero_pick = value;
    }
  }

  public MsgLegionUseticketResponse Legion_useticket {
    get {
      return _legion_useticket;
    }
    set {
      __isset.legion_useticket = true;
      this._legion_useticket = value;
    }
  }

  /// <summary>
  /// Keys are the field IDs as strings when use_schema is true and the field names otherwise; e.g.
  /// with use_schema true, an object holding only "1" and "3" fills main_quest and legion_useticket
  /// and leaves hero_pick and its flag as they were.
  /// </summary>
  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
    string _v_n_a_m_e;
    if (use_schema) {
      _v_n_a_m_e = "1";
    } else {
      _v_n_a_m_e = "main_quest";
    }
    if (_v_a_l_u_e [_v_n_a_m_e] != null) {
      __isset.main_quest = true;
      // A new nested message is created each time and read with the same use_schema mode.
      this._main_quest = new MsgQuest ();
      this._main_quest.Read (_v_a_l_u_e [_v_n_a_m_e], use_schema);
    };

    if (use_schema) {
      _v_n_a_m_e = "2";
    } else {
      _v_n_a_m_e = "hero_pick";
    }
    if (_v_a_l_u_e [_v_n_a_m_e] != null) {
      __isset.hero_pick = true;
      this._hero_pick = new MsgHeroPickResponse ();
      this._hero_pick.Read (_v_a_l_u_e [_v_n_a_m_e], use_schema);
    };

    if (use_schema) {
      _v_n_a_m_e = "3";
    } else {
      _v_n_a_m_e = "legion_useticket";
    }
    if (_v_a_l_u_e [_v_n_a_m_e] != null) {
      __isset.legion_useticket = true;
      this._legion_useticket = new MsgLegionUseticketResponse ();
      this._legion_useticket.Read (_v_a_l_u_e [_v_n_a_m_e], use_schema);
    };

  }

  /// <summary>
  /// Reads fields in any order until the Stop marker; unknown IDs, and known IDs whose type is not
  /// Struct, are skipped without touching any field, and a repeated ID replaces the earlier
  /// message.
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
          if (field.Type == TType.Struct) {
            Main_quest = new MsgQuest();
            Main_quest.Read (iprot);
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Hero_pick = new MsgHeroPickResponse();
            Hero_pick.Read (iprot);
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Struct) {
            Legion_useticket = new MsgLegionUseticketResponse();
            Legion_useticket.Read (iprot);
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

  /// <summary>
  /// Fields go out in ascending ID order, each framed by WriteFieldBegin and WriteFieldEnd, and the
  /// closing WriteFieldStop is what ends the Read loop on the receiving side.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgQuestConductResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Main_quest != null && __isset.main_quest) {
      field.Name = "main_quest";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Main_quest.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Hero_pick != null && __isset.hero_pick) {
      field.Name = "hero_pick";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Hero_pick.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Legion_useticket != null && __isset.legion_useticket) {
      field.Name = "legion_useticket";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Legion_useticket.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Unset or null nested messages print as "&lt;null&gt;"; the __isset flags themselves are not
  /// shown.
  /// </summary>
  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("MsgQuestConductResponse(");
    __sb.Append("Main_quest: ");
    __sb.Append(Main_quest== null ? "<null>" : Main_quest.ToString());
    __sb.Append(",Hero_pick: ");
    __sb.Append(Hero_pick== null ? "<null>" : Hero_pick.ToString());
    __sb.Append(",Legion_useticket: ");
    __sb.Append(Legion_useticket== null ? "<null>" : Legion_useticket.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }

}
