/*
 * Carries a request made of one bool and two strings, using the same flag-tracked encoding as the
 * other messages. Setters raise __isset flags, both Read methods fill fields and flags, and Write
 * emits only flagged fields, leaving out null strings even when they are flagged.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Protocol;

[Serializable]
public class MsgVfcSpellresetRequest : TBase
{
  /// <summary>
  /// Until it is set, Is_all reads false, which looks the same as an explicit false; only
  /// __isset.is_all tells whether a value was supplied.
  /// </summary>
  private bool _is_all;
  private string _attribute_type;
  private string _spell_id;

  public bool Is_all {
    get {
      return _is_all;
    }
    set {
      __isset.is_all = true;
      this._is_all = value;
    }
  }

  public string Attribute_type {
    get {
      return _attribute_type;
    }
    set {
      __isset.attribute_type = true;
      this._attribute_type = value;
    }
  }

  public string Spell_id {
    get {
      return _spell_id;
    }
    set {
      __isset.spell_id = true;
      this._spell_id = value;
    }
  }


  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool is_all;
    public bool attribute_type;
    public bool spell_id;
  }

  public MsgVfcSpellresetRequest() {
  }

  /// <summary>
  /// With use_schema the keys are "1", "2" and "3"; otherwise they are the field names. For
  /// example, {"is_all":true} read with use_schema false changes only Is_all and its flag.
  /// </summary>
  public void Read(LitJson.JsonData _value, bool use_schema) {
    string ls_is_all;

    if (use_schema) {
      ls_is_all = "1";
    } else {
      ls_is_all = "is_all";
    }

    if (_value[ls_is_all] != null) {
      __isset.is_all = true;
      // This relies on LitJson's explicit bool conversion of the stored value.
      this._is_all = (bool)_value[ls_is_all];
    }

    string ls_attribute_type;

    if (use_schema) {
      ls_attribute_type = "2";
    } else {
      ls_attribute_type = "attribute_type";
    }

    if (_value[ls_attribute_type] != null) {
      __isset.attribute_type = true;
      this._attribute_type = (string)_value[ls_attribute_type];
    }

    string ls_spell_id;

    if (use_schema) {
      ls_spell_id = "3";
    } else {
      ls_spell_id = "spell_id";
    }

    if (_value[ls_spell_id] != null) {
      __isset.spell_id = true;
      this._spell_id = (string)_value[ls_spell_id];
    }
  }

  /// <summary>
  /// Unlike the JSON path, a field arriving with the wrong wire type is skipped here, so its
  /// earlier value and flag remain.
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
          if (field.Type == TType.Bool) {
            Is_all = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Attribute_type = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Spell_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // This runs after every field, skipped ones included, so the protocol's field framing stays
      // balanced.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgVfcSpellresetRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // A bool has no null state, so a flagged false is written and an unflagged true is not.
    if (__isset.is_all) {
      field.Name = "is_all";
      field.Type = TType.Bool;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_all);
      oprot.WriteFieldEnd();
    }
    // A flagged but null string is omitted, so a reader sees the field as absent.
    if (Attribute_type != null && __isset.attribute_type) {
      field.Name = "attribute_type";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Attribute_type);
      oprot.WriteFieldEnd();
    }
    if (Spell_id != null && __isset.spell_id) {
      field.Name = "spell_id";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Spell_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgVfcSpellresetRequest(");
    __sb.Append("Is_all: ");
    __sb.Append(Is_all);
    __sb.Append(",Attribute_type: ");
    __sb.Append(Attribute_type);
    __sb.Append(",Spell_id: ");
    __sb.Append(Spell_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
