/*
 * Carries a single prisoner id string between LitJson data, Thrift protocols and text. Assigning
 * Prisoner_id flags it as present. Write sends field 1 only when it is flagged and non-null. The
 * Thrift reader accepts field 1 only as a string and skips everything else.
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
public class MsgPrisonExtensionRequest : TBase
{
  private string _prisoner_id;

  public MsgPrisonExtensionRequest() {
  }

  public string Prisoner_id
  {
    get
    {
      return _prisoner_id;
    }
    set
    {
      __isset.prisoner_id = true;
      this._prisoner_id = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool prisoner_id;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_prisoner_id = null;
    // In schema mode the lookup key is "1", the same as the Thrift field id. Otherwise it is the
    // field name.
    if (use_schema) {
      key_prisoner_id = "1";
    }else {
      key_prisoner_id = "prisoner_id";
    }
    if (_value[key_prisoner_id] != null) {
      this.__isset.prisoner_id = true;
      Prisoner_id = (string)_value[key_prisoner_id];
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
      // Field 1 with the wrong type, and any unknown id, is consumed through TProtocolUtil.Skip,
      // so the fields that follow are still read correctly.
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.String) {
            Prisoner_id = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgPrisonExtensionRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Both conditions matter. A flagged null is left out, and a value that was never assigned is
    // left out as well.
    if (Prisoner_id != null && __isset.prisoner_id) {
      field.Name = "prisoner_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Prisoner_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgPrisonExtensionRequest(");
    __sb.Append("Prisoner_id: ");
    __sb.Append(Prisoner_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
