/*
 * Holds an optional integer multiple_tavern_lv (ID 1) and an optional list of MsgSearchOption
 * entries (ID 2), and converts them to and from a LitJson tree or a Thrift protocol stream. Each
 * list element is handled by MsgSearchOption's own Read or Write, so the nested struct's rules
 * apply per entry. Setters mark presence in __isset, which Write checks before emitting a field.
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
public class MsgSearch : TBase
{
  private int _multiple_tavern_lv;
  private List<MsgSearchOption> _search_options;

  public MsgSearch() {
  }

  public int Multiple_tavern_lv
  {
    get
    {
      return _multiple_tavern_lv;
    }
    set
    {
      __isset.multiple_tavern_lv = true;
      this._multiple_tavern_lv = value;
    }
  }

  public List<MsgSearchOption> Search_options
  {
    get
    {
      return _search_options;
    }
    set
    {
      __isset.search_options = true;
      this._search_options = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool multiple_tavern_lv;
    public bool search_options;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_multiple_tavern_lv = null;
    if (use_schema) {
      key_multiple_tavern_lv = "1";
    }else {
      key_multiple_tavern_lv = "multiple_tavern_lv";
    }
    if (_value[key_multiple_tavern_lv] != null) {
      this.__isset.multiple_tavern_lv = true;
      Multiple_tavern_lv = (int)_value[key_multiple_tavern_lv];
    }
    string key_search_options = null;
    if (use_schema) {
      key_search_options = "2";
    }else {
      key_search_options = "search_options";
    }
    // Builds a fresh list, replacing any earlier one, and reads each entry with the same
    // use_schema. For example, with use_schema true, {"1":3,"2":[{"7":2}]} yields
    // Multiple_tavern_lv 3 and one option whose Tavern_lv is 2.
    if (_value[key_search_options] != null) {
      this.__isset.search_options = true;
      Search_options = new List<MsgSearchOption>();
      JsonData _list1 = _value[key_search_options];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgSearchOption _elem3;
        _elem3 = new MsgSearchOption();
        _elem3.Read(_list1[_i2], use_schema);
        Search_options.Add(_elem3);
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
          if (field.Type == TType.I32) {
            Multiple_tavern_lv = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              // The count from the list header drives the loop, so an empty list gives an empty,
              // non-null Search_options with its flag set.
              Search_options = new List<MsgSearchOption>();
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgSearchOption _elem6;
                _elem6 = new MsgSearchOption();
                _elem6.Read(iprot);
                Search_options.Add(_elem6);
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
    TStruct struc = new TStruct("MsgSearch");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (__isset.multiple_tavern_lv) {
      field.Name = "multiple_tavern_lv";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Multiple_tavern_lv);
      oprot.WriteFieldEnd();
    }
    // An empty list is still written as field 2 with count 0; only a null list or a cleared flag
    // omits it.
    if (Search_options != null && __isset.search_options) {
      field.Name = "search_options";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        // The header states element type Struct and the count before any element is written, so
        // the list must not change while the foreach below runs.
        oprot.WriteListBegin(new TList(TType.Struct, Search_options.Count));
        foreach (MsgSearchOption _iter7 in Search_options)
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
    StringBuilder __sb = new StringBuilder("MsgSearch(");
    __sb.Append("Multiple_tavern_lv: ");
    __sb.Append(Multiple_tavern_lv);
    __sb.Append(",Search_options: ");
    // Append(object) calls List.ToString, which gives the list's type name rather than its
    // entries.
    __sb.Append(Search_options);
    __sb.Append(")");
    return __sb.ToString();
  }

}
