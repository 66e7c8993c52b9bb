/*
 * Holds two nested MsgDevan values (boss and devan_invader) and two strings (dungeon id and
 * status), converting them to and from JSON and a Thrift protocol. Setters mark __isset flags, and
 * Write emits a field only when its value is non-null and flagged. For the nested structs, both
 * Read methods create a new MsgDevan and delegate to its own Read. Write likewise delegates to
 * MsgDevan.Write inside the field frame. Input fields that are absent keep whatever the object
 * already held.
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
public class MsgDungeon : TBase
{
  private MsgDevan _boss;
  private MsgDevan _devan_invader;
  private string _dungeon_id;
  private string _status_dungeon;

  public MsgDungeon() {
  }

  public MsgDevan Boss
  {
    get
    {
      return _boss;
    }
    set
    {
      __isset.boss = true;
      this._boss = value;
    }
  }

  public MsgDevan Devan_invader
  {
    get
    {
      return _devan_invader;
    }
    set
    {
      __isset.devan_invader = true;
      this._devan_invader = value;
    }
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

  public string Status_dungeon
  {
    get
    {
      return _status_dungeon;
    }
    set
    {
      __isset.status_dungeon = true;
      this._status_dungeon = value;
    }
  }

  /// <summary>
  /// Assignment flags: each setter sets its own, and Write reads them to decide what to emit.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool boss;
    public bool devan_invader;
    public bool dungeon_id;
    public bool status_dungeon;
  }

  /// <summary>
  /// Keys are "1" to "4" when use_schema is true and the field names otherwise; for example, with
  /// use_schema true the boss value is looked up under "1" rather than "boss".
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_boss = null;
    if (use_schema) {
      key_boss = "1";
    }else {
      key_boss = "boss";
    }
    if (_value[key_boss] != null) {
      this.__isset.boss = true;
      // A new MsgDevan replaces any earlier Boss before reading, so no old nested values carry
      // over into the result.
      Boss = new MsgDevan();
      Boss.Read(_value[key_boss], use_schema);
    }
    string key_devan_invader = null;
    if (use_schema) {
      key_devan_invader = "2";
    }else {
      key_devan_invader = "devan_invader";
    }
    if (_value[key_devan_invader] != null) {
      this.__isset.devan_invader = true;
      Devan_invader = new MsgDevan();
      Devan_invader.Read(_value[key_devan_invader], use_schema);
    }
    string key_dungeon_id = null;
    if (use_schema) {
      key_dungeon_id = "3";
    }else {
      key_dungeon_id = "dungeon_id";
    }
    if (_value[key_dungeon_id] != null) {
      this.__isset.dungeon_id = true;
      Dungeon_id = (string)_value[key_dungeon_id];
    }
    string key_status_dungeon = null;
    if (use_schema) {
      key_status_dungeon = "4";
    }else {
      key_status_dungeon = "status_dungeon";
    }
    if (_value[key_status_dungeon] != null) {
      this.__isset.status_dungeon = true;
      Status_dungeon = (string)_value[key_status_dungeon];
    }
  }

  /// <summary>
  /// Loops until the Stop field. Ids 1 and 2 must arrive as structs and ids 3 and 4 as strings; a
  /// type mismatch or an unknown id is skipped rather than failing.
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
          if (field.Type == TType.Struct) {
            Boss = new MsgDevan();
            Boss.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Devan_invader = new MsgDevan();
            Devan_invader.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Dungeon_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.String) {
            Status_dungeon = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // ReadFieldEnd runs after every field, including skipped ones, to close the field frame
      // before the next ReadFieldBegin.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Fields go out in id order, 1 to 4. With only Dungeon_id set, the output is the struct frame,
  /// field 3 and the Stop marker.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgDungeon");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Boss != null && __isset.boss) {
      field.Name = "boss";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      // The nested struct writes its own begin, fields, Stop and end between this field's begin
      // and end calls.
      Boss.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Devan_invader != null && __isset.devan_invader) {
      field.Name = "devan_invader";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Devan_invader.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Dungeon_id != null && __isset.dungeon_id) {
      field.Name = "dungeon_id";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Dungeon_id);
      oprot.WriteFieldEnd();
    }
    if (Status_dungeon != null && __isset.status_dungeon) {
      field.Name = "status_dungeon";
      field.Type = TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Status_dungeon);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Boss and Devan_invader appear through MsgDevan's ToString, and null values append nothing.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgDungeon(");
    __sb.Append("Boss: ");
    __sb.Append(Boss);
    __sb.Append(",Devan_invader: ");
    __sb.Append(Devan_invader);
    __sb.Append(",Dungeon_id: ");
    __sb.Append(Dungeon_id);
    __sb.Append(",Status_dungeon: ");
    __sb.Append(Status_dungeon);
    __sb.Append(")");
    return __sb.ToString();
  }

}
