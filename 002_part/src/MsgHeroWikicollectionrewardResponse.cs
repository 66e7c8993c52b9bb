/*
 * Holds three optional parts (a MsgHeroWikiCollection, a list of MsgRewardGain and a MsgLord) and
 * converts them between a LitJson tree, a Thrift protocol stream and a debug string. Each nested
 * value is parsed or written by its own type's Read or Write, so this class only handles field
 * framing and list headers. Every property setter marks its __isset flag. Write emits a field only
 * when that flag is set and the value is non-null.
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
public class MsgHeroWikicollectionrewardResponse : TBase
{
  private MsgHeroWikiCollection _collection;
  private List<MsgRewardGain> _gains;
  private MsgLord _lord;

  public MsgHeroWikicollectionrewardResponse() {
  }

  public MsgHeroWikiCollection Collection
  {
    get
    {
      return _collection;
    }
    set
    {
      __isset.collection = true;
      this._collection = value;
    }
  }

  public List<MsgRewardGain> Gains
  {
    get
    {
      return _gains;
    }
    set
    {
      __isset.gains = true;
      this._gains = value;
    }
  }

  public MsgLord Lord
  {
    get
    {
      return _lord;
    }
    set
    {
      __isset.lord = true;
      this._lord = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool collection;
    public bool gains;
    public bool lord;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    // Keys are the field IDs "1", "2" and "3" when use_schema is true, otherwise the field names.
    // The nested Read calls receive the same flag, so one document must use one key style
    // throughout.
    string key_collection = null;
    if (use_schema) {
      key_collection = "1";
    }else {
      key_collection = "collection";
    }
    // A null entry leaves the property as it was, while a present entry always replaces it with a
    // freshly built object.
    if (_value[key_collection] != null) {
      this.__isset.collection = true;
      Collection = new MsgHeroWikiCollection();
      Collection.Read(_value[key_collection], use_schema);
    }
    string key_gains = null;
    if (use_schema) {
      key_gains = "2";
    }else {
      key_gains = "gains";
    }
    if (_value[key_gains] != null) {
      this.__isset.gains = true;
      Gains = new List<MsgRewardGain>();
      JsonData _list1 = _value[key_gains];
      // Elements are appended in array order, and an empty JSON array still yields an empty,
      // non-null Gains list with its flag set.
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgRewardGain _elem3;
        _elem3 = new MsgRewardGain();
        _elem3.Read(_list1[_i2], use_schema);
        Gains.Add(_elem3);
      }
    }
    string key_lord = null;
    if (use_schema) {
      key_lord = "3";
    }else {
      key_lord = "lord";
    }
    if (_value[key_lord] != null) {
      this.__isset.lord = true;
      Lord = new MsgLord();
      Lord.Read(_value[key_lord], use_schema);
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
      // Fields can arrive in any order. ID 2 must carry a list and IDs 1 and 3 a struct; otherwise
      // the payload is skipped and the property keeps its old value.
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.Struct) {
            Collection = new MsgHeroWikiCollection();
            Collection.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              // A new list is built for each ID-2 field, so a repeated field replaces earlier
              // gains instead of adding to them. Example: a list header with Count 3 makes three
              // MsgRewardGain.Read calls in a row.
              Gains = new List<MsgRewardGain>();
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgRewardGain _elem6;
                _elem6 = new MsgRewardGain();
                _elem6.Read(iprot);
                Gains.Add(_elem6);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Struct) {
            Lord = new MsgLord();
            Lord.Read(iprot);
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
    TStruct struc = new TStruct("MsgHeroWikicollectionrewardResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Collection != null && __isset.collection) {
      field.Name = "collection";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Collection.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Gains != null && __isset.gains) {
      field.Name = "gains";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        // The header declares struct elements and the current count, so Gains must not change
        // while the loop runs. An empty list writes a header with count 0 and no elements.
        oprot.WriteListBegin(new TList(TType.Struct, Gains.Count));
        foreach (MsgRewardGain _iter7 in Gains)
        {
          _iter7.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Lord != null && __isset.lord) {
      field.Name = "lord";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Lord.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroWikicollectionrewardResponse(");
    __sb.Append("Collection: ");
    __sb.Append(Collection);
    __sb.Append(",Gains: ");
    // List<T> does not override ToString, so this prints the list's type name rather than its
    // elements, and null parts print as empty text.
    __sb.Append(Gains);
    __sb.Append(",Lord: ");
    __sb.Append(Lord);
    __sb.Append(")");
    return __sb.ToString();
  }

}
