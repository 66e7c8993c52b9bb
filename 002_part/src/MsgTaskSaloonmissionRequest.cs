/*
 * Carries a boolean Is_quick and a string Task_id, converting between this object and either a
 * LitJson tree or a Thrift protocol stream. Property setters record each assignment in __isset.
 * Both Read methods assign through those setters. Write emits only the recorded fields, in field
 * ID order, followed by a stop marker. Fields missing from the input keep whatever the instance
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
public class MsgTaskSaloonmissionRequest : TBase
{
  private bool _is_quick;
  private string _task_id;

  public MsgTaskSaloonmissionRequest() {
  }

  public bool Is_quick
  {
    get
    {
      return _is_quick;
    }
    set
    {
      __isset.is_quick = true;
      this._is_quick = value;
    }
  }

  public string Task_id
  {
    get
    {
      return _task_id;
    }
    set
    {
      __isset.task_id = true;
      this._task_id = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool is_quick;
    public bool task_id;
  }

  /// <summary>
  /// With use_schema true the lookups are "1" and "2"; with false they are "is_quick" and
  /// "task_id". The bool cast expects the JSON entry to hold a boolean.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_is_quick = null;
    if (use_schema) {
      key_is_quick = "1";
    }else {
      key_is_quick = "is_quick";
    }
    if (_value[key_is_quick] != null) {
      this.__isset.is_quick = true;
      Is_quick = (bool)_value[key_is_quick];
    }
    string key_task_id = null;
    if (use_schema) {
      key_task_id = "2";
    }else {
      key_task_id = "task_id";
    }
    if (_value[key_task_id] != null) {
      this.__isset.task_id = true;
      Task_id = (string)_value[key_task_id];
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
        case 1:
          // A field with ID 1 but a non-boolean wire type is skipped, leaving Is_quick and its
          // flag untouched.
          if (field.Type == TType.Bool) {
            Is_quick = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Task_id = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgTaskSaloonmissionRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Unlike Task_id, the bool has no null check: once flagged it is written even when its value
    // is false.
    if (__isset.is_quick) {
      field.Name = "is_quick";
      field.Type = TType.Bool;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_quick);
      oprot.WriteFieldEnd();
    }
    if (Task_id != null && __isset.task_id) {
      field.Name = "task_id";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Task_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints both values regardless of their flags, so an unset Is_quick shows False and a null
  /// Task_id adds nothing after its label.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgTaskSaloonmissionRequest(");
    __sb.Append("Is_quick: ");
    __sb.Append(Is_quick);
    __sb.Append(",Task_id: ");
    __sb.Append(Task_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
