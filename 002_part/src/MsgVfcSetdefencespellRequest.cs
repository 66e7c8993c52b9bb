/*
 * Carries one optional list of spell-type strings and converts it between plain objects, LitJson
 * data and Thrift protocols. Read(JsonData) picks the key "1" or "spell_types" by use_schema, and
 * Read(TProtocol) accepts field 1 only as a list. Both replace the list with a new one. Write
 * sends field 1 as a String list when the flag is set and the list is non-null.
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
public class MsgVfcSetdefencespellRequest : TBase
{
  private List<string> _spell_types;

  public MsgVfcSetdefencespellRequest() {
  }

  public List<string> Spell_types
  {
    get
    {
      return _spell_types;
    }
    set
    {
      __isset.spell_types = true;
      this._spell_types = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool spell_types;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_spell_types = null;
    if (use_schema) {
      key_spell_types = "1";
    }else {
      key_spell_types = "spell_types";
    }
    // Example: use_schema false and {"spell_types":["x","y"]} give Spell_types ["x","y"] with its
    // flag set.
    if (_value[key_spell_types] != null) {
      this.__isset.spell_types = true;
      Spell_types = new List<string>();
      JsonData _list1 = _value[key_spell_types];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        string _elem3;
        _elem3 = (string)_list1[_i2];
        Spell_types.Add(_elem3);
      }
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
          if (field.Type == TType.List) {
            {
              Spell_types = new List<string>();
              // Exactly the count given by the list header is read; ReadListEnd then closes the
              // list before ReadFieldEnd closes the field.
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                string _elem6;
                _elem6 = iprot.ReadString();
                Spell_types.Add(_elem6);
              }
              iprot.ReadListEnd();
            }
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
    TStruct struc = new TStruct("MsgVfcSetdefencespellRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // An empty but flagged list still goes out as a header with count 0, which a reader turns back
    // into an empty list rather than null.
    if (Spell_types != null && __isset.spell_types) {
      field.Name = "spell_types";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, Spell_types.Count));
        foreach (string _iter7 in Spell_types)
        {
          oprot.WriteString(_iter7);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgVfcSetdefencespellRequest(");
    __sb.Append("Spell_types: ");
    // Prints the list's type name, not its elements.
    __sb.Append(Spell_types);
    __sb.Append(")");
    return __sb.ToString();
  }

}
