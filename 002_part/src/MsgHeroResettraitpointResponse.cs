/*
 * Holds the lord and hero structures of one response and moves them between objects and two wire
 * forms. Read(JsonData, bool) reads a LitJson tree, Read(TProtocol) reads a Thrift protocol, and
 * Write writes one. Each property setter raises its flag in __isset. Write emits a field only when
 * that flag is set and the value is non-null, so a field that was never assigned or read is left
 * out. Field IDs 1 and 2 fix the Thrift layout and also the numeric JSON keys used when use_schema
 * is true.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

[Serializable]
public class MsgHeroResettraitpointResponse : TBase
{
  private MsgLord _lord;
  private MsgHero _hero;

  /// <summary>
  /// Presence flags, one per field; they stay false until a setter or a Read assigns the field, and
  /// nothing here clears them.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool lord;
    public bool hero;
  }

  public MsgHeroResettraitpointResponse()
  {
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

  public MsgHero Hero
  {
    get
    {
      return _hero;
    }
    set
    {
      __isset.hero = true;
      this._hero = value;
    }
  }

  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
    // With use_schema the JSON keys are the field IDs as text, "1" and "2"; otherwise they are the
    // field names. For example, {"2":{...}} under use_schema fills only Hero.
    string _v_f_i_e_l_d = null;
    if (use_schema)
      _v_f_i_e_l_d = "1";
    else
      _v_f_i_e_l_d = "lord";
    if (_v_a_l_u_e[_v_f_i_e_l_d] != null)
    { 
      this.__isset.lord = true;
      // A fresh MsgLord is built on each read, so an earlier Lord object is replaced, not merged
      // into.
      this.Lord = new MsgLord();
      this.Lord.Read (_v_a_l_u_e[_v_f_i_e_l_d], use_schema);
    }
    if (use_schema)
      _v_f_i_e_l_d = "2";
    else
      _v_f_i_e_l_d = "hero";
    if (_v_a_l_u_e[_v_f_i_e_l_d] != null)
    { 
      this.__isset.hero = true;
      this.Hero = new MsgHero();
      this.Hero.Read (_v_a_l_u_e[_v_f_i_e_l_d], use_schema);
    }
  }

  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    while (true)
    {
      TField field = iprot.ReadFieldBegin();
      // The Stop marker ends the struct; the fields before it may arrive in any order.
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.Struct) {
            this.Lord = new MsgLord();
            this.Lord.Read (iprot);
          } else { 
            // A field with ID 1 but another wire type is skipped, leaving Lord and its flag as
            // they were.
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            this.Hero = new MsgHero();
            this.Hero.Read (iprot);
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        default: 
          // Unknown IDs are skipped, so input carrying extra fields still reads.
          TProtocolUtil.Skip (iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgHeroResettraitpointResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Lord != null && __isset.lord) {
      field.Name = "lord";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Lord.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Hero != null && __isset.hero) {
      field.Name = "hero";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Hero.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroResettraitpointResponse(");
    __sb.Append("Lord: ");
    __sb.Append(Lord == null ? "<null>" : Lord.ToString());
    __sb.Append(",Hero: ");
    __sb.Append(Hero== null ? "<null>" : Hero.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }

}
