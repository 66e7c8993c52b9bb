/*
 * Carries three lists of MsgVfcOppInfo entries, split into easy, normal and hard, plus an integer
 * count of remaining refreshes, and moves them between memory, LitJson objects and Thrift streams.
 * Each setter raises its __isset flag. Write sends a field only when that flag is up and, for the
 * lists, the list is non-null. Both Read methods update in place: a list found in the input
 * replaces the old one wholesale, while fields missing from the input keep their prior values.
 * Elements handle their own parsing and writing through their Read and Write methods.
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
public class MsgVfcRefreshResponse : TBase
{
  /// <summary>
  /// The three lists share an element type and differ only in field ID: 1 for easy, 2 for normal
  /// and 3 for hard.
  /// </summary>
  private List<MsgVfcOppInfo> _easy_opp_infos;
  private List<MsgVfcOppInfo> _normal_opp_infos;
  private List<MsgVfcOppInfo> _hard_opp_infos;
  private int _remain_refresh_count;

  public MsgVfcRefreshResponse() {
  }

  public List<MsgVfcOppInfo> Easy_opp_infos
  {
    get
    {
      return _easy_opp_infos;
    }
    // Raises the flag even for a null value; Write still omits the field then, because it also
    // requires a non-null list.
    set
    {
      __isset.easy_opp_infos = true;
      this._easy_opp_infos = value;
    }
  }

  public List<MsgVfcOppInfo> Normal_opp_infos
  {
    get
    {
      return _normal_opp_infos;
    }
    set
    {
      __isset.normal_opp_infos = true;
      this._normal_opp_infos = value;
    }
  }

  public List<MsgVfcOppInfo> Hard_opp_infos
  {
    get
    {
      return _hard_opp_infos;
    }
    set
    {
      __isset.hard_opp_infos = true;
      this._hard_opp_infos = value;
    }
  }

  public int Remain_refresh_count
  {
    get
    {
      return _remain_refresh_count;
    }
    // Setting the count, even to 0, raises its flag so Write emits field 4.
    set
    {
      __isset.remain_refresh_count = true;
      this._remain_refresh_count = value;
    }
  }

  /// <summary>
  /// Public presence flags used by Read, the setters and Write. A caller can lower one to keep a
  /// field that is still held out of the output.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool easy_opp_infos;
    public bool normal_opp_infos;
    public bool hard_opp_infos;
    public bool remain_refresh_count;
  }

  /// <summary>
  /// JSON keys are the IDs "1" to "4" when use_schema is true, else the field names. For example,
  /// with use_schema false, a two-entry array under "hard_opp_infos" and 2 under
  /// "remain_refresh_count" yield a two-element Hard_opp_infos and a count of 2, leaving the easy
  /// and normal lists untouched.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_easy_opp_infos = null;
    if (use_schema) {
      key_easy_opp_infos = "1";
    }else {
      key_easy_opp_infos = "easy_opp_infos";
    }
    if (_value[key_easy_opp_infos] != null) {
      this.__isset.easy_opp_infos = true;
      Easy_opp_infos = new List<MsgVfcOppInfo>();
      JsonData _list1 = _value[key_easy_opp_infos];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgVfcOppInfo _elem3;
        _elem3 = new MsgVfcOppInfo();
        // Elements are read with the same use_schema choice, so nested entries must use the same
        // key style as the outer object.
        _elem3.Read(_list1[_i2], use_schema);
        Easy_opp_infos.Add(_elem3);
      }
    }
    string key_normal_opp_infos = null;
    if (use_schema) {
      key_normal_opp_infos = "2";
    }else {
      key_normal_opp_infos = "normal_opp_infos";
    }
    if (_value[key_normal_opp_infos] != null) {
      this.__isset.normal_opp_infos = true;
      Normal_opp_infos = new List<MsgVfcOppInfo>();
      JsonData _list4 = _value[key_normal_opp_infos];
      for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
        MsgVfcOppInfo _elem6;
        _elem6 = new MsgVfcOppInfo();
        _elem6.Read(_list4[_i5], use_schema);
        Normal_opp_infos.Add(_elem6);
      }
    }
    string key_hard_opp_infos = null;
    if (use_schema) {
      key_hard_opp_infos = "3";
    }else {
      key_hard_opp_infos = "hard_opp_infos";
    }
    if (_value[key_hard_opp_infos] != null) {
      this.__isset.hard_opp_infos = true;
      Hard_opp_infos = new List<MsgVfcOppInfo>();
      JsonData _list7 = _value[key_hard_opp_infos];
      for (int _i8 = 0; _i8 < _list7.Count; _i8++) {
        MsgVfcOppInfo _elem9;
        _elem9 = new MsgVfcOppInfo();
        _elem9.Read(_list7[_i8], use_schema);
        Hard_opp_infos.Add(_elem9);
      }
    }
    string key_remain_refresh_count = null;
    if (use_schema) {
      key_remain_refresh_count = "4";
    }else {
      key_remain_refresh_count = "remain_refresh_count";
    }
    if (_value[key_remain_refresh_count] != null) {
      this.__isset.remain_refresh_count = true;
      // Uses LitJson's explicit int conversion, so the count must be held as an integer.
      Remain_refresh_count = (int)_value[key_remain_refresh_count];
    }
  }

  /// <summary>
  /// Loops over field headers until Stop. IDs 1 to 3 are read only as lists and ID 4 only as I32.
  /// Anything else is passed to TProtocolUtil.Skip so the next header is read from the right
  /// position.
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
              Easy_opp_infos = new List<MsgVfcOppInfo>();
              // The header's count fixes how many structs follow. Each is read fully by its own
              // Read before the next begins, and ReadListEnd closes the list.
              TList _list10 = iprot.ReadListBegin();
              for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
              {
                MsgVfcOppInfo _elem12;
                _elem12 = new MsgVfcOppInfo();
                _elem12.Read(iprot);
                Easy_opp_infos.Add(_elem12);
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
              Normal_opp_infos = new List<MsgVfcOppInfo>();
              TList _list13 = iprot.ReadListBegin();
              for( int _i14 = 0; _i14 < _list13.Count; ++_i14)
              {
                MsgVfcOppInfo _elem15;
                _elem15 = new MsgVfcOppInfo();
                _elem15.Read(iprot);
                Normal_opp_infos.Add(_elem15);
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
              Hard_opp_infos = new List<MsgVfcOppInfo>();
              TList _list16 = iprot.ReadListBegin();
              for( int _i17 = 0; _i17 < _list16.Count; ++_i17)
              {
                MsgVfcOppInfo _elem18;
                _elem18 = new MsgVfcOppInfo();
                _elem18.Read(iprot);
                Hard_opp_infos.Add(_elem18);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Remain_refresh_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Called for every field, including skipped ones, to pair each ReadFieldBegin.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes fields in ID order using one reused TField, then the Stop marker the reader's loop
  /// waits for.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgVfcRefreshResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Easy_opp_infos != null && __isset.easy_opp_infos) {
      field.Name = "easy_opp_infos";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The list header records the Struct element type and the count. For example, 5 easy
        // entries produce a header with count 5 followed by five struct bodies.
        oprot.WriteListBegin(new TList(TType.Struct, Easy_opp_infos.Count));
        foreach (MsgVfcOppInfo _iter19 in Easy_opp_infos)
        {
          _iter19.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Normal_opp_infos != null && __isset.normal_opp_infos) {
      field.Name = "normal_opp_infos";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Normal_opp_infos.Count));
        foreach (MsgVfcOppInfo _iter20 in Normal_opp_infos)
        {
          _iter20.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Hard_opp_infos != null && __isset.hard_opp_infos) {
      field.Name = "hard_opp_infos";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Hard_opp_infos.Count));
        foreach (MsgVfcOppInfo _iter21 in Hard_opp_infos)
        {
          _iter21.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // The count has no null state, so only its flag decides whether it is sent.
    if (__isset.remain_refresh_count) {
      field.Name = "remain_refresh_count";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Remain_refresh_count);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Lists appear through their own ToString, with nothing after the label when null. The count
  /// prints even if never set, as 0.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgVfcRefreshResponse(");
    __sb.Append("Easy_opp_infos: ");
    __sb.Append(Easy_opp_infos);
    __sb.Append(",Normal_opp_infos: ");
    __sb.Append(Normal_opp_infos);
    __sb.Append(",Hard_opp_infos: ");
    __sb.Append(Hard_opp_infos);
    __sb.Append(",Remain_refresh_count: ");
    __sb.Append(Remain_refresh_count);
    __sb.Append(")");
    return __sb.ToString();
  }

}
