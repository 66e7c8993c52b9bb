/*
 * Wraps a single Dp_user_id string for exchange as a LitJson tree or a Thrift protocol stream; the
 * set flag, both read paths and the write guard all use field id 1, so a value that round-trips
 * lands back in the same property.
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
public class MsgAuthAccountinfodpRequest : TBase
{
  private string _dp_user_id;

  public MsgAuthAccountinfodpRequest() {
  }

  public string Dp_user_id
  {
    get
    {
      return _dp_user_id;
    }
    set
    {
      __isset.dp_user_id = true;
      this._dp_user_id = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool dp_user_id;
  }

  /// <summary>
  /// Reads key "1" when use_schema is true and "dp_user_id" otherwise; if that entry is null, the
  /// property and its flag are left untouched.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_dp_user_id = null;
    if (use_schema) {
      key_dp_user_id = "1";
    }else {
      key_dp_user_id = "dp_user_id";
    }
    if (_value[key_dp_user_id] != null) {
      this.__isset.dp_user_id = true;
      Dp_user_id = (string)_value[key_dp_user_id];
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
          // Only a string-typed field 1 is accepted; a mismatched type or any other id is skipped
          // to keep the reader on the next field header.
          if (field.Type == TType.String) {
            Dp_user_id = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgAuthAccountinfodpRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Emitted only when the flag is set and the value non-null, so a default instance writes just
    // the stop marker.
    if (Dp_user_id != null && __isset.dp_user_id) {
      field.Name = "dp_user_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Dp_user_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgAuthAccountinfodpRequest(");
    __sb.Append("Dp_user_id: ");
    __sb.Append(Dp_user_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
