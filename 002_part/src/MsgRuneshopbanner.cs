/*
 * Wraps one string, banner_url, converted between LitJson data, a Thrift protocol and a readable
 * string. The setter raises the __isset flag. Write sends field 1 only when the flag is raised and
 * the string is non-null; otherwise it emits just an empty struct.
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
public class MsgRuneshopbanner : TBase
{
  private string _banner_url;

  public MsgRuneshopbanner() {
  }

  public string Banner_url
  {
    get
    {
      return _banner_url;
    }
    set
    {
      __isset.banner_url = true;
      this._banner_url = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool banner_url;
  }

  /// <summary>
  /// Uses key "1" when use_schema is true and "banner_url" otherwise. A null entry leaves the
  /// current value and flag in place.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_banner_url = null;
    if (use_schema) {
      key_banner_url = "1";
    }else {
      key_banner_url = "banner_url";
    }
    if (_value[key_banner_url] != null) {
      this.__isset.banner_url = true;
      Banner_url = (string)_value[key_banner_url];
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
          // Only a string-typed field 1 is read; other types and other IDs are skipped whole, so
          // parsing continues to the stop marker.
          if (field.Type == TType.String) {
            Banner_url = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgRuneshopbanner");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Assigning null raises the flag, but the null check still keeps the field off the wire.
    if (Banner_url != null && __isset.banner_url) {
      field.Name = "banner_url";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Banner_url);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// A null Banner_url adds nothing, giving "MsgRuneshopbanner(Banner_url: )".
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgRuneshopbanner(");
    __sb.Append("Banner_url: ");
    __sb.Append(Banner_url);
    __sb.Append(")");
    return __sb.ToString();
  }

}
