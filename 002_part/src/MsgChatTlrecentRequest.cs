/*
 * A request with three optional values: a legion id string, a tail string and an int size. They
 * are carried as fields 1, 2 and 3 in both a LitJson tree and a Thrift stream. The setters record
 * presence in __isset, and Write uses those flags, plus a non-null check for the strings, to
 * decide which fields go out.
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
public class MsgChatTlrecentRequest : TBase
{
  private string _legion_id;
  private string _tail;
  private int _size;

  public MsgChatTlrecentRequest() {
  }

  public string Legion_id
  {
    get
    {
      return _legion_id;
    }
    set
    {
      __isset.legion_id = true;
      this._legion_id = value;
    }
  }

  public string Tail
  {
    get
    {
      return _tail;
    }
    set
    {
      __isset.tail = true;
      this._tail = value;
    }
  }

  public int Size
  {
    get
    {
      return _size;
    }
    set
    {
      __isset.size = true;
      this._size = value;
    }
  }

  /// <summary>
  /// One flag per field. Size keeps the int default 0 until assigned, and only the flag tells an
  /// assigned 0 apart from an absent one.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool legion_id;
    public bool tail;
    public bool size;
  }

  /// <summary>
  /// use_schema selects the numeric string keys ("1", "2", "3") instead of the names. The same
  /// numbers are the Thrift ids used by the stream Read and Write below.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_legion_id = null;
    if (use_schema) {
      key_legion_id = "1";
    }else {
      key_legion_id = "legion_id";
    }
    if (_value[key_legion_id] != null) {
      this.__isset.legion_id = true;
      Legion_id = (string)_value[key_legion_id];
    }
    string key_tail = null;
    if (use_schema) {
      key_tail = "2";
    }else {
      key_tail = "tail";
    }
    if (_value[key_tail] != null) {
      this.__isset.tail = true;
      Tail = (string)_value[key_tail];
    }
    string key_size = null;
    if (use_schema) {
      key_size = "3";
    }else {
      key_size = "size";
    }
    if (_value[key_size] != null) {
      this.__isset.size = true;
      Size = (int)_value[key_size];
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
      // A field whose id is known but whose wire type differs, for example a size sent as a
      // string, is skipped and leaves its property and flag unchanged.
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.String) {
            Legion_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Tail = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Size = iprot.ReadI32();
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
    TStruct struc = new TStruct("MsgChatTlrecentRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Legion_id != null && __isset.legion_id) {
      field.Name = "legion_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Legion_id);
      oprot.WriteFieldEnd();
    }
    // A tail assigned null has its flag set but is still left out of the stream.
    if (Tail != null && __isset.tail) {
      field.Name = "tail";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Tail);
      oprot.WriteFieldEnd();
    }
    // Size is written whenever it was assigned, including 0 or a negative value; nothing here
    // limits its range.
    if (__isset.size) {
      field.Name = "size";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Size);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Shows all three values whether or not they were set.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgChatTlrecentRequest(");
    __sb.Append("Legion_id: ");
    __sb.Append(Legion_id);
    __sb.Append(",Tail: ");
    __sb.Append(Tail);
    __sb.Append(",Size: ");
    __sb.Append(Size);
    __sb.Append(")");
    return __sb.ToString();
  }

}
