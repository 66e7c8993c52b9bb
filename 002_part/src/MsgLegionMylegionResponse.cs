/*
 * Carries the state of the player's own legion: a meeting countdown, an attendance flag, conquest
 * data, donater and buff lists, a legion record, and a map from string keys to fort lists. Each
 * property setter raises its matching __isset flag. The two Read methods fill properties through
 * those setters, and Write emits only flagged fields, skipping reference-typed ones that are null.
 * The JSON reader and the Thrift reader and writer share the field numbering 1 to 7, so use_schema
 * JSON keys and Thrift IDs line up.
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
public class MsgLegionMylegionResponse : TBase
{
  private int _allience_meeting_expires_in;
  private bool _can_attend;
  private MsgConquest _conquest;
  private List<MsgSealDonater> _donaters;
  private List<MsgLegionBuff> _legion_buff;
  private MsgLegionSingle _legion_single;
  private Dictionary<string, List<MsgFort>> _current_forts;

  public MsgLegionMylegionResponse() {
  }

  public int Allience_meeting_expires_in
  {
    get
    {
      return _allience_meeting_expires_in;
    }
    set
    {
      __isset.allience_meeting_expires_in = true;
      this._allience_meeting_expires_in = value;
    }
  }

  public bool Can_attend
  {
    get
    {
      return _can_attend;
    }
    set
    {
      __isset.can_attend = true;
      this._can_attend = value;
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

  public List<MsgSealDonater> Donaters
  {
    get
    {
      return _donaters;
    }
    set
    {
      __isset.donaters = true;
      this._donaters = value;
    }
  }

  public List<MsgLegionBuff> Legion_buff
  {
    get
    {
      return _legion_buff;
    }
    set
    {
      __isset.legion_buff = true;
      this._legion_buff = value;
    }
  }

  public MsgLegionSingle Legion_single
  {
    get
    {
      return _legion_single;
    }
    set
    {
      __isset.legion_single = true;
      this._legion_single = value;
    }
  }

  public Dictionary<string, List<MsgFort>> Current_forts
  {
    get
    {
      return _current_forts;
    }
    set
    {
      __isset.current_forts = true;
      this._current_forts = value;
    }
  }

  /// <summary>
  /// Presence flags. For the int and bool fields they are the only guard, because those values
  /// cannot be null: a flagged 0 or false is still written.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool allience_meeting_expires_in;
    public bool can_attend;
    public bool conquest;
    public bool donaters;
    public bool legion_buff;
    public bool legion_single;
    public bool current_forts;
  }

  /// <summary>
  /// Each field is looked up under its numeric ID as a string when use_schema is true, otherwise
  /// under its name; for example, can_attend comes from "2" or from "can_attend". Fields whose
  /// value is null are left untouched, so reading into a reused instance keeps earlier values for
  /// them.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_allience_meeting_expires_in = null;
    if (use_schema) {
      key_allience_meeting_expires_in = "1";
    }else {
      key_allience_meeting_expires_in = "allience_meeting_expires_in";
    }
    if (_value[key_allience_meeting_expires_in] != null) {
      this.__isset.allience_meeting_expires_in = true;
      // The explicit LitJson cast expects the stored value to be an integer.
      Allience_meeting_expires_in = (int)_value[key_allience_meeting_expires_in];
    }
    string key_can_attend = null;
    if (use_schema) {
      key_can_attend = "2";
    }else {
      key_can_attend = "can_attend";
    }
    if (_value[key_can_attend] != null) {
      this.__isset.can_attend = true;
      Can_attend = (bool)_value[key_can_attend];
    }
    string key_conquest = null;
    if (use_schema) {
      key_conquest = "3";
    }else {
      key_conquest = "conquest";
    }
    if (_value[key_conquest] != null) {
      this.__isset.conquest = true;
      // A fresh MsgConquest is created before reading, so nested data never merges into a previous
      // object.
      Conquest = new MsgConquest();
      Conquest.Read(_value[key_conquest], use_schema);
    }
    string key_donaters = null;
    if (use_schema) {
      key_donaters = "4";
    }else {
      key_donaters = "donaters";
    }
    if (_value[key_donaters] != null) {
      this.__isset.donaters = true;
      // Each array element is decoded by a new MsgSealDonater in array order; an empty array
      // yields an empty but flagged list.
      Donaters = new List<MsgSealDonater>();
      JsonData _list1 = _value[key_donaters];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgSealDonater _elem3;
        _elem3 = new MsgSealDonater();
        _elem3.Read(_list1[_i2], use_schema);
        Donaters.Add(_elem3);
      }
    }
    string key_legion_buff = null;
    if (use_schema) {
      key_legion_buff = "5";
    }else {
      key_legion_buff = "legion_buff";
    }
    if (_value[key_legion_buff] != null) {
      this.__isset.legion_buff = true;
      Legion_buff = new List<MsgLegionBuff>();
      JsonData _list4 = _value[key_legion_buff];
      for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
        MsgLegionBuff _elem6;
        _elem6 = new MsgLegionBuff();
        _elem6.Read(_list4[_i5], use_schema);
        Legion_buff.Add(_elem6);
      }
    }
    string key_legion_single = null;
    if (use_schema) {
      key_legion_single = "6";
    }else {
      key_legion_single = "legion_single";
    }
    if (_value[key_legion_single] != null) {
      this.__isset.legion_single = true;
      Legion_single = new MsgLegionSingle();
      Legion_single.Read(_value[key_legion_single], use_schema);
    }
    string key_current_forts = null;
    if (use_schema) {
      key_current_forts = "7";
    }else {
      key_current_forts = "current_forts";
    }
    // current_forts is a JSON object whose every property value is an array. For example,
    // {"a":[f1,f2],"b":[]} becomes two entries: "a" with two forts and "b" with an empty list.
    if (_value[key_current_forts] != null) {
      this.__isset.current_forts = true;
      Current_forts = new Dictionary<string, List<MsgFort>>();
      JsonData _map7 = _value[key_current_forts];
      foreach (string _key8 in _map7.Keys) {
        List<MsgFort> _val9;
        _val9 = new List<MsgFort>();
        JsonData _list10 = _map7[_key8];
        for (int _i11 = 0; _i11 < _list10.Count; _i11++) {
          MsgFort _elem12;
          _elem12 = new MsgFort();
          _elem12.Read(_list10[_i11], use_schema);
          _val9.Add(_elem12);
        }
        Current_forts[_key8] = _val9;
      }
    }
  }

  /// <summary>
  /// Loops over fields until the Stop marker. Fields may arrive in any order, and each case checks
  /// the wire type before decoding, skipping on a mismatch so the reader stays aligned.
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
          if (field.Type == TType.I32) {
            Allience_meeting_expires_in = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Bool) {
            Can_attend = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Struct) {
            Conquest = new MsgConquest();
            Conquest.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.List) {
            {
              // Reads exactly the count announced by ReadListBegin; the element type in the list
              // header is not checked.
              Donaters = new List<MsgSealDonater>();
              TList _list13 = iprot.ReadListBegin();
              for( int _i14 = 0; _i14 < _list13.Count; ++_i14)
              {
                MsgSealDonater _elem15;
                _elem15 = new MsgSealDonater();
                _elem15.Read(iprot);
                Donaters.Add(_elem15);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.List) {
            {
              Legion_buff = new List<MsgLegionBuff>();
              TList _list16 = iprot.ReadListBegin();
              for( int _i17 = 0; _i17 < _list16.Count; ++_i17)
              {
                MsgLegionBuff _elem18;
                _elem18 = new MsgLegionBuff();
                _elem18.Read(iprot);
                Legion_buff.Add(_elem18);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.Struct) {
            Legion_single = new MsgLegionSingle();
            Legion_single.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          // Each map entry is a string key followed by a list of forts. Assigning through the
          // indexer means a repeated key keeps the last list read instead of throwing.
          if (field.Type == TType.Map) {
            {
              Current_forts = new Dictionary<string, List<MsgFort>>();
              TMap _map19 = iprot.ReadMapBegin();
              for( int _i20 = 0; _i20 < _map19.Count; ++_i20)
              {
                string _key21;
                List<MsgFort> _val22;
                _key21 = iprot.ReadString();
                {
                  _val22 = new List<MsgFort>();
                  TList _list23 = iprot.ReadListBegin();
                  for( int _i24 = 0; _i24 < _list23.Count; ++_i24)
                  {
                    MsgFort _elem25;
                    _elem25 = new MsgFort();
                    _elem25.Read(iprot);
                    _val22.Add(_elem25);
                  }
                  iprot.ReadListEnd();
                }
                Current_forts[_key21] = _val22;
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
      // ReadFieldEnd follows every field, including skipped ones, to keep the protocol's begin/end
      // pairs balanced.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Fields go out in ID order 1 to 7, each only when its flag is set. Reference-typed fields also
  /// require a non-null value, so setting a property to null suppresses it rather than writing an
  /// empty entry.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgLegionMylegionResponse");
    oprot.WriteStructBegin(struc);
    // One TField is reused; Name, Type and ID are all overwritten before each WriteFieldBegin.
    TField field = new TField();
    if (__isset.allience_meeting_expires_in) {
      field.Name = "allience_meeting_expires_in";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Allience_meeting_expires_in);
      oprot.WriteFieldEnd();
    }
    if (__isset.can_attend) {
      field.Name = "can_attend";
      field.Type = TType.Bool;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Can_attend);
      oprot.WriteFieldEnd();
    }
    if (Conquest != null && __isset.conquest) {
      field.Name = "conquest";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Conquest.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Donaters != null && __isset.donaters) {
      field.Name = "donaters";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Donaters.Count));
        foreach (MsgSealDonater _iter26 in Donaters)
        {
          _iter26.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Legion_buff != null && __isset.legion_buff) {
      field.Name = "legion_buff";
      field.Type = TType.List;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Legion_buff.Count));
        foreach (MsgLegionBuff _iter27 in Legion_buff)
        {
          _iter27.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Legion_single != null && __isset.legion_single) {
      field.Name = "legion_single";
      field.Type = TType.Struct;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      Legion_single.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Current_forts != null && __isset.current_forts) {
      field.Name = "current_forts";
      field.Type = TType.Map;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      {
        // The map header declares string keys, list values and the entry count. Each key is
        // written, then its list header, which carries that key's own fort count. For example, two
        // keys with 3 and 0 forts write header count 2, then lists of 3 and 0.
        oprot.WriteMapBegin(new TMap(TType.String, TType.List, Current_forts.Count));
        foreach (string _iter28 in Current_forts.Keys)
        {
          oprot.WriteString(_iter28);
          {
            oprot.WriteListBegin(new TList(TType.Struct, Current_forts[_iter28].Count));
            foreach (MsgFort _iter29 in Current_forts[_iter28])
            {
              _iter29.Write(oprot);
            }
            oprot.WriteListEnd();
          }
        }
        oprot.WriteMapEnd();
      }
      oprot.WriteFieldEnd();
    }
    // The Stop marker ends the struct; the Read loop relies on it to terminate.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Values are appended through their own ToString, so lists, the map and nested structs appear as
  /// those types print themselves. The int and bool print even when their flags are unset.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLegionMylegionResponse(");
    __sb.Append("Allience_meeting_expires_in: ");
    __sb.Append(Allience_meeting_expires_in);
    __sb.Append(",Can_attend: ");
    __sb.Append(Can_attend);
    __sb.Append(",Conquest: ");
    __sb.Append(Conquest);
    __sb.Append(",Donaters: ");
    __sb.Append(Donaters);
    __sb.Append(",Legion_buff: ");
    __sb.Append(Legion_buff);
    __sb.Append(",Legion_single: ");
    __sb.Append(Legion_single);
    __sb.Append(",Current_forts: ");
    __sb.Append(Current_forts);
    __sb.Append(")");
    return __sb.ToString();
  }

}
