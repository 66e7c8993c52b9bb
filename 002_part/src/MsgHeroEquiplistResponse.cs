/*
 * Holds an optional list of MsgEquip structs and converts it to and from Thrift protocol streams
 * and LitJson trees. Each element is created fresh and filled by MsgEquip's own Read, with
 * use_schema passed down in the JSON path. Write emits each element through MsgEquip.Write inside
 * a struct-typed list header. The list is written only when __isset.equips is set and the list is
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
public class MsgHeroEquiplistResponse : TBase
{
  private List<MsgEquip> _equips;

  public MsgHeroEquiplistResponse() {
  }

  public List<MsgEquip> Equips
  {
    get
    {
      return _equips;
    }
    set
    {
      __isset.equips = true;
      this._equips = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool equips;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_equips = null;
    if (use_schema) {
      key_equips = "1";
    }else {
      key_equips = "equips";
    }
    // A null value here leaves Equips unchanged; otherwise any previous list is replaced, not
    // merged.
    if (_value[key_equips] != null) {
      this.__isset.equips = true;
      Equips = new List<MsgEquip>();
      JsonData _list1 = _value[key_equips];
      // An empty JSON array still sets the flag and yields an empty list, which Write then sends
      // as a list header with count 0.
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgEquip _elem3;
        _elem3 = new MsgEquip();
        _elem3.Read(_list1[_i2], use_schema);
        Equips.Add(_elem3);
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
              Equips = new List<MsgEquip>();
              TList _list4 = iprot.ReadListBegin();
              // The element count comes from the list header; each MsgEquip reads its own fields
              // before the next element begins.
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgEquip _elem6;
                _elem6 = new MsgEquip();
                _elem6.Read(iprot);
                Equips.Add(_elem6);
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
    TStruct struc = new TStruct("MsgHeroEquiplistResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Equips != null && __isset.equips) {
      field.Name = "equips";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Equips.Count));
        foreach (MsgEquip _iter7 in Equips)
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

  /// <summary>
  /// Equips prints as the list's type name, not its contents; a null list appends nothing.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroEquiplistResponse(");
    __sb.Append("Equips: ");
    __sb.Append(Equips);
    __sb.Append(")");
    return __sb.ToString();
  }

}
