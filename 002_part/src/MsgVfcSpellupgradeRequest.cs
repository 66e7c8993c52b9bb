/*
 * Builds a request made of a string, a bool, a second string and an int amount, and serializes it
 * through the flag-tracked Thrift and LitJson paths shared by these messages. Assigning a property
 * or reading a field raises its __isset flag, and Write sends only flagged fields, in ID order 1
 * to 4. String fields must also be non-null to be written.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Protocol;

[Serializable]
public class MsgVfcSpellupgradeRequest : TBase
{
  private string _spell_id;
  private bool _is_rune;
  private string _attribute_type;
  /// <summary>
  /// Amount defaults to 0 and Is_rune to false; the flags, not these values, say whether they were
  /// supplied.
  /// </summary>
  private int _amount;

  public string Spell_id {
    get {
      return _spell_id;
    }
    set {
      __isset.spell_id = true;
      this._spell_id = value;
    }
  }

  public bool Is_rune {
    get {
      return _is_rune;
    }
    set {
      __isset.is_rune = true;
      this._is_rune = value;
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

  public int Amount {
    get {
      return _amount;
    }
    set {
      __isset.amount = true;
      this._amount = value;
    }
  }


  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool spell_id;
    public bool is_rune;
    public bool attribute_type;
    public bool amount;
  }

  public MsgVfcSpellupgradeRequest() {
  }

  /// <summary>
  /// Keys are "1" to "4" with use_schema and the field names otherwise. For example,
  /// {"2":true,"4":5} with the schema sets Is_rune true and Amount 5 and leaves both strings and
  /// their flags unchanged.
  /// </summary>
  public void Read(LitJson.JsonData _value, bool use_schema) {
    string ls_spell_id;

    if (use_schema) {
      ls_spell_id = "1";
    } else {
      ls_spell_id = "spell_id";
    }

    if (_value[ls_spell_id] != null) {
      __isset.spell_id = true;
      this._spell_id = (string)_value[ls_spell_id];
    }

    string ls_is_rune;

    if (use_schema) {
      ls_is_rune = "2";
    } else {
      ls_is_rune = "is_rune";
    }

    if (_value[ls_is_rune] != null) {
      __isset.is_rune = true;
      this._is_rune = (bool)_value[ls_is_rune];
    }

    string ls_attribute_type;

    if (use_schema) {
      ls_attribute_type = "3";
    } else {
      ls_attribute_type = "attribute_type";
    }

    if (_value[ls_attribute_type] != null) {
      __isset.attribute_type = true;
      this._attribute_type = (string)_value[ls_attribute_type];
    }

    string ls_amount;

    if (use_schema) {
      ls_amount = "4";
    } else {
      ls_amount = "amount";
    }

    if (_value[ls_amount] != null) {
      __isset.amount = true;
      // This relies on LitJson's explicit int conversion; the amount's sign and range are not
      // checked here.
      this._amount = (int)_value[ls_amount];
    }
  }

  /// <summary>
  /// A field whose wire type differs from the expected one is skipped rather than coerced, so an
  /// Amount sent as another type stays unset.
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
            Spell_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Bool) {
            Is_rune = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Attribute_type = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Amount = iprot.ReadI32();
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
    TStruct struc = new TStruct("MsgVfcSpellupgradeRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Spell_id != null && __isset.spell_id) {
      field.Name = "spell_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Spell_id);
      oprot.WriteFieldEnd();
    }
    // A bool cannot be null, so this check is the flag alone, and a flagged false is sent.
    if (__isset.is_rune) {
      field.Name = "is_rune";
      field.Type = TType.Bool;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_rune);
      oprot.WriteFieldEnd();
    }
    if (Attribute_type != null && __isset.attribute_type) {
      field.Name = "attribute_type";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Attribute_type);
      oprot.WriteFieldEnd();
    }
    // An Amount of 0 is written once flagged; an unflagged Amount is left out completely.
    if (__isset.amount) {
      field.Name = "amount";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Amount);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgVfcSpellupgradeRequest(");
    __sb.Append("Spell_id: ");
    __sb.Append(Spell_id);
    __sb.Append(",Is_rune: ");
    // StringBuilder formats the bool through Boolean.ToString, giving "True" or "False".
    __sb.Append(Is_rune);
    __sb.Append(",Attribute_type: ");
    __sb.Append(Attribute_type);
    __sb.Append(",Amount: ");
    __sb.Append(Amount);
    __sb.Append(")");
    return __sb.ToString();
  }

}
