/*
 * Carries one optional list of MsgVfcSpellInfo structs and converts it between plain objects,
 * LitJson data and Thrift protocols. For each element, both Read methods create a new
 * MsgVfcSpellInfo and let its own Read parse it. Write emits a struct list whose elements each
 * write themselves, so the per-spell layout lives entirely in MsgVfcSpellInfo. The list is flagged
 * in __isset by its setter and written only when flagged and non-null.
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
public class MsgVfcSetdefencespellResponse : TBase
{
  private List<MsgVfcSpellInfo> _defence_spell_infos;

  public MsgVfcSetdefencespellResponse() {
  }

  public List<MsgVfcSpellInfo> Defence_spell_infos
  {
    get
    {
      return _defence_spell_infos;
    }
    set
    {
      __isset.defence_spell_infos = true;
      this._defence_spell_infos = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool defence_spell_infos;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_defence_spell_infos = null;
    if (use_schema) {
      key_defence_spell_infos = "1";
    }else {
      key_defence_spell_infos = "defence_spell_infos";
    }
    if (_value[key_defence_spell_infos] != null) {
      this.__isset.defence_spell_infos = true;
      // The new list replaces any earlier one. Elements are added in JSON array order, and
      // use_schema is passed down so nested keys follow the same choice.
      Defence_spell_infos = new List<MsgVfcSpellInfo>();
      JsonData _list1 = _value[key_defence_spell_infos];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgVfcSpellInfo _elem3;
        _elem3 = new MsgVfcSpellInfo();
        _elem3.Read(_list1[_i2], use_schema);
        Defence_spell_infos.Add(_elem3);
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
              Defence_spell_infos = new List<MsgVfcSpellInfo>();
              TList _list4 = iprot.ReadListBegin();
              // Each iteration consumes one whole nested struct from the stream, so the loop runs
              // exactly the header's count and leaves the reader at ReadListEnd.
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgVfcSpellInfo _elem6;
                _elem6 = new MsgVfcSpellInfo();
                _elem6.Read(iprot);
                Defence_spell_infos.Add(_elem6);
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
    TStruct struc = new TStruct("MsgVfcSetdefencespellResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Defence_spell_infos != null && __isset.defence_spell_infos) {
      field.Name = "defence_spell_infos";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The header declares TType.Struct with the current count, and the foreach below must
        // write exactly that many elements, so the list must not change while writing.
        oprot.WriteListBegin(new TList(TType.Struct, Defence_spell_infos.Count));
        foreach (MsgVfcSpellInfo _iter7 in Defence_spell_infos)
        {
          _iter7.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgVfcSetdefencespellResponse(");
    __sb.Append("Defence_spell_infos: ");
    __sb.Append(Defence_spell_infos);
    __sb.Append(")");
    return __sb.ToString();
  }

}
