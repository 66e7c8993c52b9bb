/*
 * Carries the request to close a chapter: an episode id, a chapter id and a completion flag, each
 * optional and tracked in __isset. Read(JsonData) and Read(TProtocol) fill it from JSON or a
 * Thrift stream. Write serializes it with field IDs 1 to 3, the same numbers the JSON schema keys
 * use.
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
public class MsgTriggerClosechapterRequest : TBase
{
  private string _episode_id;
  private string _chapter_id;
  private bool _is_completed;

  public MsgTriggerClosechapterRequest() {
  }

  /// <summary>
  /// Setting the property, even to null, marks episode_id present; Write still drops a null string.
  /// </summary>
  public string Episode_id
  {
    get
    {
      return _episode_id;
    }
    set
    {
      __isset.episode_id = true;
      this._episode_id = value;
    }
  }

  public string Chapter_id
  {
    get
    {
      return _chapter_id;
    }
    set
    {
      __isset.chapter_id = true;
      this._chapter_id = value;
    }
  }

  public bool Is_completed
  {
    get
    {
      return _is_completed;
    }
    set
    {
      __isset.is_completed = true;
      this._is_completed = value;
    }
  }

  /// <summary>
  /// All three flags start false, so a freshly constructed request writes no fields, only the Stop
  /// marker.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool episode_id;
    public bool chapter_id;
    public bool is_completed;
  }

  /// <summary>
  /// Keys are "1", "2" and "3" when use_schema is true and the field names otherwise; a key whose
  /// entry is null leaves that field and its flag as they were.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_episode_id = null;
    if (use_schema) {
      key_episode_id = "1";
    }else {
      key_episode_id = "episode_id";
    }
    if (_value[key_episode_id] != null) {
      this.__isset.episode_id = true;
      Episode_id = (string)_value[key_episode_id];
    }
    string key_chapter_id = null;
    if (use_schema) {
      key_chapter_id = "2";
    }else {
      key_chapter_id = "chapter_id";
    }
    if (_value[key_chapter_id] != null) {
      this.__isset.chapter_id = true;
      Chapter_id = (string)_value[key_chapter_id];
    }
    string key_is_completed = null;
    if (use_schema) {
      key_is_completed = "3";
    }else {
      key_is_completed = "is_completed";
    }
    if (_value[key_is_completed] != null) {
      this.__isset.is_completed = true;
      // Is_completed is marked present whenever the entry exists, so a JSON false still reaches
      // Write as field 3.
      Is_completed = (bool)_value[key_is_completed];
    }
  }

  /// <summary>
  /// Unknown IDs, and known IDs with the wrong wire type, are skipped rather than rejected, and the
  /// fields they name keep their previous values.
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
            Episode_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Chapter_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Bool) {
            Is_completed = iprot.ReadBool();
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
    TStruct struc = new TStruct("MsgTriggerClosechapterRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Episode_id != null && __isset.episode_id) {
      field.Name = "episode_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Episode_id);
      oprot.WriteFieldEnd();
    }
    if (Chapter_id != null && __isset.chapter_id) {
      field.Name = "chapter_id";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Chapter_id);
      oprot.WriteFieldEnd();
    }
    // Unlike the two strings, the bool has no null to test, so the flag alone decides; an
    // unassigned Is_completed is omitted rather than sent as false.
    if (__isset.is_completed) {
      field.Name = "is_completed";
      field.Type = TType.Bool;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_completed);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints Is_completed as False when it was never set, so this text cannot tell unset from false.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgTriggerClosechapterRequest(");
    __sb.Append("Episode_id: ");
    __sb.Append(Episode_id);
    __sb.Append(",Chapter_id: ");
    __sb.Append(Chapter_id);
    __sb.Append(",Is_completed: ");
    __sb.Append(Is_completed);
    __sb.Append(")");
    return __sb.ToString();
  }

}
