/*
 * Bundles three optional nested records, a MsgTask, a MsgItem and a MsgLord, and converts them to
 * and from a LitJson tree or a Thrift protocol stream. For each field present, Read builds a fresh
 * nested object and hands the sub-node or the stream to that object's own Read. Write wraps each
 * nested Write in field begin and end markers and ends with a Stop marker. A field goes out only
 * when its __isset flag is up and the reference is non-null.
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
public class MsgItemUsetimereduceticketResponse : TBase
{

  private MsgTask _task;
  private MsgItem _item;
  private MsgLord _lord;

  /// <summary>
  /// Set by the property setters and by the JSON reader, and read by Write to decide which nested
  /// records to send.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool task;
    public bool item;
    public bool lord;
  }

  public MsgItemUsetimereduceticketResponse() {
  }

  public MsgTask Task {
    get {
      return _task;
    }
    set {
      __isset.task = true;
      this._task = value;
    }
  }

  public MsgItem Item {
    get {
      return _item;
    }
    set {
      __isset.item = true;
      this._item = value;
    }
  }

  public MsgLord Lord {
    get {
      return _lord;
    }
    set {
      __isset.lord = true;
      this._lord = value;
    }
  }

  /// <summary>
  /// use_schema is passed down to each nested Read, so the whole tree uses one key convention: IDs
  /// "1" to "3" here, or the names "task", "item" and "lord".
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
      string task_key = null;
      if (use_schema) {
        task_key = "1";
      } else {
        task_key = "task";
      }
  
      if ((Object) _value[task_key] != null) {
        this.__isset.task = true;
        // A new instance replaces any earlier value, so reading twice into the same object does
        // not merge the nested data.
        this._task = new MsgTask();
        this._task.Read(_value[task_key], use_schema);
      }
      string item_key = null;
      if (use_schema) {
        item_key = "2";
      } else {
        item_key = "item";
      }
  
      if ((Object) _value[item_key] != null) {
        this.__isset.item = true;
        this._item = new MsgItem();
        this._item.Read(_value[item_key], use_schema);
      }
      string lord_key = null;
      if (use_schema) {
        lord_key = "3";
      } else {
        lord_key = "lord";
      }
  
      if ((Object) _value[lord_key] != null) {
        this.__isset.lord = true;
        this._lord = new MsgLord();
        this._lord.Read(_value[lord_key], use_schema);
      }
  }

  /// <summary>
  /// IDs 1 to 3 are accepted only with the Struct wire type. Any other type, and any other ID, is
  /// skipped, and the field is left as it was.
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
          if (field.Type == TType.Struct) {
            this.Task = new MsgTask();
            this.Task.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            this.Item = new MsgItem();
            this.Item.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Struct) {
            this.Lord = new MsgLord();
            this.Lord.Read(iprot);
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
    TStruct struc = new TStruct("MsgItemUsetimereduceticketResponse");
    oprot.WriteStructBegin(struc);
    // One TField is reused for every field. Its name, type and ID are all reassigned before each
    // WriteFieldBegin, so no value carries over between fields.
    TField field = new TField();
    if (Task != null && __isset.task) {
      field.Name = "task";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Task.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Item != null && __isset.item) {
      field.Name = "item";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Item.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Lord != null && __isset.lord) {
      field.Name = "lord";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Lord.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Null members print as "&lt;null&gt;"; set members print through their own ToString.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgItemUsetimereduceticketResponse(");
    __sb.Append("Task: ");
    __sb.Append(Task== null ? "<null>" : Task.ToString());
    __sb.Append(",Item: ");
    __sb.Append(Item== null ? "<null>" : Item.ToString());
    __sb.Append(",Lord: ");
    __sb.Append(Lord== null ? "<null>" : Lord.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }

}
