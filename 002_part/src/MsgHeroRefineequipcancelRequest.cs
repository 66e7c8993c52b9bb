/*
 * Wraps a single optional string, Equip_id, for transfer through a Thrift protocol or for decoding
 * from a LitJson object. Assigning the property marks it present in __isset. Write sends it as
 * string field 1 only if it is flagged and not null. Read(TProtocol) accepts it only when field 1
 * arrives with string type and skips anything else.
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
public class MsgHeroRefineequipcancelRequest : TBase
{
  private string _equip_id;

  public MsgHeroRefineequipcancelRequest() {
  }

  public string Equip_id
  {
    get
    {
      return _equip_id;
    }
    set
    {
      // The flag turns true on any assignment, even of null, and nothing here resets it.
      __isset.equip_id = true;
      this._equip_id = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool equip_id;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_equip_id = null;
    // JSON lookups use "1" in schema mode and "equip_id" otherwise, so the caller must pick the
    // mode that matches how the document was written.
    if (use_schema) {
      key_equip_id = "1";
    }else {
      key_equip_id = "equip_id";
    }
    if (_value[key_equip_id] != null) {
      this.__isset.equip_id = true;
      Equip_id = (string)_value[key_equip_id];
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
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.String) {
            Equip_id = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgHeroRefineequipcancelRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Equip_id != null && __isset.equip_id) {
      field.Name = "equip_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Equip_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroRefineequipcancelRequest(");
    __sb.Append("Equip_id: ");
    __sb.Append(Equip_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
