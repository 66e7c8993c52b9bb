/*
 * Carries one integer pick count, converted to and from a Thrift stream (field ID 1) or a LitJson
 * tree, and written only after Pick_count has been assigned.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

[Serializable]
public class MsgFriendLppickRequest : TBase {
  private int _pick_count;

  [Serializable]
  public struct Isset {
    public bool pick_count;
  }

  public MsgFriendLppickRequest() {
  }

  public int Pick_count {
    get {
      return _pick_count;
    }
    set {
      __isset.pick_count = true;
      this._pick_count = value;
    }
  }

  public Isset __isset;

  /// <summary>
  /// use_schema true reads key "1", otherwise "pick_count". If the key yields null, the old value
  /// and flag remain.
  /// </summary>
  public void Read (LitJson.JsonData _value, bool use_schema) {
    string pick_count_str;
    if(use_schema)
    {
        pick_count_str = "1";
    }
    else
    {
        pick_count_str = "pick_count";
    }
  
    if (_value[pick_count_str] != null) {
      __isset.pick_count = true;
      Pick_count = (int)_value[pick_count_str];
    }
  }

  /// <summary>
  /// Field 1 is read only as I32. Any other type or ID is skipped until the Stop marker.
  /// </summary>
  public void Read (TProtocol iprot) {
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
          if (field.Type == TType.I32) {
            Pick_count = iprot.ReadI32();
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
    TStruct struc = new TStruct("MsgFriendLppickRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // An unassigned count is left out entirely rather than written as 0.
    if (__isset.pick_count) {
      field.Name = "pick_count";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Pick_count);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Shows 0 for an unset count, since __isset is not consulted.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgFriendLppickRequest(");
    __sb.Append("Pick_count: ");
    __sb.Append(Pick_count);
    __sb.Append(")");
    return __sb.ToString();
  }

}
