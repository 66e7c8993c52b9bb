/*
 * Carries one string slot id and reads or writes it through Thrift or LitJson, with field number 1
 * used in both. Setting Slot_id raises __isset.slot_id. Write sends the field only when that flag
 * is set and the value is non-null, so assigning null leaves it out even though the flag is
 * raised.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

using LitJson;

[Serializable]
public class MsgDenRetreatRequest : TBase
{
  private string _slot_id;

  // Isset
  [Serializable]
  public struct Isset {
    public bool slot_id;
  }
  public Isset __isset;

  public MsgDenRetreatRequest() {
  }

  public string Slot_id
  {
    get
    {
      return _slot_id;
    }
    set
    {
      __isset.slot_id = true;
      this._slot_id = value;
    }
  }

  /// <summary>
  /// With use_schema the key is "1", otherwise "slot_id". When the lookup gives null, Slot_id and
  /// its flag keep their previous state.
  /// </summary>
  public void Read (JsonData _val, bool use_schema)
  {
    string slot_id_key = null;
    if (use_schema) { slot_id_key = "1"; } else { slot_id_key = "slot_id"; }
    if (null != _val[slot_id_key]) {
      __isset.slot_id = true;
      Slot_id = (string)_val[slot_id_key];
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
      // Field 1 is taken only when it arrives as a string; any other type or ID is skipped so
      // later fields stay aligned.
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.String) {
            Slot_id = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgDenRetreatRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Both checks are needed because the setter raises the flag even for null.
    if (Slot_id != null && __isset.slot_id) {
      field.Name = "slot_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Slot_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgDenRetreatRequest(");
    __sb.Append("Slot_id: ");
    __sb.Append(Slot_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
