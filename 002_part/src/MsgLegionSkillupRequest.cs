/*
 * Carries one skill ID string and converts it to and from a LitJson tree or a Thrift stream. The
 * field is known as skill_id by name, and as ID 1 both in schema mode and on the wire.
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
public class MsgLegionSkillupRequest : TBase
{
  private string _skill_id;

  public MsgLegionSkillupRequest() {
  }

  public string Skill_id
  {
    get
    {
      return _skill_id;
    }
    set
    {
      __isset.skill_id = true;
      this._skill_id = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool skill_id;
  }

  /// <summary>
  /// If the key is absent, Skill_id and its flag keep their earlier values; otherwise the cast
  /// takes the node's string value.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_skill_id = null;
    if (use_schema) {
      key_skill_id = "1";
    }else {
      key_skill_id = "skill_id";
    }
    if (_value[key_skill_id] != null) {
      this.__isset.skill_id = true;
      Skill_id = (string)_value[key_skill_id];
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
          // A field under ID 1 with any type other than String is skipped, and Skill_id is left
          // untouched.
          if (field.Type == TType.String) {
            Skill_id = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgLegionSkillupRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Writing needs both a non-null value and the flag; assigning null through the setter still
    // raises the flag but writes nothing.
    if (Skill_id != null && __isset.skill_id) {
      field.Name = "skill_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Skill_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLegionSkillupRequest(");
    __sb.Append("Skill_id: ");
    __sb.Append(Skill_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
