/*
 * Holds a reply with three lists of MsgVfcSpellInfo (mage, melee and range) and an int of
 * remaining spell points, and moves it to and from Thrift protocols and LitJson trees. Every
 * property setter raises the matching flag in __isset, and Write emits only flagged fields, so a
 * field counts as present only once it has been assigned or read. The binary Read goes through the
 * setters, while the JSON Read sets the backing fields and flags directly. With either reader,
 * fields missing from the input keep their earlier values and flags.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Protocol;

[Serializable]
public class MsgVfcSpellinfoResponse : TBase
{
  /// <summary>
  /// These start as null lists and 0 until a setter or a Read fills them; the setters store the
  /// caller's list reference as given.
  /// </summary>
  private List<MsgVfcSpellInfo> _mage_spell_infos;
  private List<MsgVfcSpellInfo> _melee_spell_infos;
  private List<MsgVfcSpellInfo> _range_spell_infos;
  private int _remain_spell_point;

  /// <summary>
  /// Assigning null still raises the flag, but Write leaves out a null list, so the flag alone does
  /// not guarantee output.
  /// </summary>
  public List<MsgVfcSpellInfo> Mage_spell_infos {
    get {
      return _mage_spell_infos;
    }
    set {
      __isset.mage_spell_infos = true;
      this._mage_spell_infos = value;
    }
  }

  public List<MsgVfcSpellInfo> Melee_spell_infos {
    get {
      return _melee_spell_infos;
    }
    set {
      __isset.melee_spell_infos = true;
      this._melee_spell_infos = value;
    }
  }

  public List<MsgVfcSpellInfo> Range_spell_infos {
    get {
      return _range_spell_infos;
    }
    set {
      __isset.range_spell_infos = true;
      this._range_spell_infos = value;
    }
  }

  public int Remain_spell_point {
    get {
      return _remain_spell_point;
    }
    set {
      __isset.remain_spell_point = true;
      this._remain_spell_point = value;
    }
  }


  /// <summary>
  /// Presence flags shared by the setters, both Read methods and Write. Because this is a public
  /// field, a caller can clear a flag to drop a set value from the next Write.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool mage_spell_infos;
    public bool melee_spell_infos;
    public bool range_spell_infos;
    public bool remain_spell_point;
  }

  /// <summary>
  /// Lists start null and all flags false, so a fresh instance writes an empty struct with just the
  /// stop marker.
  /// </summary>
  public MsgVfcSpellinfoResponse() {
  }

  /// <summary>
  /// Keys are field IDs as strings when use_schema is true, and field names otherwise. For example,
  /// with use_schema true, {"1":[a,b],"4":7} gives a two-element Mage_spell_infos and
  /// Remain_spell_point 7, and leaves the melee and range lists and their flags untouched.
  /// </summary>
  public void Read(LitJson.JsonData _value, bool use_schema) {
    string ls_mage_spell_infos;

    if (use_schema) {
      ls_mage_spell_infos = "1";
    } else {
      ls_mage_spell_infos = "mage_spell_infos";
    }

    // A null lookup skips the field and does not clear its flag. A present entry replaces any
    // earlier list with a fresh one rather than appending to it.
    if (_value[ls_mage_spell_infos] != null) {
      __isset.mage_spell_infos = true;
      this._mage_spell_infos = new List<MsgVfcSpellInfo>();
      {    
        LitJson.JsonData _list16 = _value[ls_mage_spell_infos];
        
        // Each element is decoded by MsgVfcSpellInfo with the same use_schema choice, so nested
        // objects must use the same key convention.
        for (int _i17 = 0; _i17 < _list16.Count; ++_i17){
          MsgVfcSpellInfo _elem18 = new MsgVfcSpellInfo();
          _elem18.Read(_list16[_i17], use_schema);
          this._mage_spell_infos.Add(_elem18);
        }
      }
    }

    string ls_melee_spell_infos;

    if (use_schema) {
      ls_melee_spell_infos = "2";
    } else {
      ls_melee_spell_infos = "melee_spell_infos";
    }

    if (_value[ls_melee_spell_infos] != null) {
      __isset.melee_spell_infos = true;
      this._melee_spell_infos = new List<MsgVfcSpellInfo>();
      {    
        LitJson.JsonData _list20 = _value[ls_melee_spell_infos];
        
        for (int _i21 = 0; _i21 < _list20.Count; ++_i21){
          MsgVfcSpellInfo _elem22 = new MsgVfcSpellInfo();
          _elem22.Read(_list20[_i21], use_schema);
          this._melee_spell_infos.Add(_elem22);
        }
      }
    }

    string ls_range_spell_infos;

    if (use_schema) {
      ls_range_spell_infos = "3";
    } else {
      ls_range_spell_infos = "range_spell_infos";
    }

    if (_value[ls_range_spell_infos] != null) {
      __isset.range_spell_infos = true;
      this._range_spell_infos = new List<MsgVfcSpellInfo>();
      {    
        LitJson.JsonData _list24 = _value[ls_range_spell_infos];
        
        for (int _i25 = 0; _i25 < _list24.Count; ++_i25){
          MsgVfcSpellInfo _elem26 = new MsgVfcSpellInfo();
          _elem26.Read(_list24[_i25], use_schema);
          this._range_spell_infos.Add(_elem26);
        }
      }
    }

    string ls_remain_spell_point;

    if (use_schema) {
      ls_remain_spell_point = "4";
    } else {
      ls_remain_spell_point = "remain_spell_point";
    }

    if (_value[ls_remain_spell_point] != null) {
      __isset.remain_spell_point = true;
      // The explicit LitJson conversion to int decides how non-integer values behave; nothing here
      // checks the range.
      this._remain_spell_point = (int)_value[ls_remain_spell_point];
    }
  }

  /// <summary>
  /// Reads field headers until the stop marker and dispatches on field ID. A known ID with an
  /// unexpected wire type is skipped, as is any unknown ID, so extra fields from a sender do not
  /// break decoding.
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
          // The property is set before any element is read, so even a zero-length list marks the
          // field present. A repeated ID 1 replaces the earlier list instead of extending it.
          if (field.Type == TType.List) {
            {
              Mage_spell_infos = new List<MsgVfcSpellInfo>();
              TList _list15 = iprot.ReadListBegin();
              // The count comes from the list header. Each element reads its own nested struct
              // from the same stream, so it must consume exactly its bytes for the next header to
              // line up.
              for( int _i16 = 0; _i16 < _list15.Count; ++_i16)
              {
                MsgVfcSpellInfo _elem17 = new MsgVfcSpellInfo();
                _elem17 = new MsgVfcSpellInfo();
                _elem17.Read(iprot);
                Mage_spell_infos.Add(_elem17);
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
              Melee_spell_infos = new List<MsgVfcSpellInfo>();
              TList _list18 = iprot.ReadListBegin();
              for( int _i19 = 0; _i19 < _list18.Count; ++_i19)
              {
                MsgVfcSpellInfo _elem20 = new MsgVfcSpellInfo();
                _elem20 = new MsgVfcSpellInfo();
                _elem20.Read(iprot);
                Melee_spell_infos.Add(_elem20);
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
              Range_spell_infos = new List<MsgVfcSpellInfo>();
              TList _list21 = iprot.ReadListBegin();
              for( int _i22 = 0; _i22 < _list21.Count; ++_i22)
              {
                MsgVfcSpellInfo _elem23 = new MsgVfcSpellInfo();
                _elem23 = new MsgVfcSpellInfo();
                _elem23.Read(iprot);
                Range_spell_infos.Add(_elem23);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Remain_spell_point = iprot.ReadI32();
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
  /// Fields go out in ascending ID order. Each list is written as a Struct-typed list whose count
  /// is taken from the list at write time.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgVfcSpellinfoResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Mage_spell_infos != null && __isset.mage_spell_infos) {
      field.Name = "mage_spell_infos";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Mage_spell_infos.Count));
        foreach (MsgVfcSpellInfo _iter27 in Mage_spell_infos)
        {
          _iter27.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Melee_spell_infos != null && __isset.melee_spell_infos) {
      field.Name = "melee_spell_infos";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Melee_spell_infos.Count));
        foreach (MsgVfcSpellInfo _iter28 in Melee_spell_infos)
        {
          _iter28.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Range_spell_infos != null && __isset.range_spell_infos) {
      field.Name = "range_spell_infos";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Range_spell_infos.Count));
        foreach (MsgVfcSpellInfo _iter29 in Range_spell_infos)
        {
          _iter29.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // An int has no null state, so it is written whenever flagged, including 0. When unflagged it
    // is omitted, and a reader keeps its default 0 with the flag off.
    if (__isset.remain_spell_point) {
      field.Name = "remain_spell_point";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Remain_spell_point);
      oprot.WriteFieldEnd();
    }
    // The stop marker ends the reader's field loop, so it must come after the last field.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgVfcSpellinfoResponse(");
    __sb.Append("Mage_spell_infos: ");
    // Appending a List uses its ToString, which for List<T> gives the type name rather than the
    // elements; a null list adds nothing.
    __sb.Append(Mage_spell_infos);
    __sb.Append(",Melee_spell_infos: ");
    __sb.Append(Melee_spell_infos);
    __sb.Append(",Range_spell_infos: ");
    __sb.Append(Range_spell_infos);
    __sb.Append(",Remain_spell_point: ");
    __sb.Append(Remain_spell_point);
    __sb.Append(")");
    return __sb.ToString();
  }

}
