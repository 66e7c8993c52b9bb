/*
 * Carries one optional string, Lord_name, and converts it between Thrift protocol streams and
 * LitJson trees. The property setter and both readers mark __isset.lord_name, and Write emits
 * field 1 only when that flag is set and the name is non-null. The JSON reader uses key "1" under
 * use_schema and "lord_name" otherwise.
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
public class MsgAuthRecommenderRequest : TBase
{
  private string _lord_name;

  public MsgAuthRecommenderRequest() {
  }

  public string Lord_name
  {
    get
    {
      return _lord_name;
    }
    set
    {
      __isset.lord_name = true;
      this._lord_name = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool lord_name;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_lord_name = null;
    if (use_schema) {
      key_lord_name = "1";
    }else {
      key_lord_name = "lord_name";
    }
    // Only a non-null entry is read; otherwise the name and its flag keep their previous state.
    if (_value[key_lord_name] != null) {
      this.__isset.lord_name = true;
      Lord_name = (string)_value[key_lord_name];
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
          // Field 1 must arrive with string type; any other type is skipped, and so is every
          // unknown field ID.
          if (field.Type == TType.String) {
            Lord_name = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgAuthRecommenderRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Lord_name != null && __isset.lord_name) {
      field.Name = "lord_name";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Lord_name);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// A null name appends nothing, giving "MsgAuthRecommenderRequest(Lord_name: )".
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgAuthRecommenderRequest(");
    __sb.Append("Lord_name: ");
    __sb.Append(Lord_name);
    __sb.Append(")");
    return __sb.ToString();
  }

}
