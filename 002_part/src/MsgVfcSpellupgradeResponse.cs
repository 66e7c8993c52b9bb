/*
 * Represents a reply with a list of MsgVfcSpellInfo and an int of remaining spell points, and
 * serializes it to Thrift protocols and from both Thrift and LitJson input. Setters and readers
 * raise __isset flags that Write checks, so only supplied fields are emitted: the list under ID 1
 * and the int under ID 2.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Protocol;

[Serializable]
public class MsgVfcSpellupgradeResponse : TBase
{
  /// <summary>
  /// The list reference from a setter or reader is kept as is; later changes to it show up in the
  /// next Write.
  /// </summary>
  private List<MsgVfcSpellInfo> _spell_infos;
  private int _remain_spell_point;

  public List<MsgVfcSpellInfo> Spell_infos {
    get {
      return _spell_infos;
    }
    set {
      __isset.spell_infos = true;
      this._spell_infos = value;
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


  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool spell_infos;
    public bool remain_spell_point;
  }

  public MsgVfcSpellupgradeResponse() {
  }

  /// <summary>
  /// With use_schema the keys are "1" and "2"; otherwise "spell_infos" and "remain_spell_point".
  /// For example, {"1":[x],"2":0} gives one decoded element and an explicit, flagged 0.
  /// </summary>
  public void Read(LitJson.JsonData _value, bool use_schema) {
    string ls_spell_infos;

    if (use_schema) {
      ls_spell_infos = "1";
    } else {
      ls_spell_infos = "spell_infos";
    }

    // A present entry always builds a new list, discarding any earlier one instead of merging with
    // it.
    if (_value[ls_spell_infos] != null) {
      __isset.spell_infos = true;
      this._spell_infos = new List<MsgVfcSpellInfo>();
      {    
        LitJson.JsonData _list37 = _value[ls_spell_infos];
        
        for (int _i38 = 0; _i38 < _list37.Count; ++_i38){
          MsgVfcSpellInfo _elem39 = new MsgVfcSpellInfo();
          _elem39.Read(_list37[_i38], use_schema);
          this._spell_infos.Add(_elem39);
        }
      }
    }

    string ls_remain_spell_point;

    if (use_schema) {
      ls_remain_spell_point = "2";
    } else {
      ls_remain_spell_point = "remain_spell_point";
    }

    if (_value[ls_remain_spell_point] != null) {
      __isset.remain_spell_point = true;
      this._remain_spell_point = (int)_value[ls_remain_spell_point];
    }
  }

  /// <summary>
  /// Reads fields until the stop marker. Unknown IDs and mismatched types are passed to Skip, so
  /// only IDs 1 and 2 with the expected types change state.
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
              // Elements are read one after another from the same stream, up to the count in the
              // list header.
              Spell_infos = new List<MsgVfcSpellInfo>();
              TList _list40 = iprot.ReadListBegin();
              for( int _i41 = 0; _i41 < _list40.Count; ++_i41)
              {
                MsgVfcSpellInfo _elem42 = new MsgVfcSpellInfo();
                _elem42 = new MsgVfcSpellInfo();
                _elem42.Read(iprot);
                Spell_infos.Add(_elem42);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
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

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgVfcSpellupgradeResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // A list that is flagged but null is omitted, while an empty one is written with count 0.
    if (Spell_infos != null && __isset.spell_infos) {
      field.Name = "spell_infos";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Spell_infos.Count));
        foreach (MsgVfcSpellInfo _iter43 in Spell_infos)
        {
          _iter43.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (__isset.remain_spell_point) {
      field.Name = "remain_spell_point";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Remain_spell_point);
      oprot.WriteFieldEnd();
    }
    // Without this marker a reader's field loop would not end at this struct.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgVfcSpellupgradeResponse(");
    __sb.Append("Spell_infos: ");
    __sb.Append(Spell_infos);
    __sb.Append(",Remain_spell_point: ");
    __sb.Append(Remain_spell_point);
    __sb.Append(")");
    return __sb.ToString();
  }

}
