/*
 * Carries one optional string, Mode, and converts it to and from a LitJson tree or a Thrift
 * protocol stream. Setting Mode sets __isset.mode. Write sends the value only when it is flagged
 * and non-null. Both Read methods leave Mode untouched when the input lacks it.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

[Serializable]
public class MsgLandIndex2Request : TBase
{
  private string _mode;

  [Serializable]
  public struct Isset {
    public bool mode;
  }
  public Isset __isset;
  public MsgLandIndex2Request() {
  }

  public string Mode {
    get {
      return _mode;
    }
    set {
      __isset.mode = true;
      this._mode = value;
    }
  }

  /// <summary>
  /// With use_schema the key is "1", the same number as the binary field ID; otherwise the key is
  /// "mode". A null value is treated like a missing key.
  /// </summary>
  public void Read (JsonData _value_, bool use_schema) {
    string mode_param_name = null;
    if (use_schema) {
      mode_param_name = "1";
    } else {
      mode_param_name = "mode";
    }
    if (_value_[mode_param_name] != null){
      __isset.mode = true;
      Mode = (string)_value_[mode_param_name];
    }
  }

  /// <summary>
  /// A field with ID 1 but a non-String type, or any other ID, is skipped, so reading continues
  /// cleanly at the next field.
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
          if (field.Type == TType.String) {
            Mode = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgLandIndex2Request");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // A fresh instance, or one with Mode set to null, writes a struct holding only the stop
    // marker.
    if (Mode != null && __isset.mode) {
      field.Name = "mode";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Mode);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLandIndex2Request(");
    __sb.Append("Mode: ");
    __sb.Append(Mode);
    __sb.Append(")");
    return __sb.ToString();
  }

}
