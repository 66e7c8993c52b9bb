/*
 * Represents a reply with a string, a list of MsgVfcSpellInfo and an int of remaining spell
 * points, and converts it to and from LitJson trees and Thrift protocols. The properties, both
 * Read methods and Write share the __isset flags: reading or assigning a field raises its flag,
 * and Write uses the flags to decide which fields to emit. The field IDs 1 to 3 are also the JSON
 * keys when use_schema is set.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Protocol;

[Serializable]
public class MsgVfcSpellresetResponse : TBase
{
  /// <summary>
  /// The list is held by reference, so a caller that changes it after assigning also changes what
  /// Write sends.
  /// </summary>
  private string _attribute_type;
  private List<MsgVfcSpellInfo> _spell_infos;
  private int _remain_spell_point;

  public string Attribute_type {
    get {
      return _attribute_type;
    }
    set {
      __isset.attribute_type = true;
      this._attribute_type = value;
    }
  }

  public List<MsgVfcSpellInfo> Spell_infos {
    get {
      return _spell_infos;
    }
    set {
      __isset.spell_infos = true;
      this._spell_infos = value;
    }
  }

  public int Remain_spell_point {
    get {
      return _remain_spell_point;
    }
    set {
      __isset.remain_spell_point = true;
      this._remain_spell_point = value;
    }
  }


  /// <summary>
  /// Every flag is false after construction; nothing in this class lowers a flag once it is raised.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool attribute_type;
    public bool spell_infos;
    public bool remain_spell_point;
  }

  public MsgVfcSpellresetResponse() {
  }

  /// <summary>
  /// Each field is looked up by name or, with use_schema, by "1", "2" or "3". For example,
  /// {"spell_infos":[],"remain_spell_point":3} without the schema gives an empty but flagged
  /// Spell_infos, Remain_spell_point 3, and an unchanged Attribute_type.
  /// </summary>
  public void Read(LitJson.JsonData _value, bool use_schema) {
    string ls_attribute_type;

    if (use_schema) {
      ls_attribute_type = "1";
    } else {
      ls_attribute_type = "attribute_type";
    }

    if (_value[ls_attribute_type] != null) {
      __isset.attribute_type = true;
      this._attribute_type = (string)_value[ls_attribute_type];
    }

    string ls_spell_infos;

    if (use_schema) {
      ls_spell_infos = "2";
    } else {
      ls_spell_infos = "spell_infos";
    }

    // An empty JSON array still produces a non-null list, so Write will emit it as a zero-count
    // list.
    if (_value[ls_spell_infos] != null) {
      __isset.spell_infos = true;
      this._spell_infos = new List<MsgVfcSpellInfo>();
      {    
        LitJson.JsonData _list30 = _value[ls_spell_infos];
        
        for (int _i31 = 0; _i31 < _list30.Count; ++_i31){
          MsgVfcSpellInfo _elem32 = new MsgVfcSpellInfo();
          _elem32.Read(_list30[_i31], use_schema);
          this._spell_infos.Add(_elem32);
        }
      }
    }

    string ls_remain_spell_point;

    if (use_schema) {
      ls_remain_spell_point = "3";
    } else {
      ls_remain_spell_point = "remain_spell_point";
    }

    if (_value[ls_remain_spell_point] != null) {
      __isset.remain_spell_point = true;
      // If the key is absent, the old value and flag remain; the reader does not reset them to
      // defaults.
      this._remain_spell_point = (int)_value[ls_remain_spell_point];
    }
  }

  /// <summary>
  /// Decoding stops only at the stop marker. Unknown IDs and mismatched types are skipped, leaving
  /// those fields as they were.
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
            Attribute_type = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              // The property is assigned before the elements are read, so the flag rises even if
              // the list is empty, and a second ID 2 replaces the first list.
              Spell_infos = new List<MsgVfcSpellInfo>();
              TList _list33 = iprot.ReadListBegin();
              for( int _i34 = 0; _i34 < _list33.Count; ++_i34)
              {
                MsgVfcSpellInfo _elem35 = new MsgVfcSpellInfo();
                _elem35 = new MsgVfcSpellInfo();
                _elem35.Read(iprot);
                Spell_infos.Add(_elem35);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Remain_spell_point = iprot.ReadI32();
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
    TStruct struc = new TStruct("MsgVfcSpellresetResponse");
    oprot.WriteStructBegin(struc);
    // A single TField is reused for every field; this works because each header is written in full
    // before the next overwrites Name, Type and ID.
    TField field = new TField();
    if (Attribute_type != null && __isset.attribute_type) {
      field.Name = "attribute_type";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Attribute_type);
      oprot.WriteFieldEnd();
    }
    // The list must be non-null as well as flagged; each element writes its own nested struct.
    if (Spell_infos != null && __isset.spell_infos) {
      field.Name = "spell_infos";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Spell_infos.Count));
        foreach (MsgVfcSpellInfo _iter36 in Spell_infos)
        {
          _iter36.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Zero is written when the flag is set, so a reader can tell an explicit 0 from an absent
    // value.
    if (__isset.remain_spell_point) {
      field.Name = "remain_spell_point";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Remain_spell_point);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgVfcSpellresetResponse(");
    __sb.Append("Attribute_type: ");
    __sb.Append(Attribute_type);
    __sb.Append(",Spell_infos: ");
    // For a List this adds its type name, not its contents; a null string or list adds nothing.
    __sb.Append(Spell_infos);
    __sb.Append(",Remain_spell_point: ");
    __sb.Append(Remain_spell_point);
    __sb.Append(")");
    return __sb.ToString();
  }

}
