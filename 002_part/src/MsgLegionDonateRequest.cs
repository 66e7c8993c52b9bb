/*
 * Holds an integer amount and a string seal id, and converts them to and from JSON and a Thrift
 * stream. Setters raise presence flags, and Write sends only flagged fields; seal_id must also be
 * non-null to be sent. The JSON keys are "1" and "2" with use_schema, and the field names
 * otherwise.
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
public class MsgLegionDonateRequest : TBase
{
  private int _amount;
  private string _seal_id;

  public MsgLegionDonateRequest() {
  }

  public int Amount
  {
    get
    {
      return _amount;
    }
    set
    {
      __isset.amount = true;
      this._amount = value;
    }
  }

  public string Seal_id
  {
    get
    {
      return _seal_id;
    }
    set
    {
      __isset.seal_id = true;
      this._seal_id = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool amount;
    public bool seal_id;
  }

  /// <summary>
  /// For example, with use_schema false, {"amount": 5} sets Amount to 5 and raises its flag, and
  /// leaves Seal_id and its flag untouched.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_amount = null;
    if (use_schema) {
      key_amount = "1";
    }else {
      key_amount = "amount";
    }
    if (_value[key_amount] != null) {
      this.__isset.amount = true;
      Amount = (int)_value[key_amount];
    }
    string key_seal_id = null;
    if (use_schema) {
      key_seal_id = "2";
    }else {
      key_seal_id = "seal_id";
    }
    if (_value[key_seal_id] != null) {
      this.__isset.seal_id = true;
      Seal_id = (string)_value[key_seal_id];
    }
  }

  /// <summary>
  /// Ids 1 and 2 are read only when their types are I32 and String. Mismatched types and unknown
  /// ids are skipped until the Stop marker.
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
          if (field.Type == TType.I32) {
            Amount = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Seal_id = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgLegionDonateRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Amount is written whenever it is flagged, including 0 or a negative value, since no range
    // check is made here.
    if (__isset.amount) {
      field.Name = "amount";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Amount);
      oprot.WriteFieldEnd();
    }
    if (Seal_id != null && __isset.seal_id) {
      field.Name = "seal_id";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Seal_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLegionDonateRequest(");
    __sb.Append("Amount: ");
    __sb.Append(Amount);
    __sb.Append(",Seal_id: ");
    __sb.Append(Seal_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
