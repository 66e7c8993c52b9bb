/*
 * Carries two optional strings, an area id and a reward id, and converts them to and from a
 * LitJson tree or a Thrift protocol stream. The setters and the JSON reader raise the matching
 * __isset flags. Write sends each string only when its flag is up and the value is non-null, then
 * ends the struct with a Stop marker. Both readers fill the same private fields, so either one can
 * feed Write.
 */
using System;
using System.Linq;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

[Serializable]
public class MsgLandAreaclearrewardRequest : TBase
{

  private string _area_id;
  private string _reward_id;

  /// <summary>
  /// A flag stays raised once set. Assigning null later still leaves it up, and Write then leaves
  /// the field out.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool area_id;
    public bool reward_id;
  }

  public MsgLandAreaclearrewardRequest() {
  }

  public string Area_id {
    get {
      return _area_id;
    }
    set {
      __isset.area_id = true;
      this._area_id = value;
    }
  }

  public string Reward_id {
    get {
      return _reward_id;
    }
    set {
      __isset.reward_id = true;
      this._reward_id = value;
    }
  }

  /// <summary>
  /// Keys are "1" and "2" when use_schema is true, or "area_id" and "reward_id" otherwise. Each
  /// field is taken only when its lookup yields a non-null node, cast to string.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
      string area_id_key = null;
      if (use_schema) {
        area_id_key = "1";
      } else {
        area_id_key = "area_id";
      }
  
      if ((Object) _value[area_id_key] != null) {
        this.__isset.area_id = true;
        this._area_id = (string) _value[area_id_key];
      }
      string reward_id_key = null;
      if (use_schema) {
        reward_id_key = "2";
      } else {
        reward_id_key = "reward_id";
      }
  
      if ((Object) _value[reward_id_key] != null) {
        this.__isset.reward_id = true;
        this._reward_id = (string) _value[reward_id_key];
      }
  }

  /// <summary>
  /// ID 1 fills Area_id and ID 2 fills Reward_id, both only with the String wire type. Mismatched
  /// types and unknown IDs are skipped until the Stop marker.
  /// </summary>
  public void Read (TProtocol iprot)
  {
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
            this.Area_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            this.Reward_id = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgLandAreaclearrewardRequest");
    oprot.WriteStructBegin(struc);
    // One TField is reused for both fields, and its name, type and ID are reassigned before each
    // WriteFieldBegin.
    TField field = new TField();
    if (Area_id != null && __isset.area_id) {
      field.Name = "area_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Area_id);
      oprot.WriteFieldEnd();
    }
    if (Reward_id != null && __isset.reward_id) {
      field.Name = "reward_id";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Reward_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// A null string appends no text, so an unset id shows as nothing after its label, for example
  /// "Area_id: ,Reward_id: r1".
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLandAreaclearrewardRequest(");
    __sb.Append("Area_id: ");
    __sb.Append(Area_id);
    __sb.Append(",Reward_id: ");
    __sb.Append(Reward_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
