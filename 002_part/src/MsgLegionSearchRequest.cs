/*
 * Holds one string, Keyword, as Thrift field 1, and moves it between LitJson data, a Thrift
 * protocol and a text form. Assigning Keyword through its setter marks __isset.keyword. Write
 * emits the field only when that flag is set and the value is non-null; otherwise it writes just
 * the stop marker and the struct end.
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
public class MsgLegionSearchRequest : TBase
{
  private string _keyword;

  public MsgLegionSearchRequest() {
  }

  public string Keyword
  {
    get
    {
      return _keyword;
    }
    set
    {
      __isset.keyword = true;
      this._keyword = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool keyword;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_keyword = null;
    if (use_schema) {
      key_keyword = "1";
    }else {
      key_keyword = "keyword";
    }
    // With use_schema the key is "1", else "keyword". A non-null entry is cast to string and
    // stored through the setter.
    if (_value[key_keyword] != null) {
      this.__isset.keyword = true;
      Keyword = (string)_value[key_keyword];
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
      // Every field other than a String-typed ID 1 is skipped, so data carrying extra fields still
      // parses.
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.String) {
            Keyword = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgLegionSearchRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Keyword != null && __isset.keyword) {
      field.Name = "keyword";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Keyword);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLegionSearchRequest(");
    __sb.Append("Keyword: ");
    __sb.Append(Keyword);
    __sb.Append(")");
    return __sb.ToString();
  }

}
