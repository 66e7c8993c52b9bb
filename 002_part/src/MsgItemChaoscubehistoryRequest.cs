/*
 * Carries a single string cube id, field ID 1. It can be read from LitJson data, keyed by "1" or
 * by "cube_id" depending on use_schema, or from a Thrift stream. Write sends the id only after it
 * has been assigned a non-null value.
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
public class MsgItemChaoscubehistoryRequest : TBase
{
  private string _cube_id;

  public MsgItemChaoscubehistoryRequest() {
  }

  public string Cube_id
  {
    get
    {
      return _cube_id;
    }
    set
    {
      __isset.cube_id = true;
      this._cube_id = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool cube_id;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_cube_id = null;
    if (use_schema) {
      key_cube_id = "1";
    }else {
      key_cube_id = "cube_id";
    }
    // The flag is raised only when the value at the key is not null. Otherwise the previous
    // Cube_id and its flag are left untouched.
    if (_value[key_cube_id] != null) {
      this.__isset.cube_id = true;
      Cube_id = (string)_value[key_cube_id];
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
        // Field 1 is accepted only with the String wire type. Any other type, and any other field
        // ID, is skipped so the remaining fields can still be parsed.
        case 1:
          if (field.Type == TType.String) {
            Cube_id = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgItemChaoscubehistoryRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Setting Cube_id to null still raises the flag, but the null test keeps the field out of the
    // output entirely.
    if (Cube_id != null && __isset.cube_id) {
      field.Name = "cube_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Cube_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgItemChaoscubehistoryRequest(");
    __sb.Append("Cube_id: ");
    __sb.Append(Cube_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
