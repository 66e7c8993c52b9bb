/*
 * Carries two string identifiers, a legion ID and a fort ID, and converts them to and from LitJson
 * trees and Thrift protocol streams. Setters record presence in __isset, and both readers assign
 * through those setters. Write sends only strings that are both flagged and non-null.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

[Serializable]
public class MsgConquestScoutRequest : TBase
{
  private string _legion_id;
  private string _fort_id;

  public string Legion_id
  {
    get
    {
      return _legion_id;
    }
    set
    {
      __isset.legion_id = true;
      this._legion_id = value;
    }
  }

  public string Fort_id
  {
    get
    {
      return _fort_id;
    }
    set
    {
      __isset.fort_id = true;
      this._fort_id = value;
    }
  }


  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool legion_id;
    public bool fort_id;
  }

  public MsgConquestScoutRequest() {
  }

  /// <summary>
  /// With use_schema the keys are "1" and "2", otherwise "legion_id" and "fort_id". Each entry that
  /// is present is cast straight to string.
  /// </summary>
  public void Read (JsonData _value, bool use_schema) {
    string legion_id_v_a_l_u_e;
    if (use_schema) {legion_id_v_a_l_u_e = "1";}else {legion_id_v_a_l_u_e = "legion_id";}
    if (_value[legion_id_v_a_l_u_e] != null) {
        __isset.legion_id = true;
      Legion_id = (string)_value[legion_id_v_a_l_u_e];
    }
    string fort_id_v_a_l_u_e;
    if (use_schema) {fort_id_v_a_l_u_e = "2";}else {fort_id_v_a_l_u_e = "fort_id";}
    if (_value[fort_id_v_a_l_u_e] != null) {
        __isset.fort_id = true;
      Fort_id = (string)_value[fort_id_v_a_l_u_e];
    }
  }

  /// <summary>
  /// Both fields are expected as TType.String. A field with another type, or with any ID other than
  /// 1 or 2, is skipped, and the loop continues until Stop.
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
          if (field.Type == TType.String) {
            Legion_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Fort_id = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgConquestScoutRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // An empty string is non-null and is written; only a null or unflagged value is left out.
    if (Legion_id != null && __isset.legion_id) {
      field.Name = "legion_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Legion_id);
      oprot.WriteFieldEnd();
    }
    if (Fort_id != null && __isset.fort_id) {
      field.Name = "fort_id";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Fort_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Append(string) adds nothing for null, so an unset ID leaves nothing after its label.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgConquestScoutRequest(");
    __sb.Append("Legion_id: ");
    __sb.Append(Legion_id);
    __sb.Append(",Fort_id: ");
    __sb.Append(Fort_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
