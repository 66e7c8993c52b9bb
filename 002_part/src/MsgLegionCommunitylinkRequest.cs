/*
 * Request holding one optional community link string, read from a LitJson tree or a Thrift
 * protocol and written to a protocol as field 1. Presence lives in __isset, set by the setter and
 * by the JSON reader.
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
public class MsgLegionCommunitylinkRequest : TBase
{
  private string _community_link;

  public MsgLegionCommunitylinkRequest() {
  }

  public string Community_link
  {
    get
    {
      return _community_link;
    }
    set
    {
      __isset.community_link = true;
      this._community_link = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool community_link;
  }

  /// <summary>
  /// Reads key "1" when use_schema is true and "community_link" otherwise; a missing key leaves the
  /// current value and its flag.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_community_link = null;
    if (use_schema) {
      key_community_link = "1";
    }else {
      key_community_link = "community_link";
    }
    if (_value[key_community_link] != null) {
      this.__isset.community_link = true;
      Community_link = (string)_value[key_community_link];
    }
  }

  /// <summary>
  /// Reads headers until Stop; ID 1 is taken only as a string and everything else is skipped, so a
  /// reused instance keeps its old link if the field is absent.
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
            Community_link = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgLegionCommunitylinkRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Both conditions must hold: a flagged null link and an unflagged non-null link both produce
    // an empty struct.
    if (Community_link != null && __isset.community_link) {
      field.Name = "community_link";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Community_link);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLegionCommunitylinkRequest(");
    __sb.Append("Community_link: ");
    __sb.Append(Community_link);
    __sb.Append(")");
    return __sb.ToString();
  }

}
