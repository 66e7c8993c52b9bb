/*
 * Transfers a task id and a quick flag between a LitJson tree, read by key, and a Thrift protocol
 * stream, read and written one field at a time. Assigning through a property flags the field in
 * __isset, and Write outputs only flagged fields, so an unassigned field is absent from the output
 * rather than sent with its default.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

using LitJson;

[Serializable]
public class MsgTaskPioneerRequest : TBase
{
  private string _task_id;
  private bool _is_quick;

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool task_id;
    public bool is_quick;
  }

  public MsgTaskPioneerRequest() {
  }

  public string Task_id {
    get {
      return _task_id;
    }
    set {
      __isset.task_id = true;
      this._task_id = value;
    }
  }

  public bool Is_quick {
    get {
      return _is_quick;
    }
    set {
      __isset.is_quick = true;
      this._is_quick = value;
    }
  }

  /// <summary>
  /// use_schema chooses numeric keys, {"1": "t7", "2": true}, or named keys, {"task_id": "t7",
  /// "is_quick": true}; when a key holds null the field and its flag stay as they were.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string name = null;
    if (use_schema)
    {
      name = "1";
    }
    else
    {
      name = "task_id";
    }
    if (_value[name] != null)
    {
      __isset.task_id = true;
      _task_id = (string)_value[name];
    }
    if (use_schema)
    {
      name = "2";
    }
    else
    {
      name = "is_quick";
    }
    if (_value[name] != null)
    {
      __isset.is_quick = true;
      _is_quick = (bool)_value[name];
    }
  }

  /// <summary>
  /// Continues until the Stop marker; fields with an unknown ID or a wrong type are skipped by
  /// TProtocolUtil.Skip so the stream stays aligned, and a repeated ID overwrites the earlier
  /// value.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.String) {
            this.Task_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Bool) {
            this.Is_quick = iprot.ReadBool();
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
    TStruct struc = new TStruct("MsgTaskPioneerRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Requires the flag and a non-null value, so a Task_id set to null is flagged but not written.
    if (Task_id != null && __isset.task_id)
    {
      field.Name = "task_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Task_id);
      oprot.WriteFieldEnd();
    }
    // The bool is written whenever its flag is set, even as false.
    if (__isset.is_quick)
    {
      field.Name = "is_quick";
      field.Type = TType.Bool;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_quick);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgTaskPioneerRequest(");
    __sb.Append("Task_id: ");
    __sb.Append(Task_id);
    __sb.Append(",Is_quick: ");
    __sb.Append(Is_quick);
    __sb.Append(")");
    return __sb.ToString();
  }
}
