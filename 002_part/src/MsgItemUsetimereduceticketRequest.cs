/*
 * Carries two optional strings, a type and a task id, and converts them to and from a LitJson tree
 * or a Thrift protocol stream. Each property setter raises its flag in __isset, and Write sends a
 * field only when that flag is up and the value is non-null. A field that was read or assigned is
 * therefore written back out, while one never touched is left off the wire. Both Read overloads
 * fill the same private fields and flags, so either one can feed Write.
 */
using System;
using System.Linq;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

[Serializable]
public class MsgItemUsetimereduceticketRequest : TBase
{

  private string _type;
  private string _task_id;

  /// <summary>
  /// Tracks which fields were assigned. A setter raises its flag even when it is given null, but
  /// Write still leaves out a null string.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool type;
    public bool task_id;
  }

  public MsgItemUsetimereduceticketRequest() {
  }

  public string Type {
    get {
      return _type;
    }
    set {
      __isset.type = true;
      this._type = value;
    }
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

  /// <summary>
  /// With use_schema the keys are the Thrift field IDs as text ("1", "2"); without it they are the
  /// field names. A field is taken only when its lookup yields a non-null node.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
      string type_key = null;
      if (use_schema) {
        type_key = "1";
      } else {
        type_key = "type";
      }
  
      // The cast to Object makes this a plain reference test rather than any equality operator
      // JsonData may define.
      if ((Object) _value[type_key] != null) {
        this.__isset.type = true;
        this._type = (string) _value[type_key];
      }
      string task_id_key = null;
      if (use_schema) {
        task_id_key = "2";
      } else {
        task_id_key = "task_id";
      }
  
      if ((Object) _value[task_id_key] != null) {
        this.__isset.task_id = true;
        this._task_id = (string) _value[task_id_key];
      }
  }

  /// <summary>
  /// Loops until the Stop marker. A known ID that arrives with a wire type other than String is
  /// skipped, and so is an unknown ID, so unexpected fields do not stop the read.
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
            this.Type = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            this.Task_id = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgItemUsetimereduceticketRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Type != null && __isset.type) {
      field.Name = "type";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type);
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

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgItemUsetimereduceticketRequest(");
    __sb.Append("Type: ");
    __sb.Append(Type);
    __sb.Append(",Task_id: ");
    __sb.Append(Task_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
