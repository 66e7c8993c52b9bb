/*
 * Holds three optional lists: two of MsgHeroWiki (Achieve_wikies, Collect_wikies) and one of
 * MsgHeroWikiCollection. It converts them from a LitJson tree, from and to a Thrift protocol
 * stream, and to a debug string. Each element is handled by its own type's Read or Write, and this
 * class only frames fields and list headers. The numbers 1, 2 and 3 tie together the JSON schema
 * keys, the Thrift field IDs and the write order, so changing one means changing all three. Write
 * emits a list only when its __isset flag is set and it is non-null.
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
public class MsgHeroWikilist2Response : TBase
{
  /// <summary>
  /// The two MsgHeroWiki lists share one element type, so only the field ID or key tells them apart
  /// when reading.
  /// </summary>
  private List<MsgHeroWiki> _achieve_wikies;
  private List<MsgHeroWiki> _collect_wikies;
  private List<MsgHeroWikiCollection> _collections;

  public MsgHeroWikilist2Response() {
  }

  public List<MsgHeroWiki> Achieve_wikies
  {
    get
    {
      return _achieve_wikies;
    }
    set
    {
      __isset.achieve_wikies = true;
      this._achieve_wikies = value;
    }
  }

  public List<MsgHeroWiki> Collect_wikies
  {
    get
    {
      return _collect_wikies;
    }
    set
    {
      __isset.collect_wikies = true;
      this._collect_wikies = value;
    }
  }

  public List<MsgHeroWikiCollection> Collections
  {
    get
    {
      return _collections;
    }
    set
    {
      __isset.collections = true;
      this._collections = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool achieve_wikies;
    public bool collect_wikies;
    public bool collections;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    // With use_schema the keys are "1", "2" and "3", otherwise "achieve_wikies", "collect_wikies"
    // and "collections". use_schema is also passed down to each element's Read.
    string key_achieve_wikies = null;
    if (use_schema) {
      key_achieve_wikies = "1";
    }else {
      key_achieve_wikies = "achieve_wikies";
    }
    // A null entry leaves the list as it was. Otherwise a new list replaces it, even when the JSON
    // array is empty.
    if (_value[key_achieve_wikies] != null) {
      this.__isset.achieve_wikies = true;
      Achieve_wikies = new List<MsgHeroWiki>();
      JsonData _list1 = _value[key_achieve_wikies];
      // Example: a JSON array of two objects gives two MsgHeroWiki objects, each filled by its own
      // Read, kept in array order.
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgHeroWiki _elem3;
        _elem3 = new MsgHeroWiki();
        _elem3.Read(_list1[_i2], use_schema);
        Achieve_wikies.Add(_elem3);
      }
    }
    string key_collect_wikies = null;
    if (use_schema) {
      key_collect_wikies = "2";
    }else {
      key_collect_wikies = "collect_wikies";
    }
    if (_value[key_collect_wikies] != null) {
      this.__isset.collect_wikies = true;
      Collect_wikies = new List<MsgHeroWiki>();
      JsonData _list4 = _value[key_collect_wikies];
      for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
        MsgHeroWiki _elem6;
        _elem6 = new MsgHeroWiki();
        _elem6.Read(_list4[_i5], use_schema);
        Collect_wikies.Add(_elem6);
      }
    }
    string key_collections = null;
    if (use_schema) {
      key_collections = "3";
    }else {
      key_collections = "collections";
    }
    if (_value[key_collections] != null) {
      this.__isset.collections = true;
      Collections = new List<MsgHeroWikiCollection>();
      JsonData _list7 = _value[key_collections];
      for (int _i8 = 0; _i8 < _list7.Count; _i8++) {
        MsgHeroWikiCollection _elem9;
        _elem9 = new MsgHeroWikiCollection();
        _elem9.Read(_list7[_i8], use_schema);
        Collections.Add(_elem9);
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
      // Field order on the wire does not matter. A field whose type is not a list is skipped, and
      // so is any unknown ID, so extra fields from the sender do not stop the read.
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.List) {
            {
              // Each occurrence of ID 1 builds a new list, so a repeated field replaces the
              // earlier one rather than extending it. Absent fields keep their previous value
              // because Read never clears properties.
              Achieve_wikies = new List<MsgHeroWiki>();
              TList _list10 = iprot.ReadListBegin();
              // Loops exactly Count times from the header. Each element's Read consumes its own
              // struct from the stream, so ReadListEnd is reached at the right place only if every
              // element reads fully.
              for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
              {
                MsgHeroWiki _elem12;
                _elem12 = new MsgHeroWiki();
                _elem12.Read(iprot);
                Achieve_wikies.Add(_elem12);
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
              Collect_wikies = new List<MsgHeroWiki>();
              TList _list13 = iprot.ReadListBegin();
              for( int _i14 = 0; _i14 < _list13.Count; ++_i14)
              {
                MsgHeroWiki _elem15;
                _elem15 = new MsgHeroWiki();
                _elem15.Read(iprot);
                Collect_wikies.Add(_elem15);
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
              Collections = new List<MsgHeroWikiCollection>();
              TList _list16 = iprot.ReadListBegin();
              for( int _i17 = 0; _i17 < _list16.Count; ++_i17)
              {
                MsgHeroWikiCollection _elem18;
                _elem18 = new MsgHeroWikiCollection();
                _elem18.Read(iprot);
                Collections.Add(_elem18);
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
    TStruct struc = new TStruct("MsgHeroWikilist2Response");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Both checks are needed: the flag marks the field as assigned, and the null check keeps a
    // null assignment from reaching Count below.
    if (Achieve_wikies != null && __isset.achieve_wikies) {
      field.Name = "achieve_wikies";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // Elements are declared as structs with the list's current count, and an empty list writes
        // a zero-count header and no elements.
        oprot.WriteListBegin(new TList(TType.Struct, Achieve_wikies.Count));
        foreach (MsgHeroWiki _iter19 in Achieve_wikies)
        {
          _iter19.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Collect_wikies != null && __isset.collect_wikies) {
      field.Name = "collect_wikies";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Collect_wikies.Count));
        foreach (MsgHeroWiki _iter20 in Collect_wikies)
        {
          _iter20.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Collections != null && __isset.collections) {
      field.Name = "collections";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Collections.Count));
        foreach (MsgHeroWikiCollection _iter21 in Collections)
        {
          _iter21.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroWikilist2Response(");
    __sb.Append("Achieve_wikies: ");
    // List<T> does not override ToString, so the output shows each list's type name rather than
    // its contents, and a null list prints as nothing.
    __sb.Append(Achieve_wikies);
    __sb.Append(",Collect_wikies: ");
    __sb.Append(Collect_wikies);
    __sb.Append(",Collections: ");
    __sb.Append(Collections);
    __sb.Append(")");
    return __sb.ToString();
  }

}
