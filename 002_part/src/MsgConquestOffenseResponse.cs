/*
 * Holds the payload of a conquest response, keyed 1 to 6 in this order: a list of areas, a map
 * from string keys to lists of forts (carrier), two MsgConquest structs, a list of legions, and a
 * second map of the same shape (outpost). Each setter marks presence in __isset. Both Read methods
 * assign through the setters, build new collections and pass each nested struct to its own Read.
 * Write walks the fields in ID order and emits only those that are both marked and non-null, again
 * passing nested structs to their own Write. The two maps share one shape and are handled by
 * identical code, as are the two MsgConquest fields.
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
public class MsgConquestOffenseResponse : TBase
{
  private List<MsgConquestArea> _areas;
  /// <summary>
  /// Maps a string key to a list of forts. In the binary form this is a Thrift map whose values are
  /// nested Thrift lists of structs.
  /// </summary>
  private Dictionary<string, List<MsgFort>> _carrier;
  private MsgConquest _conquest;
  /// <summary>
  /// Has the same type as Conquest but is stored under its own ID 4 and its own presence flag.
  /// </summary>
  private MsgConquest _conquest_other;
  private List<MsgLegion> _legions;
  /// <summary>
  /// Has the same shape and handling as Carrier, under ID 6.
  /// </summary>
  private Dictionary<string, List<MsgFort>> _outpost;

  public MsgConquestOffenseResponse() {
  }

  public List<MsgConquestArea> Areas
  {
    get
    {
      return _areas;
    }
    set
    {
      __isset.areas = true;
      this._areas = value;
    }
  }

  public Dictionary<string, List<MsgFort>> Carrier
  {
    get
    {
      return _carrier;
    }
    set
    {
      __isset.carrier = true;
      this._carrier = value;
    }
  }

  public MsgConquest Conquest
  {
    get
    {
      return _conquest;
    }
    set
    {
      __isset.conquest = true;
      this._conquest = value;
    }
  }

  public MsgConquest Conquest_other
  {
    get
    {
      return _conquest_other;
    }
    set
    {
      __isset.conquest_other = true;
      this._conquest_other = value;
    }
  }

  public List<MsgLegion> Legions
  {
    get
    {
      return _legions;
    }
    set
    {
      __isset.legions = true;
      this._legions = value;
    }
  }

  public Dictionary<string, List<MsgFort>> Outpost
  {
    get
    {
      return _outpost;
    }
    set
    {
      __isset.outpost = true;
      this._outpost = value;
    }
  }

  /// <summary>
  /// One presence flag per field. The setters set them, and nothing in this class clears them.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool areas;
    public bool carrier;
    public bool conquest;
    public bool conquest_other;
    public bool legions;
    public bool outpost;
  }

  /// <summary>
  /// Each field's key is its ID as a string when use_schema is true, otherwise its name, for
  /// example "2" or "carrier". A field whose lookup yields null is skipped and keeps any previous
  /// value and flag, so reading into a reused instance can mix old and new data.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_areas = null;
    if (use_schema) {
      key_areas = "1";
    }else {
      key_areas = "areas";
    }
    if (_value[key_areas] != null) {
      this.__isset.areas = true;
      // A fresh list replaces any earlier one, and the elements are appended in array order.
      Areas = new List<MsgConquestArea>();
      JsonData _list1 = _value[key_areas];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgConquestArea _elem3;
        _elem3 = new MsgConquestArea();
        _elem3.Read(_list1[_i2], use_schema);
        Areas.Add(_elem3);
      }
    }
    string key_carrier = null;
    if (use_schema) {
      key_carrier = "2";
    }else {
      key_carrier = "carrier";
    }
    if (_value[key_carrier] != null) {
      this.__isset.carrier = true;
      // Each JSON object key becomes a dictionary key, and its value is read as an array of forts.
      // For example, {"a": [f1, f2]} gives one entry "a" mapped to a two-fort list.
      Carrier = new Dictionary<string, List<MsgFort>>();
      JsonData _map4 = _value[key_carrier];
      foreach (string _key5 in _map4.Keys) {
        List<MsgFort> _val6;
        _val6 = new List<MsgFort>();
        JsonData _list7 = _map4[_key5];
        for (int _i8 = 0; _i8 < _list7.Count; _i8++) {
          MsgFort _elem9;
          _elem9 = new MsgFort();
          _elem9.Read(_list7[_i8], use_schema);
          _val6.Add(_elem9);
        }
        Carrier[_key5] = _val6;
      }
    }
    string key_conquest = null;
    if (use_schema) {
      key_conquest = "3";
    }else {
      key_conquest = "conquest";
    }
    if (_value[key_conquest] != null) {
      this.__isset.conquest = true;
      // The nested struct reads its own sub-object with the same use_schema choice, so the key
      // style must be the same throughout the tree.
      Conquest = new MsgConquest();
      Conquest.Read(_value[key_conquest], use_schema);
    }
    string key_conquest_other = null;
    if (use_schema) {
      key_conquest_other = "4";
    }else {
      key_conquest_other = "conquest_other";
    }
    if (_value[key_conquest_other] != null) {
      this.__isset.conquest_other = true;
      // A separate MsgConquest instance is used, so Conquest and Conquest_other never share an
      // object after a read.
      Conquest_other = new MsgConquest();
      Conquest_other.Read(_value[key_conquest_other], use_schema);
    }
    string key_legions = null;
    if (use_schema) {
      key_legions = "5";
    }else {
      key_legions = "legions";
    }
    if (_value[key_legions] != null) {
      this.__isset.legions = true;
      // Legions follow the same pattern as areas: a new list, filled in array order by MsgLegion's
      // own Read.
      Legions = new List<MsgLegion>();
      JsonData _list10 = _value[key_legions];
      for (int _i11 = 0; _i11 < _list10.Count; _i11++) {
        MsgLegion _elem12;
        _elem12 = new MsgLegion();
        _elem12.Read(_list10[_i11], use_schema);
        Legions.Add(_elem12);
      }
    }
    string key_outpost = null;
    if (use_schema) {
      key_outpost = "6";
    }else {
      key_outpost = "outpost";
    }
    if (_value[key_outpost] != null) {
      this.__isset.outpost = true;
      // Parses outpost exactly as carrier is parsed, and stores the result in Outpost.
      Outpost = new Dictionary<string, List<MsgFort>>();
      JsonData _map13 = _value[key_outpost];
      foreach (string _key14 in _map13.Keys) {
        List<MsgFort> _val15;
        _val15 = new List<MsgFort>();
        JsonData _list16 = _map13[_key14];
        for (int _i17 = 0; _i17 < _list16.Count; _i17++) {
          MsgFort _elem18;
          _elem18 = new MsgFort();
          _elem18.Read(_list16[_i17], use_schema);
          _val15.Add(_elem18);
        }
        Outpost[_key14] = _val15;
      }
    }
  }

  /// <summary>
  /// Fields are matched by ID and expected Thrift type, in any order. An unknown ID or a type
  /// mismatch is skipped so the reader stays aligned. A field that appears twice replaces the first
  /// value with a newly built one.
  /// </summary>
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
              Areas = new List<MsgConquestArea>();
              TList _list19 = iprot.ReadListBegin();
              for( int _i20 = 0; _i20 < _list19.Count; ++_i20)
              {
                MsgConquestArea _elem21;
                _elem21 = new MsgConquestArea();
                _elem21.Read(iprot);
                Areas.Add(_elem21);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Map) {
            {
              Carrier = new Dictionary<string, List<MsgFort>>();
              // The map header gives the entry count. Each entry is a string key followed by a
              // list of forts, and both must be consumed in that order.
              TMap _map22 = iprot.ReadMapBegin();
              for( int _i23 = 0; _i23 < _map22.Count; ++_i23)
              {
                string _key24;
                List<MsgFort> _val25;
                _key24 = iprot.ReadString();
                {
                  _val25 = new List<MsgFort>();
                  TList _list26 = iprot.ReadListBegin();
                  for( int _i27 = 0; _i27 < _list26.Count; ++_i27)
                  {
                    MsgFort _elem28;
                    _elem28 = new MsgFort();
                    _elem28.Read(iprot);
                    _val25.Add(_elem28);
                  }
                  iprot.ReadListEnd();
                }
                // If a key repeats in the stream, the last list read for it is kept.
                Carrier[_key24] = _val25;
              }
              iprot.ReadMapEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Struct) {
            // A struct read always starts from a new MsgConquest, so no data from an earlier
            // Conquest survives.
            Conquest = new MsgConquest();
            Conquest.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.Struct) {
            Conquest_other = new MsgConquest();
            Conquest_other.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.List) {
            {
              Legions = new List<MsgLegion>();
              TList _list29 = iprot.ReadListBegin();
              for( int _i30 = 0; _i30 < _list29.Count; ++_i30)
              {
                MsgLegion _elem31;
                _elem31 = new MsgLegion();
                _elem31.Read(iprot);
                Legions.Add(_elem31);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.Map) {
            {
              // Uses the same entry layout as carrier: a string key, then a list of forts.
              Outpost = new Dictionary<string, List<MsgFort>>();
              TMap _map32 = iprot.ReadMapBegin();
              for( int _i33 = 0; _i33 < _map32.Count; ++_i33)
              {
                string _key34;
                List<MsgFort> _val35;
                _key34 = iprot.ReadString();
                {
                  _val35 = new List<MsgFort>();
                  TList _list36 = iprot.ReadListBegin();
                  for( int _i37 = 0; _i37 < _list36.Count; ++_i37)
                  {
                    MsgFort _elem38;
                    _elem38 = new MsgFort();
                    _elem38.Read(iprot);
                    _val35.Add(_elem38);
                  }
                  iprot.ReadListEnd();
                }
                Outpost[_key34] = _val35;
              }
              iprot.ReadMapEnd();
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
    TStruct struc = new TStruct("MsgConquestOffenseResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // A null collection or struct is left out even when its flag is set, because the setter marks
    // a field even when it is given null.
    if (Areas != null && __isset.areas) {
      field.Name = "areas";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Areas.Count));
        foreach (MsgConquestArea _iter39 in Areas)
        {
          _iter39.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Carrier != null && __isset.carrier) {
      field.Name = "carrier";
      field.Type = TType.Map;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        // The map header declares string keys, list values and the entry count. Each value list's
        // Count is read for its own header, so every key needs a non-null list.
        oprot.WriteMapBegin(new TMap(TType.String, TType.List, Carrier.Count));
        // Entries are written in the dictionary's enumeration order. The Read here rebuilds by
        // key, so the order carries no meaning.
        foreach (string _iter40 in Carrier.Keys)
        {
          oprot.WriteString(_iter40);
          {
            oprot.WriteListBegin(new TList(TType.Struct, Carrier[_iter40].Count));
            foreach (MsgFort _iter41 in Carrier[_iter40])
            {
              _iter41.Write(oprot);
            }
            oprot.WriteListEnd();
          }
        }
        oprot.WriteMapEnd();
      }
      oprot.WriteFieldEnd();
    }
    // The nested struct writes its own fields between this field's begin and end markers.
    if (Conquest != null && __isset.conquest) {
      field.Name = "conquest";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Conquest.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Conquest_other != null && __isset.conquest_other) {
      field.Name = "conquest_other";
      field.Type = TType.Struct;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      Conquest_other.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Legions != null && __isset.legions) {
      field.Name = "legions";
      field.Type = TType.List;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Legions.Count));
        foreach (MsgLegion _iter42 in Legions)
        {
          _iter42.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Uses the same layout as carrier, under ID 6.
    if (Outpost != null && __isset.outpost) {
      field.Name = "outpost";
      field.Type = TType.Map;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteMapBegin(new TMap(TType.String, TType.List, Outpost.Count));
        foreach (string _iter43 in Outpost.Keys)
        {
          oprot.WriteString(_iter43);
          {
            oprot.WriteListBegin(new TList(TType.Struct, Outpost[_iter43].Count));
            foreach (MsgFort _iter44 in Outpost[_iter43])
            {
              _iter44.Write(oprot);
            }
            oprot.WriteListEnd();
          }
        }
        oprot.WriteMapEnd();
      }
      oprot.WriteFieldEnd();
    }
    // The Stop marker ends the struct; the binary Read loop stops when it reaches it.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Lists and dictionaries are appended through their own ToString, so they show as type names
  /// rather than contents.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgConquestOffenseResponse(");
    __sb.Append("Areas: ");
    __sb.Append(Areas);
    __sb.Append(",Carrier: ");
    __sb.Append(Carrier);
    __sb.Append(",Conquest: ");
    __sb.Append(Conquest);
    __sb.Append(",Conquest_other: ");
    __sb.Append(Conquest_other);
    __sb.Append(",Legions: ");
    __sb.Append(Legions);
    __sb.Append(",Outpost: ");
    __sb.Append(Outpost);
    __sb.Append(")");
    return __sb.ToString();
  }

}
