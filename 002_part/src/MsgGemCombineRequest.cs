/*
 * Carries the single gem identifier of a gem combine request and converts it to and from JSON and
 * the Thrift format. It uses the same setter-flag scheme as the other messages: assigning Gem_id
 * raises __isset.gem_id, and Write emits field 1 only when that flag is set and the value is
 * non-null.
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
public class MsgGemCombineRequest : TBase
{
  private string _gem_id;

  public MsgGemCombineRequest() {
  }

  public string Gem_id
  {
    get
    {
      return _gem_id;
    }
    set
    {
      __isset.gem_id = true;
      this._gem_id = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool gem_id;
  }

  /// <summary>
  /// Reads key "1" when use_schema is true, otherwise "gem_id". A null value there leaves Gem_id
  /// unassigned and unflagged.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_gem_id = null;
    if (use_schema) {
      key_gem_id = "1";
    }else {
      key_gem_id = "gem_id";
    }
    if (_value[key_gem_id] != null) {
      this.__isset.gem_id = true;
      Gem_id = (string)_value[key_gem_id];
    }
  }

  /// <summary>
  /// Only field 1 with string type is kept; everything else is skipped until the Stop marker.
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
            Gem_id = iprot.ReadString();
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

  /// <summary>
  /// With no gem id set, the output is an empty struct holding only the stop marker.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgGemCombineRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Gem_id != null && __isset.gem_id) {
      field.Name = "gem_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Gem_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgGemCombineRequest(");
    __sb.Append("Gem_id: ");
    __sb.Append(Gem_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
