/*
 * Holds the single string field of the MsgTowerBattledoneRequest message and converts it between
 * LitJson data, a Thrift protocol stream and a debug string. The setter raises the tower_id flag
 * in __isset, and Write checks that flag. Both Read methods leave Tower_id unchanged when the
 * input lacks it, so a reused instance keeps its old value.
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
public class MsgTowerBattledoneRequest : TBase
{
  private string _tower_id;

  public MsgTowerBattledoneRequest() {
  }

  public string Tower_id
  {
    get
    {
      return _tower_id;
    }
    set
    {
      __isset.tower_id = true;
      this._tower_id = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool tower_id;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_tower_id = null;
    if (use_schema) {
      // With use_schema the key is the Thrift field ID as text, matching the ID that Write uses;
      // otherwise it is the field name.
      key_tower_id = "1";
    }else {
      key_tower_id = "tower_id";
    }
    if (_value[key_tower_id] != null) {
      this.__isset.tower_id = true;
      Tower_id = (string)_value[key_tower_id];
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
      // Fields are read until Stop. ID 1 with a non-string type, or any other ID, is skipped so
      // the stream stays aligned; for example, ID 1 sent as I32 leaves Tower_id as it was.
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.String) {
            Tower_id = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgTowerBattledoneRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // An unset or null Tower_id is omitted, so the struct then holds only the Stop marker.
    if (Tower_id != null && __isset.tower_id) {
      field.Name = "tower_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Tower_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgTowerBattledoneRequest(");
    __sb.Append("Tower_id: ");
    __sb.Append(Tower_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
