/*
 * Holds a pair of strings, Name and Body, sent as Thrift fields 1 and 2 and also readable from the
 * JSON keys "name" and "body". Setting either property marks it in __isset, and Write emits only
 * fields that are both marked and non-null. MsgGameInfo reads and writes its client list through
 * these same methods, one instance per element.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

namespace QUARIZA
{
  [Serializable]
  public class MsgClientInfo : TBase
  {
    private string _name;
    private string _body;

    public MsgClientInfo() {
    }

    public string Name
    {
      get
      {
        return _name;
      }
      set
      {
        __isset.name = true;
        this._name = value;
      }
    }

    public string Body
    {
      get
      {
        return _body;
      }
      set
      {
        __isset.body = true;
        this._body = value;
      }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool name;
      public bool body;
    }

    public void Read (JsonData _value)
    {
      // Keys are checked one at a time, so a JSON object carrying only "body" leaves Name null and
      // its flag false on a new instance.
      if (_value["name"] != null) {
        this.__isset.name = true;
        Name = (string)_value["name"];
      }
      if (_value["body"] != null) {
        this.__isset.body = true;
        Body = (string)_value["body"];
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
        // IDs other than 1 and 2 fall to default and are skipped by type, so fields this class
        // does not define are read past and dropped.
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.String) {
              Name = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              Body = iprot.ReadString();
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
      TStruct struc = new TStruct("MsgClientInfo");
      oprot.WriteStructBegin(struc);
      // One TField is reused for both fields, and its Name, Type and ID are all reassigned before
      // each WriteFieldBegin.
      TField field = new TField();
      if (Name != null && __isset.name) {
        field.Name = "name";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      if (Body != null && __isset.body) {
        field.Name = "body";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Body);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("MsgClientInfo(");
      __sb.Append("Name: ");
      // Null strings append nothing, so Name "a" with Body null gives "MsgClientInfo(Name: a,Body:
      // )".
      __sb.Append(Name);
      __sb.Append(",Body: ");
      __sb.Append(Body);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
