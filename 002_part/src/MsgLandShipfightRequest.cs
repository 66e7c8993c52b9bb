/*
 * Carries a request made of a string field ID, a list of hero ID strings and a list of integer
 * slot IDs, and converts it to and from JSON or a Thrift protocol. Each setter raises its __isset
 * flag, and Write emits a field only when that flag is raised and the value is non-null. The two
 * lists are read and written independently, so nothing here checks that they have the same length
 * or that their entries line up.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

[Serializable]
public class MsgLandShipfightRequest : TBase
{
  private string _field_id;
  public string Field_id
  {
    get
    {
      return _field_id;
    }
    set
    {
      __isset.field_id = true;
      this._field_id = value;
    }
  }

  private List<string> _hero_ids;
  public List<string> Hero_ids
  {
    get
    {
      return _hero_ids;
    }
    set
    {
      __isset.hero_ids = true;
      this._hero_ids = value;
    }
  }

  private List<int> _slot_ids;
  public List<int> Slot_ids
  {
    get
    {
      return _slot_ids;
    }
    set
    {
      __isset.slot_ids = true;
      this._slot_ids = value;
    }
  }


  /// <summary>
  /// One flag per field, false on a new instance; Read and the setters raise them, and nothing here
  /// lowers them.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool field_id;
    public bool hero_ids;
    public bool slot_ids;
  }

  public MsgLandShipfightRequest() {
  }

  /// <summary>
  /// Uses keys "1", "2", "3" when use_schema is true and "field_id", "hero_ids", "slot_ids"
  /// otherwise; each field is read only if its entry is non-null, so a partial object fills just
  /// the fields it carries.
  /// </summary>
  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
    String field_id_string = null;
    if (use_schema)
    {
      field_id_string = "1";
    }
    else
    {
      field_id_string = "field_id";
    }
    if (_v_a_l_u_e[field_id_string] != null)
    {
      __isset.field_id = true;
      Field_id = (string)_v_a_l_u_e[field_id_string];
    }
    String hero_ids_string = null;
    if (use_schema)
    {
      hero_ids_string = "2";
    }
    else
    {
      hero_ids_string = "hero_ids";
    }
    if (_v_a_l_u_e[hero_ids_string] != null)
    {
      __isset.hero_ids = true;
      {
        Hero_ids = new List<string>();
        JsonData _list_value = _v_a_l_u_e[hero_ids_string];
        for (int _i_index = 0; _i_index < _list_value.Count; ++_i_index)
        {
          string _list_item;
          // Each JSON element is cast directly to string, so the array must hold plain strings
          // rather than nested objects.
          _list_item = (string)_list_value[_i_index];
          Hero_ids.Add(_list_item);
        }

      }
    }
    String slot_ids_string = null;
    if (use_schema)
    {
      slot_ids_string = "3";
    }
    else
    {
      slot_ids_string = "slot_ids";
    }
    if (_v_a_l_u_e[slot_ids_string] != null)
    {
      __isset.slot_ids = true;
      {
        Slot_ids = new List<int>();
        JsonData _list_value = _v_a_l_u_e[slot_ids_string];
        for (int _i_index = 0; _i_index < _list_value.Count; ++_i_index)
        {
          int _list_item;
          // Elements are cast to int the same way; for example [2, 5] yields Slot_ids holding 2
          // and then 5.
          _list_item = (int)_list_value[_i_index];
          Slot_ids.Add(_list_item);
        }

      }
    }
  }

  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    while (true)
    {
      TField field;
      field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      // IDs 1 to 3 are read only when their wire type matches; anything else is skipped so unknown
      // or mismatched fields don't stop parsing.
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.String) {
            Field_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              Hero_ids = new List<string>();
              TList _list = iprot.ReadListBegin();
              // Exactly the header's count of strings is read, one ReadString per element, before
              // the list is closed.
              for( int _i = 0; _i < _list.Count; ++_i)
              {
                string _list_item;
                _list_item = null;
                _list_item = iprot.ReadString();
                Hero_ids.Add(_list_item);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.List) {
            {
              Slot_ids = new List<int>();
              TList _list = iprot.ReadListBegin();
              for( int _i = 0; _i < _list.Count; ++_i)
              {
                int _list_item;
                _list_item = 0;
                // Each slot ID travels as a 32-bit integer on the wire.
                _list_item = iprot.ReadI32();
                Slot_ids.Add(_list_item);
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
    TStruct struc = new TStruct("MsgLandShipfightRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Field_id != null && __isset.field_id) {
      field.Name = "field_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Field_id);
      oprot.WriteFieldEnd();
    }
    if (Hero_ids != null && __isset.hero_ids) {
      field.Name = "hero_ids";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        // The header names String as the element type plus the current count, matching the
        // ReadString loop on the reading side.
        oprot.WriteListBegin(new TList(TType.String, Hero_ids.Count));
        foreach (string _iter822 in Hero_ids)
        {
          oprot.WriteString(_iter822);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Slot_ids != null && __isset.slot_ids) {
      field.Name = "slot_ids";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        // Slot IDs go out as I32; a list of [2, 5] writes a header of type I32 and count 2
        // followed by two WriteI32 calls.
        oprot.WriteListBegin(new TList(TType.I32, Slot_ids.Count));
        foreach (int _iter823 in Slot_ids)
        {
          oprot.WriteI32(_iter823);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // The Stop marker ends the reader's field loop.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Lists are appended via List&lt;T&gt;.ToString(), which prints the type name rather than the
  /// items, and a null list appends nothing.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLandShipfightRequest(");
    __sb.Append("Field_id: ");
    __sb.Append(Field_id);
    __sb.Append(",Hero_ids: ");
    __sb.Append(Hero_ids);
    __sb.Append(",Slot_ids: ");
    __sb.Append(Slot_ids);
    __sb.Append(")");
    return __sb.ToString();
  }

}
