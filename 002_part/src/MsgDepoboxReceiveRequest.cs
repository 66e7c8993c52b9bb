/*
 * Request message carrying one deposit id string, readable from JSON or a Thrift stream and
 * writable to a Thrift stream. The setter flags the id as present. Write sends field 1 only when
 * the id is both flagged and non-null.
 */
using System;
using System.Text;
using Thrift;
using LitJson;
using Thrift.Collections;
using Thrift.Protocol;

[Serializable]
public partial class MsgDepoboxReceiveRequest : TBase
{
  private string _depo_id;

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool depo_id;
  }

  public MsgDepoboxReceiveRequest() {
  }

  public string Depo_id {
    get {
      return _depo_id;
    }
    set {
      __isset.depo_id = true;
      this._depo_id = value;
    }
  }

  public void Read (JsonData _jsonData, bool use_schema) {
    string _key = null;

    // Numeric key "1" mirrors the Thrift field ID when use_schema is true. If the lookup yields
    // null, the id keeps its previous value and flag.
    _key = use_schema ? "1" : "depo_id";
    if (_jsonData[_key] != null) {
      __isset.depo_id = true;
      Depo_id = (string) _jsonData[_key];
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
      // Only a string under ID 1 is read. Other IDs and mismatched types are skipped so the loop
      // can continue to the Stop marker.
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.String) {
            Depo_id = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgDepoboxReceiveRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Assigning null still sets the flag, but the id is then omitted, so the receiver sees the
    // field as absent.
    if (Depo_id != null && __isset.depo_id) {
      field.Name = "depo_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Depo_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgDepoboxReceiveRequest(");
    __sb.Append("Depo_id: ");
    __sb.Append(Depo_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
