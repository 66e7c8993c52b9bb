/*
 * Carries seven optional fields (four ints, two strings and a list of MsgWorldBossPart) and
 * serializes them to and from a LitJson tree or a Thrift protocol. Whenever the list is read it is
 * rebuilt from scratch. Each element is a new MsgWorldBossPart filled by that class's own Read,
 * using the same key style or protocol. On output, Write calls each element's own Write inside a
 * list header. Setters record presence in __isset, which Write checks so that unset ints are left
 * out rather than sent as 0.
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
public class MsgWorldBoss : TBase
{
  private int _all_out_count;
  private int _all_out_max;
  private string _boss_id;
  private int _expires_in;
  private int _life_time;
  private string _name;
  /// <summary>
  /// This stays null until it is assigned or read. Write skips the list while it is null, even if
  /// its flag is set.
  /// </summary>
  private List<MsgWorldBossPart> _parts;

  public MsgWorldBoss() {
  }

  public int All_out_count
  {
    get
    {
      return _all_out_count;
    }
    set
    {
      __isset.all_out_count = true;
      this._all_out_count = value;
    }
  }

  public int All_out_max
  {
    get
    {
      return _all_out_max;
    }
    set
    {
      __isset.all_out_max = true;
      this._all_out_max = value;
    }
  }

  public string Boss_id
  {
    get
    {
      return _boss_id;
    }
    set
    {
      __isset.boss_id = true;
      this._boss_id = value;
    }
  }

  public int Expires_in
  {
    get
    {
      return _expires_in;
    }
    set
    {
      __isset.expires_in = true;
      this._expires_in = value;
    }
  }

  public int Life_time
  {
    get
    {
      return _life_time;
    }
    set
    {
      __isset.life_time = true;
      this._life_time = value;
    }
  }

  public string Name
  {
    get
    {
      return _name;
    }
    set
    {
      __isset.name = true;
      this._name = value;
    }
  }

  public List<MsgWorldBossPart> Parts
  {
    get
    {
      return _parts;
    }
    set
    {
      __isset.parts = true;
      // The setter stores the caller's list reference. Later changes to that list are what Write
      // emits.
      this._parts = value;
    }
  }

  /// <summary>
  /// Neither Read overload resets these flags. A reused instance keeps earlier values and flags for
  /// fields absent from the new input.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool all_out_count;
    public bool all_out_max;
    public bool boss_id;
    public bool expires_in;
    public bool life_time;
    public bool name;
    public bool parts;
  }

  /// <summary>
  /// With use_schema the keys are "1" through "7", matching the Thrift field IDs; otherwise they
  /// are the snake_case names. A null lookup leaves that field and its flag as they were.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_all_out_count = null;
    if (use_schema) {
      key_all_out_count = "1";
    }else {
      key_all_out_count = "all_out_count";
    }
    if (_value[key_all_out_count] != null) {
      this.__isset.all_out_count = true;
      All_out_count = (int)_value[key_all_out_count];
    }
    string key_all_out_max = null;
    if (use_schema) {
      key_all_out_max = "2";
    }else {
      key_all_out_max = "all_out_max";
    }
    if (_value[key_all_out_max] != null) {
      this.__isset.all_out_max = true;
      All_out_max = (int)_value[key_all_out_max];
    }
    string key_boss_id = null;
    if (use_schema) {
      key_boss_id = "3";
    }else {
      key_boss_id = "boss_id";
    }
    if (_value[key_boss_id] != null) {
      this.__isset.boss_id = true;
      Boss_id = (string)_value[key_boss_id];
    }
    string key_expires_in = null;
    if (use_schema) {
      key_expires_in = "4";
    }else {
      key_expires_in = "expires_in";
    }
    if (_value[key_expires_in] != null) {
      this.__isset.expires_in = true;
      Expires_in = (int)_value[key_expires_in];
    }
    string key_life_time = null;
    if (use_schema) {
      key_life_time = "5";
    }else {
      key_life_time = "life_time";
    }
    if (_value[key_life_time] != null) {
      this.__isset.life_time = true;
      Life_time = (int)_value[key_life_time];
    }
    string key_name = null;
    if (use_schema) {
      key_name = "6";
    }else {
      key_name = "name";
    }
    if (_value[key_name] != null) {
      this.__isset.name = true;
      Name = (string)_value[key_name];
    }
    string key_parts = null;
    if (use_schema) {
      key_parts = "7";
    }else {
      key_parts = "parts";
    }
    if (_value[key_parts] != null) {
      this.__isset.parts = true;
      // A present key replaces any earlier Parts with a new list, so elements from separate reads
      // are never merged.
      Parts = new List<MsgWorldBossPart>();
      JsonData _list1 = _value[key_parts];
      // Iterates by index over the JSON array. An empty array gives an empty, non-null list, which
      // Write still emits as a zero-length list.
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgWorldBossPart _elem3;
        _elem3 = new MsgWorldBossPart();
        // Each element is read with the same use_schema, so nested keys follow the parent's naming
        // style.
        _elem3.Read(_list1[_i2], use_schema);
        Parts.Add(_elem3);
      }
    }
  }

  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    while (true)
    {
      // Reads headers until Stop. IDs outside 1 to 7, and known IDs with the wrong wire type, are
      // skipped so the next header is read from the right position.
      TField field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.I32) {
            All_out_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            All_out_max = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Boss_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Expires_in = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Life_time = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.String) {
            Name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          // Field 7 must be a list. The Count in its header decides how many MsgWorldBossPart
          // structs are read, and ReadListEnd closes the list before ReadFieldEnd.
          if (field.Type == TType.List) {
            {
              Parts = new List<MsgWorldBossPart>();
              TList _list4 = iprot.ReadListBegin();
              // For example, a header with Count 3 gives three new parts, each read from the
              // stream in turn and appended in wire order.
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgWorldBossPart _elem6;
                _elem6 = new MsgWorldBossPart();
                _elem6.Read(iprot);
                Parts.Add(_elem6);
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
    TStruct struc = new TStruct("MsgWorldBoss");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // The four int fields are guarded only by their flags, so an assigned 0 is written but a
    // never-assigned one is not.
    if (__isset.all_out_count) {
      field.Name = "all_out_count";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(All_out_count);
      oprot.WriteFieldEnd();
    }
    if (__isset.all_out_max) {
      field.Name = "all_out_max";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(All_out_max);
      oprot.WriteFieldEnd();
    }
    if (Boss_id != null && __isset.boss_id) {
      field.Name = "boss_id";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Boss_id);
      oprot.WriteFieldEnd();
    }
    if (__isset.expires_in) {
      field.Name = "expires_in";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Expires_in);
      oprot.WriteFieldEnd();
    }
    if (__isset.life_time) {
      field.Name = "life_time";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Life_time);
      oprot.WriteFieldEnd();
    }
    if (Name != null && __isset.name) {
      field.Name = "name";
      field.Type = TType.String;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Name);
      oprot.WriteFieldEnd();
    }
    // The list header declares Struct elements and Parts.Count entries, so exactly that many
    // element writes must follow. Every element must be non-null, because Write is called on each
    // one.
    if (Parts != null && __isset.parts) {
      field.Name = "parts";
      field.Type = TType.List;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Parts.Count));
        foreach (MsgWorldBossPart _iter7 in Parts)
        {
          _iter7.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // The Stop marker ends the struct, and the Read loop relies on it to exit.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgWorldBoss(");
    __sb.Append("All_out_count: ");
    __sb.Append(All_out_count);
    __sb.Append(",All_out_max: ");
    __sb.Append(All_out_max);
    __sb.Append(",Boss_id: ");
    __sb.Append(Boss_id);
    __sb.Append(",Expires_in: ");
    __sb.Append(Expires_in);
    __sb.Append(",Life_time: ");
    __sb.Append(Life_time);
    __sb.Append(",Name: ");
    __sb.Append(Name);
    __sb.Append(",Parts: ");
    // Append(object) on a List gives its type name, not its elements, so the contents of Parts do
    // not appear in this text.
    __sb.Append(Parts);
    __sb.Append(")");
    return __sb.ToString();
  }

}
