/*
 * Wraps one nested MsgVfcDefenceInfo and converts it to and from LitJson data and Thrift
 * protocols. Both Read methods build a new MsgVfcDefenceInfo and hand the rest of the parsing to
 * that type's own Read. On the JSON path they pass use_schema through, so nested keys follow the
 * same naming choice. Write emits field 1 as a struct only when the flag is set and the object is
 * non-null, and leaves the body to the nested Write.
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
public class MsgVfcRevengedefenceinfoResponse : TBase
{
  private MsgVfcDefenceInfo _defence_info;

  public MsgVfcRevengedefenceinfoResponse() {
  }

  public MsgVfcDefenceInfo Defence_info
  {
    get
    {
      return _defence_info;
    }
    set
    {
      __isset.defence_info = true;
      this._defence_info = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool defence_info;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_defence_info = null;
    if (use_schema) {
      key_defence_info = "1";
    }else {
      key_defence_info = "defence_info";
    }
    if (_value[key_defence_info] != null) {
      this.__isset.defence_info = true;
      Defence_info = new MsgVfcDefenceInfo();
      Defence_info.Read(_value[key_defence_info], use_schema);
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
          // A field 1 carrying any other type is skipped whole by TProtocolUtil.Skip, leaving
          // Defence_info as it was, so a type mismatch does not throw here.
          if (field.Type == TType.Struct) {
            Defence_info = new MsgVfcDefenceInfo();
            Defence_info.Read(iprot);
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
    TStruct struc = new TStruct("MsgVfcRevengedefenceinfoResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Defence_info != null && __isset.defence_info) {
      field.Name = "defence_info";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Defence_info.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgVfcRevengedefenceinfoResponse(");
    __sb.Append("Defence_info: ");
    // The nested object is appended through its own ToString; a null value appends nothing.
    __sb.Append(Defence_info);
    __sb.Append(")");
    return __sb.ToString();
  }

}
