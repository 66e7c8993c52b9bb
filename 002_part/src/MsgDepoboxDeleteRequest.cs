/*
 * Request message carrying a single deposit id string, with JSON and Thrift read and write methods
 * that track whether the id was set. The setter raises __isset.depo_id. Write sends field 1 only
 * when that flag is set and the id is non-null.
 */
using System;
using System.Text;
using Thrift;
using LitJson;
using Thrift.Collections;
using Thrift.Protocol;

[Serializable]
public partial class MsgDepoboxDeleteRequest : TBase
{
  private string _depo_id;

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool depo_id;
  }

  public MsgDepoboxDeleteRequest() {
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

    // With use_schema the key is "1", the Thrift field ID, and otherwise "depo_id". A null lookup
    // leaves both the id and its flag untouched.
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
      // Only ID 1 carried as a string is taken. Any other field is skipped, so extra fields added
      // by a peer do not break decoding.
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
    TStruct struc = new TStruct("MsgDepoboxDeleteRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Depo_id != null && __isset.depo_id) {
      field.Name = "depo_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Depo_id);
      oprot.WriteFieldEnd();
    }
    // The Stop marker closes the struct even when no field was written, so an unset id still
    // yields a valid empty message.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgDepoboxDeleteRequest(");
    __sb.Append("Depo_id: ");
    __sb.Append(Depo_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
