/*
 * Wraps one optional nested lord record and passes it through JSON or a Thrift stream, handing the
 * nested content to MsgLord's own Read and Write. A presence flag set by the setter, combined with
 * a non-null value, controls whether the field is written.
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
public class MsgLegionResetmovecoolResponse : TBase
{
  private MsgLord _lord;

  public MsgLegionResetmovecoolResponse() {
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

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool lord;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_lord = null;
    if (use_schema) {
      key_lord = "1";
    }else {
      key_lord = "lord";
    }
    if (_value[key_lord] != null) {
      this.__isset.lord = true;
      // A new MsgLord is built and filled from the nested JSON object under "1" or "lord",
      // replacing any earlier one.
      Lord = new MsgLord();
      Lord.Read(_value[key_lord], use_schema);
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
          // Field 1 must arrive as a Struct; any other type is skipped and Lord keeps its previous
          // value.
          if (field.Type == TType.Struct) {
            Lord = new MsgLord();
            Lord.Read(iprot);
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
    TStruct struc = new TStruct("MsgLegionResetmovecoolResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Assigning null through the setter still raises the flag, but the null check keeps the field
    // out of the output.
    if (Lord != null && __isset.lord) {
      field.Name = "lord";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Lord.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLegionResetmovecoolResponse(");
    __sb.Append("Lord: ");
    __sb.Append(Lord);
    __sb.Append(")");
    return __sb.ToString();
  }

}
