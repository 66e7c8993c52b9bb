/*
 * Holds a lord and an active conquest, and moves them between objects, LitJson trees and Thrift
 * protocol streams. Setters flag presence in __isset. The JSON and binary readers build each
 * nested value as a fresh object and pass the subtree or stream to its own Read. Write emits only
 * flagged, non-null fields, in ID order, then a stop marker.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

[Serializable]
public class MsgConquestRewardResponse : TBase
{
  private MsgLord _lord;
  private MsgConquest _active_conquest;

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

  public MsgConquest Active_conquest
  {
    get
    {
      return _active_conquest;
    }
    set
    {
      __isset.active_conquest = true;
      this._active_conquest = value;
    }
  }


  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool lord;
    public bool active_conquest;
  }

  public MsgConquestRewardResponse() {
  }

  /// <summary>
  /// Keys are "1" and "2" with use_schema, otherwise "lord" and "active_conquest". When a key's
  /// entry is null, the matching property and its flag are left unchanged.
  /// </summary>
  public void Read (JsonData _value, bool use_schema) {
    string lord_v_a_l_u_e;
    if (use_schema) {lord_v_a_l_u_e = "1";}else {lord_v_a_l_u_e = "lord";}
    if (_value[lord_v_a_l_u_e] != null) {
        __isset.lord = true;
      Lord = new MsgLord();
      Lord.Read(_value[lord_v_a_l_u_e], use_schema);
    }
    string active_conquest_v_a_l_u_e;
    if (use_schema) {active_conquest_v_a_l_u_e = "2";}else {active_conquest_v_a_l_u_e = "active_conquest";}
    if (_value[active_conquest_v_a_l_u_e] != null) {
        __isset.active_conquest = true;
      Active_conquest = new MsgConquest();
      Active_conquest.Read(_value[active_conquest_v_a_l_u_e], use_schema);
    }
  }

  /// <summary>
  /// Field 1 must arrive as a Struct for Lord, and field 2 as a Struct for Active_conquest. Any
  /// other type or ID is skipped without error, leaving the property as it was.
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
            Lord = new MsgLord();
            Lord.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Active_conquest = new MsgConquest();
            Active_conquest.Read(iprot);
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
    TStruct struc = new TStruct("MsgConquestRewardResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Both checks are needed: a property assigned null has its flag set, but it is still left out
    // of the output.
    if (Lord != null && __isset.lord) {
      field.Name = "lord";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Lord.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Active_conquest != null && __isset.active_conquest) {
      field.Name = "active_conquest";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Active_conquest.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Nested values print through their own ToString, with "&lt;null&gt;" for absent ones.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgConquestRewardResponse(");
    __sb.Append("Lord: ");
    __sb.Append(Lord== null ? "<null>" : Lord.ToString());
    __sb.Append(",Active_conquest: ");
    __sb.Append(Active_conquest== null ? "<null>" : Active_conquest.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }

}
