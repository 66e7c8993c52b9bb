/*
 * Pairs a legion member struct with a slot string and converts the pair to and from LitJson trees
 * and a Thrift protocol stream. Setters and both Read methods set the __isset flags, and Write
 * emits only fields that are both marked and non-null.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

[Serializable]
public class MsgCtfFortMember : TBase, ICloneable
{
  private MsgLegionMember _member;
  private string _slot_id;

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool member;
    public bool slot_id;
  }

  public MsgCtfFortMember() {
  }

  public MsgLegionMember Member
  {
    get
    {
      return _member;
    }
    set
    {
      __isset.member = true;
      this._member = value;
    }
  }

  public string Slot_id
  {
    get
    {
      return _slot_id;
    }
    set
    {
      __isset.slot_id = true;
      this._slot_id = value;
    }
  }

  /// <summary>
  /// With use_schema the keys are "1" and "2", otherwise "member" and "slot_id"; a null entry
  /// leaves that field and its flag unchanged.
  /// </summary>
  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema) {
    string _fname_member = null;
    if (use_schema) {
      _fname_member = "1";
    }
    else {
      _fname_member = "member";
    }
    if ((object)_v_a_l_u_e[_fname_member] != null) {
      this.__isset.member = true;
      this._member = new MsgLegionMember();
      this.Member.Read(_v_a_l_u_e[_fname_member], use_schema);
    }
    string _fname_slot_id = null;
    if (use_schema) {
      _fname_slot_id = "2";
    }
    else {
      _fname_slot_id = "slot_id";
    }
    if ((object)_v_a_l_u_e[_fname_slot_id] != null) {
      this.__isset.slot_id = true;
      this._slot_id = (string)_v_a_l_u_e[_fname_slot_id];
    }
  }

  /// <summary>
  /// Accepts field 1 only as a struct and field 2 only as a string; anything else, including
  /// unknown IDs, is skipped so the next field header is read from the right place.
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
            Member = new MsgLegionMember();
            Member.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Slot_id = iprot.ReadString();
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
  /// Both fields are references, so a field that is marked but holds null is left out, and an
  /// object with nothing set writes just the stop marker.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgCtfFortMember");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Member != null && __isset.member) {
      field.Name = "member";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Member.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Slot_id != null && __isset.slot_id) {
      field.Name = "slot_id";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Slot_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgCtfFortMember(");
    __sb.Append("Member: ");
    __sb.Append(Member== null ? "<null>" : Member.ToString());
    __sb.Append(",Slot_id: ");
    __sb.Append(Slot_id);
    __sb.Append(")");
    return __sb.ToString();
  }

  /// <summary>
  /// Shallow copy: the clone shares the same member instance as the original.
  /// </summary>
  public object Clone() {
    return this.MemberwiseClone();
  }

}
