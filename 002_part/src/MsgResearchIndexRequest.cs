/*
 * Carries a single research type string, readable from a LitJson tree or a Thrift stream and
 * writable to Thrift. Its one field has ID 1, which is also its JSON key under use_schema; the
 * setter raises __isset.type_research, and Write sends the field only when flagged and non-null.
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
public class MsgResearchIndexRequest : TBase
{
  private string _type_research;

  public MsgResearchIndexRequest() {
  }

  public string Type_research
  {
    get
    {
      return _type_research;
    }
    set
    {
      __isset.type_research = true;
      this._type_research = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool type_research;
  }

  /// <summary>
  /// Looks up "1" when use_schema is true and "type_research" otherwise; if the lookup is null the
  /// field and its flag stay unchanged.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_type_research = null;
    if (use_schema) {
      key_type_research = "1";
    }else {
      key_type_research = "type_research";
    }
    if (_value[key_type_research] != null) {
      this.__isset.type_research = true;
      Type_research = (string)_value[key_type_research];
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
            Type_research = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgResearchIndexRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // With nothing assigned, Write produces only the struct frame and a Stop marker.
    if (Type_research != null && __isset.type_research) {
      field.Name = "type_research";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_research);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgResearchIndexRequest(");
    __sb.Append("Type_research: ");
    __sb.Append(Type_research);
    __sb.Append(")");
    return __sb.ToString();
  }

}
