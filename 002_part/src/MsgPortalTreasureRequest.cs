/*
 * Holds a list of string ids and stores it as Thrift field 1 of list type, reading it from a JSON
 * array or a protocol stream. Assigning Treasure_ids flags it in __isset. Write skips the field
 * when the list is null or the flag is unset, and writes an empty list as a zero-length list
 * header.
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
public class MsgPortalTreasureRequest : TBase
{
  private List<string> _treasure_ids;

  public MsgPortalTreasureRequest() {
  }

  public List<string> Treasure_ids
  {
    get
    {
      return _treasure_ids;
    }
    set
    {
      __isset.treasure_ids = true;
      this._treasure_ids = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool treasure_ids;
  }

  /// <summary>
  /// A new list replaces any previous one, then each array element is cast to string in order. For
  /// example, ["a","b"] yields a two-item list holding "a" and "b".
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_treasure_ids = null;
    if (use_schema) {
      key_treasure_ids = "1";
    }else {
      key_treasure_ids = "treasure_ids";
    }
    if (_value[key_treasure_ids] != null) {
      this.__isset.treasure_ids = true;
      Treasure_ids = new List<string>();
      JsonData _list1 = _value[key_treasure_ids];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        string _elem3;
        _elem3 = (string)_list1[_i2];
        Treasure_ids.Add(_elem3);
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
          // The element count comes from the list header, and exactly that many strings are read
          // before ReadListEnd. The element type in the header is not checked here.
          if (field.Type == TType.List) {
            {
              Treasure_ids = new List<string>();
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                string _elem6;
                _elem6 = iprot.ReadString();
                Treasure_ids.Add(_elem6);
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
    TStruct struc = new TStruct("MsgPortalTreasureRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Treasure_ids != null && __isset.treasure_ids) {
      field.Name = "treasure_ids";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The header count is taken from Count before iterating, so the list must not change while
        // it is being written.
        oprot.WriteListBegin(new TList(TType.String, Treasure_ids.Count));
        foreach (string _iter7 in Treasure_ids)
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

  /// <summary>
  /// Appending a List prints the list type name, not its elements.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgPortalTreasureRequest(");
    __sb.Append("Treasure_ids: ");
    __sb.Append(Treasure_ids);
    __sb.Append(")");
    return __sb.ToString();
  }

}
