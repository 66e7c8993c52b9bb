/*
 * Carries the hero IDs and slot IDs chosen for a colosseum battle request. It is read from a
 * LitJson tree, keyed by field name or by field ID as text, or from a Thrift protocol, and written
 * to Thrift. Both lists have __isset flags that the setters and both Read methods raise and that
 * Write checks.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

[Serializable]
public class MsgColosseumBattleRequest : TBase
{
  private List<string> _hero_ids;
  private List<int> _slot_ids;

  public List<string> Hero_ids
  {
    get
    {
      return _hero_ids;
    }
    set
    {
      __isset.hero_ids = true;
      _hero_ids = value;
    }
  }

  public List<int> Slot_ids
  {
    get
    {
      return _slot_ids;
    }
    set
    {
      __isset.slot_ids = true;
      _slot_ids = value;
    }
  }


  /// <summary>
  /// Flags for field IDs 1 and 2. A list is written only if its flag is set and the list is
  /// non-null.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool hero_ids;
    public bool slot_ids;
  }

  /// <summary>
  /// With use_schema true the keys are "1" and "2", otherwise "hero_ids" and "slot_ids". A lookup
  /// that gives null leaves that list and its flag untouched, and a present array always yields a
  /// new list.
  /// </summary>
  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema) {
    {
      string field_name;
      if (use_schema) {
        field_name = "1";
      } else {
        field_name = "hero_ids";
      }
      if (_v_a_l_u_e[field_name] != null)
      {
        __isset.hero_ids = true;
        _hero_ids = new List<string>();
        LitJson.JsonData vlistv = _v_a_l_u_e[field_name];
        for(int i = 0; i < vlistv.Count; i++)        {
          // Each element is converted straight to a string; hero IDs are not nested structs.
          _hero_ids.Add((string)vlistv[i]);
        }
      }
    }

    {
      string field_name;
      if (use_schema) {
        field_name = "2";
      } else {
        field_name = "slot_ids";
      }
      if (_v_a_l_u_e[field_name] != null)
      {
        __isset.slot_ids = true;
        _slot_ids = new List<int>();
        LitJson.JsonData vlistv = _v_a_l_u_e[field_name];
        for(int i = 0; i < vlistv.Count; i++)        {
          _slot_ids.Add((int)vlistv[i]);
        }
      }
    }

  }

  /// <summary>
  /// Reads both list fields by ID. A list field that arrives with any other wire type is skipped,
  /// and so is any unknown ID.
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
          if (field.Type == TType.List) {
            {
              Hero_ids = new List<string>();
              TList _list142 = iprot.ReadListBegin();
              for( int _i143 = 0; _i143 < _list142.Count; ++_i143)
              {
                string _elem144 = null;
                _elem144 = iprot.ReadString();
                Hero_ids.Add(_elem144);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              Slot_ids = new List<int>();
              TList _list145 = iprot.ReadListBegin();
              for( int _i146 = 0; _i146 < _list145.Count; ++_i146)
              {
                int _elem147 = 0;
                _elem147 = iprot.ReadI32();
                Slot_ids.Add(_elem147);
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

  /// <summary>
  /// Writes hero IDs as a String list and slot IDs as an I32 list, each headed by its current
  /// element count: three hero IDs give a header of 3 followed by three strings.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgColosseumBattleRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Hero_ids != null && __isset.hero_ids) {
      field.Name = "hero_ids";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, Hero_ids.Count));
        foreach (string _iter148 in Hero_ids)
        {
          oprot.WriteString(_iter148);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Slot_ids != null && __isset.slot_ids) {
      field.Name = "slot_ids";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.I32, Slot_ids.Count));
        foreach (int _iter149 in Slot_ids)
        {
          oprot.WriteI32(_iter149);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Lists appear as the List type name, not as their contents.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgColosseumBattleRequest(");
    __sb.Append("Hero_ids: ");
    __sb.Append(Hero_ids);
    __sb.Append(",Slot_ids: ");
    __sb.Append(Slot_ids);
    __sb.Append(")");
    return __sb.ToString();
  }

}
