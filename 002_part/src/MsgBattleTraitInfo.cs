/*
 * Holds an id string and two 32-bit integers, and moves them between objects and either JSON or a
 * Thrift protocol. Each property setter also raises the matching flag in __isset, and Write emits
 * only flagged fields, so the flags rather than the values decide what goes on the wire. The JSON
 * reader looks up each key either by its field number or by its name, depending on use_schema. The
 * binary reader walks field headers until it reaches a stop marker.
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
public class MsgBattleTraitInfo : TBase
{
  private string _id;
  private int _mana;
  private int _mana_max;

  public MsgBattleTraitInfo() {
  }

  public string Id
  {
    get
    {
      return _id;
    }
    set
    {
      __isset.id = true;
      this._id = value;
    }
  }

  public int Mana
  {
    get
    {
      return _mana;
    }
    set
    {
      __isset.mana = true;
      this._mana = value;
    }
  }

  public int Mana_max
  {
    get
    {
      return _mana_max;
    }
    set
    {
      __isset.mana_max = true;
      this._mana_max = value;
    }
  }

  /// <summary>
  /// Isset is a value type, so a new instance starts with every flag false. The code here only ever
  /// raises these flags and never clears them.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool id;
    public bool mana;
    public bool mana_max;
  }

  /// <summary>
  /// With use_schema true the keys are the field numbers as strings ("1" to "3"), matching the IDs
  /// used by the binary Read and Write; otherwise they are the field names. A null entry leaves its
  /// property and flag untouched.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_id = null;
    if (use_schema) {
      key_id = "1";
    }else {
      key_id = "id";
    }
    if (_value[key_id] != null) {
      this.__isset.id = true;
      Id = (string)_value[key_id];
    }
    string key_mana = null;
    if (use_schema) {
      key_mana = "2";
    }else {
      key_mana = "mana";
    }
    if (_value[key_mana] != null) {
      this.__isset.mana = true;
      Mana = (int)_value[key_mana];
    }
    string key_mana_max = null;
    if (use_schema) {
      key_mana_max = "3";
    }else {
      key_mana_max = "mana_max";
    }
    if (_value[key_mana_max] != null) {
      this.__isset.mana_max = true;
      Mana_max = (int)_value[key_mana_max];
    }
  }

  /// <summary>
  /// Reads field headers until a Stop field. An ID from 1 to 3 with the expected wire type sets its
  /// property; any other ID or a mismatched type is consumed by TProtocolUtil.Skip, so the stream
  /// stays aligned. Fields that are not present keep their current values, so reading into a reused
  /// instance mixes old and new data.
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
            Id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Mana = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Mana_max = iprot.ReadI32();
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
    TStruct struc = new TStruct("MsgBattleTraitInfo");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Id must also be non-null: setting Id to null still raises its flag, but nothing is written
    // for it.
    if (Id != null && __isset.id) {
      field.Name = "id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Id);
      oprot.WriteFieldEnd();
    }
    // Integers are written whenever their flag is set, so an explicitly set 0 is sent while a 0
    // that was never set is not.
    if (__isset.mana) {
      field.Name = "mana";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Mana);
      oprot.WriteFieldEnd();
    }
    if (__isset.mana_max) {
      field.Name = "mana_max";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Mana_max);
      oprot.WriteFieldEnd();
    }
    // This marker is what ends the loop in the binary Read.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints the current values whether or not their flags are set. A null Id leaves nothing after
  /// its label.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgBattleTraitInfo(");
    __sb.Append("Id: ");
    __sb.Append(Id);
    __sb.Append(",Mana: ");
    __sb.Append(Mana);
    __sb.Append(",Mana_max: ");
    __sb.Append(Mana_max);
    __sb.Append(")");
    return __sb.ToString();
  }

}
