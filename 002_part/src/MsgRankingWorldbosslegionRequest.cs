/*
 * Carries one ranking-type string and converts it to and from JSON or a Thrift protocol, using
 * field ID 1 and the name type_ranking. The setter raises __isset.type_ranking, and Write emits
 * the field only when that flag is set and the string is non-null.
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
public class MsgRankingWorldbosslegionRequest : TBase
{
  private string _type_ranking;

  public MsgRankingWorldbosslegionRequest() {
  }

  public string Type_ranking
  {
    get
    {
      return _type_ranking;
    }
    set
    {
      __isset.type_ranking = true;
      this._type_ranking = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool type_ranking;
  }

  /// <summary>
  /// Uses key "1" with use_schema, otherwise "type_ranking". If the value is absent, the current
  /// value and flag stay as they were.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_type_ranking = null;
    if (use_schema) {
      key_type_ranking = "1";
    }else {
      key_type_ranking = "type_ranking";
    }
    if (_value[key_type_ranking] != null) {
      this.__isset.type_ranking = true;
      Type_ranking = (string)_value[key_type_ranking];
    }
  }

  /// <summary>
  /// Reads until Stop. A non-string ID 1, or any other ID, is skipped, and if ID 1 repeats the last
  /// value wins.
  /// </summary>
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
            Type_ranking = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgRankingWorldbosslegionRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Assigning null raises the flag, but this check still leaves the field out, so the message
    // then has no fields at all.
    if (Type_ranking != null && __isset.type_ranking) {
      field.Name = "type_ranking";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_ranking);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgRankingWorldbosslegionRequest(");
    __sb.Append("Type_ranking: ");
    __sb.Append(Type_ranking);
    __sb.Append(")");
    return __sb.ToString();
  }

}
