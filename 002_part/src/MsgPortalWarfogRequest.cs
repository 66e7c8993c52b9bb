/*
 * Holds one warfog id string as Thrift field 1 and moves it between JSON, a Thrift input stream
 * and a Thrift output stream. Assigning Warfog_id flags it in __isset. Write emits the field only
 * when it is flagged and non-null, so assigning null still yields a message with no field.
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
public class MsgPortalWarfogRequest : TBase
{
  private string _warfog_id;

  public MsgPortalWarfogRequest() {
  }

  public string Warfog_id
  {
    get
    {
      return _warfog_id;
    }
    set
    {
      __isset.warfog_id = true;
      this._warfog_id = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool warfog_id;
  }

  /// <summary>
  /// With use_schema the key is "1", otherwise "warfog_id". The value must be a JSON string for the
  /// cast to succeed.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_warfog_id = null;
    if (use_schema) {
      key_warfog_id = "1";
    }else {
      key_warfog_id = "warfog_id";
    }
    if (_value[key_warfog_id] != null) {
      this.__isset.warfog_id = true;
      Warfog_id = (string)_value[key_warfog_id];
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
        // A string under id 1 sets Warfog_id. Any other id or type is skipped, and the property
        // keeps its current value.
        case 1:
          if (field.Type == TType.String) {
            Warfog_id = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgPortalWarfogRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Warfog_id != null && __isset.warfog_id) {
      field.Name = "warfog_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Warfog_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgPortalWarfogRequest(");
    __sb.Append("Warfog_id: ");
    __sb.Append(Warfog_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
