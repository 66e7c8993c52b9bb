/*
 * Holds one ranking entry (a lord name, an occupation time and a rank) and converts it to and from
 * JSON and a Thrift protocol stream. Each property setter raises the matching flag in __isset.
 * Write checks those flags, so only fields that were assigned or read are sent. Both Read
 * overloads go through the setters, so a decoded object can be written back out with the same
 * fields present. Fields not found in the input keep whatever value the instance already had.
 */
using System;
using System.Text;
using Thrift;
using LitJson;
using Thrift.Collections;
using Thrift.Protocol;

/// <summary>
///  領地奪略ランキング情報 
/// </summary>
[Serializable]
public partial class MsgDenSlotRankingInfo : TBase, ICloneable
{
  private string _lord_name;
  private int _occupation_time;
  private int _rank;

  /// <summary>
  /// Records which fields have been assigned. As a struct it starts with every flag false, and
  /// nothing here ever clears a flag once set.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool lord_name;
    public bool occupation_time;
    public bool rank;
  }

  public MsgDenSlotRankingInfo() {
  }

  public string Lord_name {
    get {
      return _lord_name;
    }
    set {
      __isset.lord_name = true;
      this._lord_name = value;
    }
  }

  public int Occupation_time {
    get {
      return _occupation_time;
    }
    set {
      __isset.occupation_time = true;
      this._occupation_time = value;
    }
  }

  public int Rank {
    get {
      return _rank;
    }
    set {
      __isset.rank = true;
      this._rank = value;
    }
  }

  /// <summary>
  /// use_schema picks numeric string keys that match the Thrift field IDs instead of field names.
  /// With true, {"1":"x","3":5} sets Lord_name and Rank only, and leaves Occupation_time at 0 with
  /// its flag false, so a later Write emits fields 1 and 3.
  /// </summary>
  public void Read (JsonData _jsonData, bool use_schema) {
    string _key = null;

    _key = use_schema ? "1" : "lord_name";
    if (_jsonData[_key] != null) {
      __isset.lord_name = true;
      Lord_name = (string) _jsonData[_key];
    }
    _key = use_schema ? "2" : "occupation_time";
    if (_jsonData[_key] != null) {
      __isset.occupation_time = true;
      Occupation_time = (int) _jsonData[_key];
    }
    _key = use_schema ? "3" : "rank";
    if (_jsonData[_key] != null) {
      __isset.rank = true;
      Rank = (int) _jsonData[_key];
    }
  }

  /// <summary>
  /// Reads fields in whatever order they arrive until the Stop marker. A known ID with an
  /// unexpected wire type, or an unknown ID, is skipped so the stream stays aligned for the next
  /// field header.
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
            Lord_name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Occupation_time = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Rank = iprot.ReadI32();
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
    TStruct struc = new TStruct("MsgDenSlotRankingInfo");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // A null name is left out even when its flag is set, while the two int fields below depend on
    // their flag alone.
    if (Lord_name != null && __isset.lord_name) {
      field.Name = "lord_name";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Lord_name);
      oprot.WriteFieldEnd();
    }
    if (__isset.occupation_time) {
      field.Name = "occupation_time";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Occupation_time);
      oprot.WriteFieldEnd();
    }
    if (__isset.rank) {
      field.Name = "rank";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Rank);
      oprot.WriteFieldEnd();
    }
    // The Stop marker is what ends the field loop in Read(TProtocol) on the receiving side.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgDenSlotRankingInfo(");
    __sb.Append("Lord_name: ");
    __sb.Append(Lord_name);
    __sb.Append(",Occupation_time: ");
    __sb.Append(Occupation_time);
    __sb.Append(",Rank: ");
    __sb.Append(Rank);
    __sb.Append(")");
    return __sb.ToString();
  }

  /// <summary>
  /// Makes a shallow copy: the ints and the Isset struct are copied by value, so the clone's flags
  /// are independent, while the name string reference is shared.
  /// </summary>
  public object Clone() {
    return MemberwiseClone();
  }
}
