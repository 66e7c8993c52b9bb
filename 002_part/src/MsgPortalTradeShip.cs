/*
 * Describes a trade ship through a Legion_id string, a Path list of strings and two integer times,
 * Time_max and Time_remains. It converts to and from LitJson data and a Thrift protocol. Path is
 * the only non-scalar field: both readers build a new List sized by the input's element count, and
 * Write emits a typed list header followed by the strings. MsgPortalTradeResponse carries it as
 * field 2.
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
public class MsgPortalTradeShip : TBase
{
  private string _legion_id;
  private List<string> _path;
  private int _time_max;
  private int _time_remains;

  public MsgPortalTradeShip() {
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

  public List<string> Path
  {
    get
    {
      return _path;
    }
    set
    {
      __isset.path = true;
      this._path = value;
    }
  }

  public int Time_max
  {
    get
    {
      return _time_max;
    }
    set
    {
      __isset.time_max = true;
      this._time_max = value;
    }
  }

  public int Time_remains
  {
    get
    {
      return _time_remains;
    }
    set
    {
      __isset.time_remains = true;
      this._time_remains = value;
    }
  }

  /// <summary>
  /// Flags start false. Both integer times are written on their flag alone, so the flag, not the
  /// value, decides whether 0 is sent.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool legion_id;
    public bool path;
    public bool time_max;
    public bool time_remains;
  }

  /// <summary>
  /// Keys are "1" to "4" under use_schema, otherwise the four field names. Each field is read
  /// independently, so any subset may be present.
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
    string key_path = null;
    if (use_schema) {
      key_path = "2";
    }else {
      key_path = "path";
    }
    // A present path always replaces Path with a new list, so old entries are never merged.
    // Example: ["a","b"] gives a Path of Count 2 with "a" first, each element passing through
    // LitJson's string cast.
    if (_value[key_path] != null) {
      this.__isset.path = true;
      Path = new List<string>();
      JsonData _list1 = _value[key_path];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        string _elem3;
        _elem3 = (string)_list1[_i2];
        Path.Add(_elem3);
      }
    }
    string key_time_max = null;
    if (use_schema) {
      key_time_max = "3";
    }else {
      key_time_max = "time_max";
    }
    // Both times go through LitJson's int cast, and each is read only when its key is present.
    if (_value[key_time_max] != null) {
      this.__isset.time_max = true;
      Time_max = (int)_value[key_time_max];
    }
    string key_time_remains = null;
    if (use_schema) {
      key_time_remains = "4";
    }else {
      key_time_remains = "time_remains";
    }
    if (_value[key_time_remains] != null) {
      this.__isset.time_remains = true;
      Time_remains = (int)_value[key_time_remains];
    }
  }

  /// <summary>
  /// IDs 1 to 4 expect String, List, I32 and I32 in turn. Mismatched or unknown fields are skipped,
  /// so their properties and flags stay unchanged.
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
            Legion_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          // The element count from the list header drives the loop. Each element is read as a
          // string in stream order, and ReadListEnd follows the last one to close the list.
          if (field.Type == TType.List) {
            {
              Path = new List<string>();
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                string _elem6;
                _elem6 = iprot.ReadString();
                Path.Add(_elem6);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Time_max = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Time_remains = iprot.ReadI32();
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
    TStruct struc = new TStruct("MsgPortalTradeShip");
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
    // A flagged list is written even when empty, as a String-typed header with count 0 and no
    // elements. The header count comes from Path.Count before the loop, so the list must not
    // change while it is being written.
    if (Path != null && __isset.path) {
      field.Name = "path";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, Path.Count));
        foreach (string _iter7 in Path)
        {
          oprot.WriteString(_iter7);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Time_max and Time_remains have no null check and go out whenever flagged, in ID order after
    // the path.
    if (__isset.time_max) {
      field.Name = "time_max";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Time_max);
      oprot.WriteFieldEnd();
    }
    if (__isset.time_remains) {
      field.Name = "time_remains";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Time_remains);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Path is appended through List's own ToString, which yields its type name rather than its
  /// elements.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgPortalTradeShip(");
    __sb.Append("Legion_id: ");
    __sb.Append(Legion_id);
    __sb.Append(",Path: ");
    __sb.Append(Path);
    __sb.Append(",Time_max: ");
    __sb.Append(Time_max);
    __sb.Append(",Time_remains: ");
    __sb.Append(Time_remains);
    __sb.Append(")");
    return __sb.ToString();
  }

}
