using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

/// <summary>
/// Request carrying one master id. The JSON and binary readers both fill it, and Write sends it
/// only when it has been set and is not null.
/// </summary>
[Serializable]
public class MsgHeroMasterrewardRequest : TBase
{
  private string _master_id;

  public MsgHeroMasterrewardRequest() {
  }

  public string Master_id
  {
    get
    {
      return _master_id;
    }
    set
    {
      // The flag is raised even when the value is null. Write still leaves out a null string, so
      // null and unset look the same once written.
      __isset.master_id = true;
      this._master_id = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool master_id;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_master_id = null;
    // Schema mode looks the field up by its ID. "1" here must stay equal to the Thrift field ID
    // used in Read and Write.
    if (use_schema) {
      key_master_id = "1";
    }else {
      key_master_id = "master_id";
    }
    if (_value[key_master_id] != null) {
      this.__isset.master_id = true;
      Master_id = (string)_value[key_master_id];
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
            Master_id = iprot.ReadString();
          } else { 
            // A field 1 of any type other than string is skipped, not converted, and Master_id
            // keeps its earlier value.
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
    TStruct struc = new TStruct("MsgHeroMasterrewardRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Master_id != null && __isset.master_id) {
      field.Name = "master_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Master_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroMasterrewardRequest(");
    __sb.Append("Master_id: ");
    __sb.Append(Master_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
