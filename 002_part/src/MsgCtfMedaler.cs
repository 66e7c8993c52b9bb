/*
 * Carries a legion member, a list of title strings and two integer counters, and converts them to
 * and from LitJson trees and a Thrift protocol stream. The list is the only collection field. Both
 * Read methods build a fresh List<string> and append elements in order, and Write sends the count
 * first and then each string. The __isset flags are set by the setters and both readers and
 * checked by Write.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

[Serializable]
public class MsgCtfMedaler : TBase, ICloneable
{
  private MsgLegionMember _lord;
  private List<string> _titles;
  private int _damage_given;
  private int _siege_dev_count;

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool lord;
    public bool titles;
    public bool damage_given;
    public bool siege_dev_count;
  }

  public MsgCtfMedaler() {
  }

  public MsgLegionMember Lord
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

  /// <summary>
  /// The getter hands out the stored list itself, so callers can add to it without touching the
  /// flag; the flag changes only through the setter or a Read.
  /// </summary>
  public List<string> Titles
  {
    get
    {
      return _titles;
    }
    set
    {
      __isset.titles = true;
      this._titles = value;
    }
  }

  public int Damage_given
  {
    get
    {
      return _damage_given;
    }
    set
    {
      __isset.damage_given = true;
      this._damage_given = value;
    }
  }

  public int Siege_dev_count
  {
    get
    {
      return _siege_dev_count;
    }
    set
    {
      __isset.siege_dev_count = true;
      this._siege_dev_count = value;
    }
  }

  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema) {
    string _fname_lord = null;
    if (use_schema) {
      _fname_lord = "1";
    }
    else {
      _fname_lord = "lord";
    }
    if ((object)_v_a_l_u_e[_fname_lord] != null) {
      this.__isset.lord = true;
      this._lord = new MsgLegionMember();
      this.Lord.Read(_v_a_l_u_e[_fname_lord], use_schema);
    }
    string _fname_titles = null;
    if (use_schema) {
      _fname_titles = "2";
    }
    else {
      _fname_titles = "titles";
    }
    // Elements are cast to string from the JSON array in index order; an empty array still marks
    // the field and yields an empty list, which Write sends as a zero-length list.
    if ((object)_v_a_l_u_e[_fname_titles] != null) {
      this.__isset.titles = true;
      this._titles = new List<string>();
      ;
      var _list0 = _v_a_l_u_e[_fname_titles];
      for(int _i1 = 0; _i1 < _list0.Count; ++_i1)
      {
        {
          this.Titles.Add((string)_list0[_i1]);
        }
      }
    }
    string _fname_damage_given = null;
    if (use_schema) {
      _fname_damage_given = "3";
    }
    else {
      _fname_damage_given = "damage_given";
    }
    if ((object)_v_a_l_u_e[_fname_damage_given] != null) {
      this.__isset.damage_given = true;
      this._damage_given = (int)_v_a_l_u_e[_fname_damage_given];
    }
    string _fname_siege_dev_count = null;
    if (use_schema) {
      _fname_siege_dev_count = "4";
    }
    else {
      _fname_siege_dev_count = "siege_dev_count";
    }
    if ((object)_v_a_l_u_e[_fname_siege_dev_count] != null) {
      this.__isset.siege_dev_count = true;
      this._siege_dev_count = (int)_v_a_l_u_e[_fname_siege_dev_count];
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
          if (field.Type == TType.Struct) {
            Lord = new MsgLegionMember();
            Lord.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              // A new list replaces any earlier one, so a repeated field 2 keeps only the last
              // list's elements.
              Titles = new List<string>();
              // The header's count sets how many ReadString calls follow; for example a header
              // with count 3 reads exactly three strings before ReadListEnd.
              TList _list0 = iprot.ReadListBegin();
              for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
              {
                string _elem2 = null;
                _elem2 = iprot.ReadString();
                Titles.Add(_elem2);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Damage_given = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Siege_dev_count = iprot.ReadI32();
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
    TStruct struc = new TStruct("MsgCtfMedaler");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Lord != null && __isset.lord) {
      field.Name = "lord";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Lord.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Titles != null && __isset.titles) {
      field.Name = "titles";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        // The header declares string elements and the current Count, which must match the number
        // of WriteString calls that follow; changing the list during the foreach makes the
        // enumerator throw.
        oprot.WriteListBegin(new TList(TType.String, Titles.Count));
        foreach (string _iter3 in Titles)
        {
          oprot.WriteString(_iter3);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Int fields are written when marked, so an explicit 0 for damage still goes out as field 3.
    if (__isset.damage_given) {
      field.Name = "damage_given";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Damage_given);
      oprot.WriteFieldEnd();
    }
    if (__isset.siege_dev_count) {
      field.Name = "siege_dev_count";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Siege_dev_count);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgCtfMedaler(");
    __sb.Append("Lord: ");
    __sb.Append(Lord== null ? "<null>" : Lord.ToString());
    __sb.Append(",Titles: ");
    // Titles goes through List's own ToString, which gives the type name rather than the elements.
    __sb.Append(Titles);
    __sb.Append(",Damage_given: ");
    __sb.Append(Damage_given);
    __sb.Append(",Siege_dev_count: ");
    __sb.Append(Siege_dev_count);
    __sb.Append(")");
    return __sb.ToString();
  }

  /// <summary>
  /// Shallow copy: the clone shares the lord instance and the same Titles list, so a title added
  /// through either shows in both.
  /// </summary>
  public object Clone() {
    return this.MemberwiseClone();
  }

}
