/*
 * Combines a nested MsgLegion, a list of MsgLegionMember structs and two strings under Thrift
 * field IDs 1 to 4. Data comes in from LitJson, keyed by those IDs as strings or by field names,
 * or from a Thrift protocol. It goes out through Write in ascending ID order. Each setter marks
 * its __isset flag, and Write emits a field only when that flag is set and its value is non-null.
 * Nested structs and list elements are handled by their own classes' Read and Write, which receive
 * the same use_schema choice.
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
public class MsgLegionSingle : TBase
{
  private MsgLegion _legion;
  private List<MsgLegionMember> _members;
  private string _community_link;
  private string _notice;

  public MsgLegionSingle() {
  }

  public MsgLegion Legion
  {
    get
    {
      return _legion;
    }
    set
    {
      __isset.legion = true;
      this._legion = value;
    }
  }

  public List<MsgLegionMember> Members
  {
    get
    {
      return _members;
    }
    set
    {
      __isset.members = true;
      this._members = value;
    }
  }

  public string Community_link
  {
    get
    {
      return _community_link;
    }
    set
    {
      __isset.community_link = true;
      this._community_link = value;
    }
  }

  public string Notice
  {
    get
    {
      return _notice;
    }
    set
    {
      __isset.notice = true;
      this._notice = value;
    }
  }

  /// <summary>
  /// Tracks which fields were assigned. A field assigned null is flagged but Write still leaves it
  /// out.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool legion;
    public bool members;
    public bool community_link;
    public bool notice;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_legion = null;
    if (use_schema) {
      key_legion = "1";
    }else {
      key_legion = "legion";
    }
    // The nested legion is built fresh and filled from its own JSON object, so nothing from a
    // previous value survives a second Read.
    if (_value[key_legion] != null) {
      this.__isset.legion = true;
      Legion = new MsgLegion();
      Legion.Read(_value[key_legion], use_schema);
    }
    string key_members = null;
    if (use_schema) {
      key_members = "2";
    }else {
      key_members = "members";
    }
    // The members array is copied element by element into a new list. An empty array gives an
    // empty list that is still marked set, and Write sends it as a list of zero structs.
    if (_value[key_members] != null) {
      this.__isset.members = true;
      Members = new List<MsgLegionMember>();
      JsonData _list1 = _value[key_members];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgLegionMember _elem3;
        _elem3 = new MsgLegionMember();
        _elem3.Read(_list1[_i2], use_schema);
        Members.Add(_elem3);
      }
    }
    string key_community_link = null;
    if (use_schema) {
      key_community_link = "3";
    }else {
      key_community_link = "community_link";
    }
    // The key checked here is "3" or "community_link"; a present value is cast to string and
    // stored through the setter.
    if (_value[key_community_link] != null) {
      this.__isset.community_link = true;
      Community_link = (string)_value[key_community_link];
    }
    string key_notice = null;
    if (use_schema) {
      key_notice = "4";
    }else {
      key_notice = "notice";
    }
    if (_value[key_notice] != null) {
      this.__isset.notice = true;
      Notice = (string)_value[key_notice];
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
      // Fields are matched by ID, not by position, so they may arrive in any order. A repeated ID
      // overwrites the earlier value.
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.Struct) {
            Legion = new MsgLegion();
            Legion.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          // If field 2 arrives with a type other than List, it is skipped whole and Members keeps
          // its previous value.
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
        case 3:
          if (field.Type == TType.String) {
            Community_link = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.String) {
            Notice = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgLegionSingle");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Legion != null && __isset.legion) {
      field.Name = "legion";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Legion.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Members != null && __isset.members) {
      field.Name = "members";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        // The header count must equal the number of members written next, because readers loop by
        // that count.
        oprot.WriteListBegin(new TList(TType.Struct, Members.Count));
        foreach (MsgLegionMember _iter7 in Members)
        {
          _iter7.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Community_link != null && __isset.community_link) {
      field.Name = "community_link";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Community_link);
      oprot.WriteFieldEnd();
    }
    if (Notice != null && __isset.notice) {
      field.Name = "notice";
      field.Type = TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Notice);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLegionSingle(");
    __sb.Append("Legion: ");
    __sb.Append(Legion);
    __sb.Append(",Members: ");
    // Members prints as the list's type name, not its contents.
    __sb.Append(Members);
    __sb.Append(",Community_link: ");
    __sb.Append(Community_link);
    __sb.Append(",Notice: ");
    __sb.Append(Notice);
    __sb.Append(")");
    return __sb.ToString();
  }

}
