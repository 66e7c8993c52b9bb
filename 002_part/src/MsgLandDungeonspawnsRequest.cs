/*
 * Models a request holding one dungeon id string. It is read from LitJson data under "1" or
 * "dungeon_id" and from Thrift field ID 1, and written back only when set and non-null.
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
public class MsgLandDungeonspawnsRequest : TBase
{
  private string _dungeon_id;

  public MsgLandDungeonspawnsRequest() {
  }

  public string Dungeon_id
  {
    get
    {
      return _dungeon_id;
    }
    set
    {
      __isset.dungeon_id = true;
      this._dungeon_id = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool dungeon_id;
  }

  /// <summary>
  /// With use_schema true the key is "1", otherwise "dungeon_id"; a null entry leaves Dungeon_id
  /// and its flag unchanged.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_dungeon_id = null;
    if (use_schema) {
      key_dungeon_id = "1";
    }else {
      key_dungeon_id = "dungeon_id";
    }
    if (_value[key_dungeon_id] != null) {
      this.__isset.dungeon_id = true;
      Dungeon_id = (string)_value[key_dungeon_id];
    }
  }

  /// <summary>
  /// A field with ID 1 but a non-string type is skipped rather than read, as is any other ID.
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
            Dungeon_id = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgLandDungeonspawnsRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // The field appears in the output only when the value is non-null and the flag is set.
    if (Dungeon_id != null && __isset.dungeon_id) {
      field.Name = "dungeon_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Dungeon_id);
      oprot.WriteFieldEnd();
    }
    // The Stop marker ends the Read loop on the receiving side, which otherwise keeps reading
    // field headers.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLandDungeonspawnsRequest(");
    __sb.Append("Dungeon_id: ");
    __sb.Append(Dungeon_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
