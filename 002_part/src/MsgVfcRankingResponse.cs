/*
 * Carries a list of MsgLegionMember entries and an integer league offset, and converts them to and
 * from LitJson objects and Thrift streams. The setters raise __isset flags, and those flags decide
 * which fields Write emits. Each member element is parsed and written by its own Read and Write,
 * called once per entry.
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
public class MsgVfcRankingResponse : TBase
{
  private List<MsgLegionMember> _members;
  private int _league_offset;

  public MsgVfcRankingResponse() {
  }

  public List<MsgLegionMember> Members
  {
    get
    {
      return _members;
    }
    set
    {
      // Raises the flag even for null; Write then still omits the field because it also requires a
      // non-null list.
      __isset.members = true;
      this._members = value;
    }
  }

  public int League_offset
  {
    get
    {
      return _league_offset;
    }
    set
    {
      __isset.league_offset = true;
      this._league_offset = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool members;
    public bool league_offset;
  }

  /// <summary>
  /// With use_schema true, members sit under "1" and the offset under "2"; otherwise they sit under
  /// their names. When the key is present, an existing Members list is replaced, not extended.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_members = null;
    if (use_schema) {
      key_members = "1";
    }else {
      key_members = "members";
    }
    if (_value[key_members] != null) {
      this.__isset.members = true;
      Members = new List<MsgLegionMember>();
      JsonData _list1 = _value[key_members];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgLegionMember _elem3;
        _elem3 = new MsgLegionMember();
        // Each member reads itself with the same use_schema flag, so nested entries must use the
        // same key style.
        _elem3.Read(_list1[_i2], use_schema);
        Members.Add(_elem3);
      }
    }
    string key_league_offset = null;
    if (use_schema) {
      key_league_offset = "2";
    }else {
      key_league_offset = "league_offset";
    }
    if (_value[key_league_offset] != null) {
      this.__isset.league_offset = true;
      League_offset = (int)_value[key_league_offset];
    }
  }

  /// <summary>
  /// Field 1 must arrive as a list and field 2 as I32; other types and unknown IDs are skipped. The
  /// list header's count decides how many member structs are read; a count of 10, for example,
  /// reads ten in a row.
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
              Members = new List<MsgLegionMember>();
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgLegionMember _elem6;
                _elem6 = new MsgLegionMember();
                _elem6.Read(iprot);
                Members.Add(_elem6);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            League_offset = iprot.ReadI32();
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
    TStruct struc = new TStruct("MsgVfcRankingResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Members must be non-null and flagged. League_offset below needs only its flag, so an
    // assigned 0 is still sent.
    if (Members != null && __isset.members) {
      field.Name = "members";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The header declares Struct elements and the count before the member bodies, which is
        // what the reader's list loop expects.
        oprot.WriteListBegin(new TList(TType.Struct, Members.Count));
        foreach (MsgLegionMember _iter7 in Members)
        {
          _iter7.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (__isset.league_offset) {
      field.Name = "league_offset";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(League_offset);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Members appears through its own ToString, and a null list adds nothing after the label. The
  /// offset prints as 0 if never set.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgVfcRankingResponse(");
    __sb.Append("Members: ");
    __sb.Append(Members);
    __sb.Append(",League_offset: ");
    __sb.Append(League_offset);
    __sb.Append(")");
    return __sb.ToString();
  }

}
