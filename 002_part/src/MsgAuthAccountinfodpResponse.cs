/*
 * Carries one Name string between memory, a LitJson tree and a Thrift protocol stream, using field
 * id 1 on the wire.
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
public class MsgAuthAccountinfodpResponse : TBase
{
  private string _name;

  public MsgAuthAccountinfodpResponse() {
  }

  public string Name
  {
    get
    {
      return _name;
    }
    set
    {
      // Setting Name, including to null, marks it present in __isset.
      __isset.name = true;
      this._name = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool name;
  }

  /// <summary>
  /// use_schema chooses key "1"; otherwise "name" is looked up. A null entry leaves Name unchanged.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_name = null;
    if (use_schema) {
      key_name = "1";
    }else {
      key_name = "name";
    }
    if (_value[key_name] != null) {
      this.__isset.name = true;
      Name = (string)_value[key_name];
    }
  }

  /// <summary>
  /// Loops over field headers until Stop, accepting field 1 only as a string and skipping
  /// everything else.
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
            Name = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgAuthAccountinfodpResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // A null Name is left out even when flagged, so readers see no field 1 and keep their existing
    // value.
    if (Name != null && __isset.name) {
      field.Name = "name";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Name);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgAuthAccountinfodpResponse(");
    __sb.Append("Name: ");
    __sb.Append(Name);
    __sb.Append(")");
    return __sb.ToString();
  }

}
