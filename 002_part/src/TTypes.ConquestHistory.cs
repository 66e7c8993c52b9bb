/*
 * Defines message types for conquest-history exchanges: two request/response pairs and a
 * per-report history record. Each type can fill itself from a LitJson tree or from a Thrift
 * protocol stream, and can write itself back to a Thrift protocol. Every property setter raises a
 * flag in the type's Isset struct. Write emits a field only when that flag is set and, for
 * reference types, the value is non-null, so the flags rather than default values decide what goes
 * out. Response types hold nested MsgConquest, MsgConquestHistory, MsgConquestArea and MsgLegion
 * values and hand each one to that type's own Read or Write. Neither Read method clears fields
 * first, so reading into a used instance keeps any field the input lacks.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

/// <summary>
/// Request carrying three string identifiers under Thrift field IDs 1, 2 and 3. Any of them may be
/// absent, and absent fields stay null with their flags false.
/// </summary>
[Serializable]
public class MsgConquestForthistoryRequest : TBase {
  /// <summary>
  /// Backing fields stay null until a setter or a Read call assigns them. The JSON Read assigns
  /// them directly and sets the matching flag itself.
  /// </summary>
  private string _link_id;
  private string _legion_id;
  private string _fort_id;

  public string Link_id {
    get {
      return _link_id;
    }
    // The flag is raised even when the value is null. Write still skips a null string, so setting
    // null leaves the flag true but sends nothing.
    set {
      __isset.link_id = true;
      this._link_id = value;
    }
  }

  public string Legion_id {
    get {
      return _legion_id;
    }
    set {
      __isset.legion_id = true;
      this._legion_id = value;
    }
  }

  public string Fort_id {
    get {
      return _fort_id;
    }
    set {
      __isset.fort_id = true;
      this._fort_id = value;
    }
  }


  /// <summary>
  /// Public so callers can clear a flag directly. Clearing it drops that field from Write without
  /// changing the stored value.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool link_id;
    public bool legion_id;
    public bool fort_id;
  }

  public MsgConquestForthistoryRequest() {
  }

  /// <summary>
  /// Fills fields from a LitJson object. use_schema chooses whether keys are the numeric field IDs
  /// or the field names.
  /// </summary>
  public void Read (LitJson.JsonData _value_, bool use_schema) {
    string f;
    if (use_schema) {
      // Concatenating with an empty string turns the ID into a string key. With use_schema true,
      // {"1":"abc"} fills Link_id with "abc".
      f = "" + 1;
    } else {
      f = "link_id";
    }
    // A field is taken only when the lookup yields a non-null value. Otherwise both the field and
    // its flag keep their previous state.
    if (_value_[f] != null) {
      __isset.link_id = true;
      // The explicit LitJson cast expects the JSON value to hold a string.
      this._link_id = (string)_value_[f];
    }
    if (use_schema) {
      f = "" + 2;
    } else {
      f = "legion_id";
    }
    if (_value_[f] != null) {
      __isset.legion_id = true;
      this._legion_id = (string)_value_[f];
    }
    if (use_schema) {
      f = "" + 3;
    } else {
      f = "fort_id";
    }
    if (_value_[f] != null) {
      __isset.fort_id = true;
      this._fort_id = (string)_value_[f];
    }
  }

  /// <summary>
  /// Reads fields in whatever order the stream presents them, until the Stop marker. It assigns
  /// through the setters, so each field read also raises its flag.
  /// </summary>
  public void Read (TProtocol iprot) {
    TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      // The writer ends every struct with a Stop field, so this is the only exit from the loop.
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          // A field ID 1 that arrives with a non-string wire type is skipped rather than misread,
          // and Link_id keeps its prior value.
          if (field.Type == TType.String) {
            Link_id = iprot.ReadString();
          } else {
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Legion_id = iprot.ReadString();
          } else {
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Fort_id = iprot.ReadString();
          } else {
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Unknown field IDs are skipped over, which lets this reader accept input that carries
        // extra fields.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Must run after every field, including skipped ones, to keep the protocol's field framing
      // in step.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes the present fields in ascending ID order, then a Stop marker that ends the struct for
  /// the reader.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgConquestForthistoryRequest");
    oprot.WriteStructBegin(struc);
    // One TField is reused. Name, Type and ID are all reassigned before each WriteFieldBegin, so
    // no value carries over between fields.
    TField field = new TField();
    // Needs both the set flag and a non-null value. A flag set to true with a null string writes
    // nothing.
    if (Link_id != null && __isset.link_id) {
      field.Name = "link_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Link_id);
      oprot.WriteFieldEnd();
    }
    if (Legion_id != null && __isset.legion_id) {
      field.Name = "legion_id";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Legion_id);
      oprot.WriteFieldEnd();
    }
    if (Fort_id != null && __isset.fort_id) {
      field.Name = "fort_id";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Fort_id);
      oprot.WriteFieldEnd();
    }
    // The reader's loop relies on this Stop marker to know the struct's fields have ended.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Null strings are appended as empty text, so an unset id appears as "Link_id: " with nothing
  /// after it.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgConquestForthistoryRequest(");
    __sb.Append("Link_id: ");
    __sb.Append(Link_id);
    __sb.Append(",Legion_id: ");
    __sb.Append(Legion_id);
    __sb.Append(",Fort_id: ");
    __sb.Append(Fort_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
/// <summary>
/// Response pairing one MsgConquest (ID 1) with a list of MsgConquestHistory records (ID 2).
/// </summary>
[Serializable]
public class MsgConquestForthistoryResponse : TBase {
  private MsgConquest _conquest;
  private List<MsgConquestHistory> _histories;

  public MsgConquest Conquest {
    get {
      return _conquest;
    }
    set {
      __isset.conquest = true;
      this._conquest = value;
    }
  }

  public List<MsgConquestHistory> Histories {
    get {
      return _histories;
    }
    set {
      __isset.histories = true;
      this._histories = value;
    }
  }


  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool conquest;
    public bool histories;
  }

  public MsgConquestForthistoryResponse() {
  }

  public void Read (LitJson.JsonData _value_, bool use_schema) {
    string f;
    if (use_schema) {
      f = "" + 1;
    } else {
      f = "conquest";
    }
    // The nested MsgConquest is built fresh and filled by its own JSON Read with the same
    // use_schema value, so nested keys follow the same naming scheme.
    if (_value_[f] != null) {
      __isset.conquest = true;
      this._conquest = new MsgConquest();
      _conquest.Read(_value_[f], use_schema);
    }
    if (use_schema) {
      f = "" + 2;
    } else {
      f = "histories";
    }
    // Each element of the JSON array becomes a new MsgConquestHistory read the same way. An empty
    // array yields an empty list with the flag set.
    if (_value_[f] != null) {
      __isset.histories = true;
      this._histories = new List<MsgConquestHistory>();
      LitJson.JsonData _tmpA2 = _value_[f];
      for (int _i4 = 0; _i4 < _tmpA2.Count; _i4++) {
        MsgConquestHistory _elem5 = new MsgConquestHistory();
        _elem5.Read(_tmpA2[_i4], use_schema);
        _histories.Add(_elem5);
      }
    }
  }

  public void Read (TProtocol iprot) {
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
          // A struct field is read by delegating to MsgConquest.Read on the same protocol. That
          // call consumes the nested struct through its own Stop marker.
          if (field.Type == TType.Struct) {
            Conquest = new MsgConquest();
            Conquest.Read(iprot);
          } else {
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          // Only the field's wire type is checked here, not the list header's element type. The
          // count from the header drives how many elements are read as MsgConquestHistory structs.
          if (field.Type == TType.List) {
            {
              // Assigning through the property raises the flag and replaces any earlier list
              // instead of appending to it.
              Histories = new List<MsgConquestHistory>();
              TList _list8 = iprot.ReadListBegin();
              for( int _i9 = 0; _i9 < _list8.Count; ++_i9)
              {
                MsgConquestHistory _elem10 = new MsgConquestHistory();
                _elem10 = new MsgConquestHistory();
                _elem10.Read(iprot);
                Histories.Add(_elem10);
              }
              // Closes the list framing opened by ReadListBegin. The field-end call then follows.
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
    TStruct struc = new TStruct("MsgConquestForthistoryResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Conquest != null && __isset.conquest) {
      field.Name = "conquest";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Conquest.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // An empty but non-null list is still written, as a list header with count 0.
    if (Histories != null && __isset.histories) {
      field.Name = "histories";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        // The header declares the element type as Struct and the element count. A reader uses that
        // count to know how many elements follow.
        oprot.WriteListBegin(new TList(TType.Struct, Histories.Count));
        foreach (MsgConquestHistory _iter11 in Histories)
        {
          _iter11.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgConquestForthistoryResponse(");
    __sb.Append("Conquest: ");
    __sb.Append(Conquest== null ? "<null>" : Conquest.ToString());
    __sb.Append(",Histories: ");
    // The list is appended through its own ToString, not element by element.
    __sb.Append(Histories);
    __sb.Append(")");
    return __sb.ToString();
  }

}
/// <summary>
/// One history record with a report id, four integer scores and counts, two MsgLegionMember
/// participants and a Created_ago value. Clone gives a shallow copy.
/// </summary>
[Serializable]
public class MsgConquestHistory : TBase, ICloneable {
  private string _report_id;
  /// <summary>
  /// Integer fields default to 0. Their flag is what tells an explicit 0 apart from a value that
  /// was never supplied.
  /// </summary>
  private int _defense_point;
  private int _offense_point;
  /// <summary>
  /// Nested member objects are only created when present in the input or assigned by a caller.
  /// Otherwise they stay null.
  /// </summary>
  private MsgLegionMember _defense_member;
  private MsgLegionMember _offense_member;
  private int _defense_win_count;
  private int _offense_win_count;
  private int _created_ago;

  public string Report_id {
    get {
      return _report_id;
    }
    set {
      __isset.report_id = true;
      this._report_id = value;
    }
  }

  public int Defense_point {
    get {
      return _defense_point;
    }
    set {
      __isset.defense_point = true;
      this._defense_point = value;
    }
  }

  public int Offense_point {
    get {
      return _offense_point;
    }
    set {
      __isset.offense_point = true;
      this._offense_point = value;
    }
  }

  public MsgLegionMember Defense_member {
    get {
      return _defense_member;
    }
    set {
      __isset.defense_member = true;
      this._defense_member = value;
    }
  }

  public MsgLegionMember Offense_member {
    get {
      return _offense_member;
    }
    set {
      __isset.offense_member = true;
      this._offense_member = value;
    }
  }

  public int Defense_win_count {
    get {
      return _defense_win_count;
    }
    set {
      __isset.defense_win_count = true;
      this._defense_win_count = value;
    }
  }

  public int Offense_win_count {
    get {
      return _offense_win_count;
    }
    set {
      __isset.offense_win_count = true;
      this._offense_win_count = value;
    }
  }

  public int Created_ago {
    get {
      return _created_ago;
    }
    set {
      __isset.created_ago = true;
      this._created_ago = value;
    }
  }


  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool report_id;
    public bool defense_point;
    public bool offense_point;
    public bool defense_member;
    public bool offense_member;
    public bool defense_win_count;
    public bool offense_win_count;
    public bool created_ago;
  }

  public MsgConquestHistory() {
  }

  public void Read (LitJson.JsonData _value_, bool use_schema) {
    string f;
    if (use_schema) {
      f = "" + 1;
    } else {
      f = "report_id";
    }
    if (_value_[f] != null) {
      __isset.report_id = true;
      this._report_id = (string)_value_[f];
    }
    if (use_schema) {
      f = "" + 2;
    } else {
      f = "defense_point";
    }
    if (_value_[f] != null) {
      __isset.defense_point = true;
      // The explicit LitJson cast expects the JSON value to hold an int.
      this._defense_point = (int)_value_[f];
    }
    if (use_schema) {
      f = "" + 3;
    } else {
      f = "offense_point";
    }
    if (_value_[f] != null) {
      __isset.offense_point = true;
      this._offense_point = (int)_value_[f];
    }
    if (use_schema) {
      f = "" + 4;
    } else {
      f = "defense_member";
    }
    // Each participant is read by a new MsgLegionMember using the same use_schema value, so its
    // keys follow the same scheme.
    if (_value_[f] != null) {
      __isset.defense_member = true;
      this._defense_member = new MsgLegionMember();
      _defense_member.Read(_value_[f], use_schema);
    }
    if (use_schema) {
      f = "" + 5;
    } else {
      f = "offense_member";
    }
    if (_value_[f] != null) {
      __isset.offense_member = true;
      this._offense_member = new MsgLegionMember();
      _offense_member.Read(_value_[f], use_schema);
    }
    if (use_schema) {
      f = "" + 6;
    } else {
      f = "defense_win_count";
    }
    if (_value_[f] != null) {
      __isset.defense_win_count = true;
      this._defense_win_count = (int)_value_[f];
    }
    if (use_schema) {
      f = "" + 7;
    } else {
      f = "offense_win_count";
    }
    if (_value_[f] != null) {
      __isset.offense_win_count = true;
      this._offense_win_count = (int)_value_[f];
    }
    if (use_schema) {
      f = "" + 8;
    } else {
      f = "created_ago";
    }
    if (_value_[f] != null) {
      __isset.created_ago = true;
      this._created_ago = (int)_value_[f];
    }
  }

  public void Read (TProtocol iprot) {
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
          if (field.Type == TType.String) {
            Report_id = iprot.ReadString();
          } else {
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          // Integer fields are accepted only with wire type I32. Any other type is skipped and the
          // old value kept.
          if (field.Type == TType.I32) {
            Defense_point = iprot.ReadI32();
          } else {
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Offense_point = iprot.ReadI32();
          } else {
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          // Defense and offense members are independent fields (IDs 4 and 5). Either may be
          // missing, leaving that property null.
          if (field.Type == TType.Struct) {
            Defense_member = new MsgLegionMember();
            Defense_member.Read(iprot);
          } else {
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.Struct) {
            Offense_member = new MsgLegionMember();
            Offense_member.Read(iprot);
          } else {
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.I32) {
            Defense_win_count = iprot.ReadI32();
          } else {
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.I32) {
            Offense_win_count = iprot.ReadI32();
          } else {
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.I32) {
            Created_ago = iprot.ReadI32();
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
    TStruct struc = new TStruct("MsgConquestHistory");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Report_id != null && __isset.report_id) {
      field.Name = "report_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Report_id);
      oprot.WriteFieldEnd();
    }
    // Integer fields are gated only on their flag, since they cannot be null. After Defense_point
    // = 0 through the setter, a 0 is written, while a never-set field is omitted.
    if (__isset.defense_point) {
      field.Name = "defense_point";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Defense_point);
      oprot.WriteFieldEnd();
    }
    if (__isset.offense_point) {
      field.Name = "offense_point";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Offense_point);
      oprot.WriteFieldEnd();
    }
    // Member structs are written by their own Write between this field's begin and end calls.
    if (Defense_member != null && __isset.defense_member) {
      field.Name = "defense_member";
      field.Type = TType.Struct;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      Defense_member.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Offense_member != null && __isset.offense_member) {
      field.Name = "offense_member";
      field.Type = TType.Struct;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      Offense_member.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (__isset.defense_win_count) {
      field.Name = "defense_win_count";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Defense_win_count);
      oprot.WriteFieldEnd();
    }
    if (__isset.offense_win_count) {
      field.Name = "offense_win_count";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Offense_win_count);
      oprot.WriteFieldEnd();
    }
    // Created_ago is the last field, ID 8. WriteFieldStop follows it directly.
    if (__isset.created_ago) {
      field.Name = "created_ago";
      field.Type = TType.I32;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Created_ago);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Null members print as "&lt;null&gt;". Integers print their current value whether or not their
  /// flag is set.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgConquestHistory(");
    __sb.Append("Report_id: ");
    __sb.Append(Report_id);
    __sb.Append(",Defense_point: ");
    __sb.Append(Defense_point);
    __sb.Append(",Offense_point: ");
    __sb.Append(Offense_point);
    __sb.Append(",Defense_member: ");
    __sb.Append(Defense_member== null ? "<null>" : Defense_member.ToString());
    __sb.Append(",Offense_member: ");
    __sb.Append(Offense_member== null ? "<null>" : Offense_member.ToString());
    __sb.Append(",Defense_win_count: ");
    __sb.Append(Defense_win_count);
    __sb.Append(",Offense_win_count: ");
    __sb.Append(Offense_win_count);
    __sb.Append(",Created_ago: ");
    __sb.Append(Created_ago);
    __sb.Append(")");
    return __sb.ToString();
  }


  /// <summary>
  /// MemberwiseClone copies the integers, the string reference and the Isset struct by value. The
  /// two MsgLegionMember objects stay shared, so editing a member through the clone also changes
  /// the original's member.
  /// </summary>
  public object Clone() {
    return MemberwiseClone();
  }

}
/// <summary>
/// Request carrying a single string identifier under Thrift field ID 1.
/// </summary>
[Serializable]
public class MsgConquestHistoryRequest : TBase {
  private string _link_id;

  public string Link_id {
    get {
      return _link_id;
    }
    set {
      __isset.link_id = true;
      this._link_id = value;
    }
  }


  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool link_id;
  }

  public MsgConquestHistoryRequest() {
  }

  /// <summary>
  /// With use_schema the key is "1", otherwise "link_id". A null or absent lookup leaves Link_id
  /// and its flag as they were.
  /// </summary>
  public void Read (LitJson.JsonData _value_, bool use_schema) {
    string f;
    if (use_schema) {
      f = "" + 1;
    } else {
      f = "link_id";
    }
    if (_value_[f] != null) {
      __isset.link_id = true;
      this._link_id = (string)_value_[f];
    }
  }

  /// <summary>
  /// Same loop shape as the other readers: stop on the Stop marker, read ID 1 only if it is a
  /// string, skip everything else.
  /// </summary>
  public void Read (TProtocol iprot) {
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
          if (field.Type == TType.String) {
            Link_id = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgConquestHistoryRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // An unset or null Link_id produces a struct containing only the Stop marker.
    if (Link_id != null && __isset.link_id) {
      field.Name = "link_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Link_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgConquestHistoryRequest(");
    __sb.Append("Link_id: ");
    __sb.Append(Link_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
/// <summary>
/// Response holding a MsgConquest (ID 1), defense and offense lists of MsgConquestArea (IDs 2 and
/// 3) and a list of MsgLegion (ID 4).
/// </summary>
[Serializable]
public class MsgConquestHistoryResponse : TBase {
  private MsgConquest _conquest;
  private List<MsgConquestArea> _defense_areas;
  private List<MsgConquestArea> _offense_areas;
  private List<MsgLegion> _legions;

  public MsgConquest Conquest {
    get {
      return _conquest;
    }
    set {
      __isset.conquest = true;
      this._conquest = value;
    }
  }

  public List<MsgConquestArea> Defense_areas {
    get {
      return _defense_areas;
    }
    set {
      __isset.defense_areas = true;
      this._defense_areas = value;
    }
  }

  public List<MsgConquestArea> Offense_areas {
    get {
      return _offense_areas;
    }
    set {
      __isset.offense_areas = true;
      this._offense_areas = value;
    }
  }

  public List<MsgLegion> Legions {
    get {
      return _legions;
    }
    set {
      __isset.legions = true;
      this._legions = value;
    }
  }


  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool conquest;
    public bool defense_areas;
    public bool offense_areas;
    public bool legions;
  }

  public MsgConquestHistoryResponse() {
  }

  /// <summary>
  /// Fills each field from the JSON object when its key is present. The key is a numeric ID string
  /// under use_schema, otherwise the field name.
  /// </summary>
  public void Read (LitJson.JsonData _value_, bool use_schema) {
    string f;
    if (use_schema) {
      f = "" + 1;
    } else {
      f = "conquest";
    }
    if (_value_[f] != null) {
      __isset.conquest = true;
      this._conquest = new MsgConquest();
      _conquest.Read(_value_[f], use_schema);
    }
    if (use_schema) {
      f = "" + 2;
    } else {
      f = "defense_areas";
    }
    // Defense and offense areas use the same element type but separate keys. Each builds its own
    // new list, element by element, in array order.
    if (_value_[f] != null) {
      __isset.defense_areas = true;
      this._defense_areas = new List<MsgConquestArea>();
      LitJson.JsonData _tmpA25 = _value_[f];
      for (int _i27 = 0; _i27 < _tmpA25.Count; _i27++) {
        MsgConquestArea _elem28 = new MsgConquestArea();
        _elem28.Read(_tmpA25[_i27], use_schema);
        _defense_areas.Add(_elem28);
      }
    }
    if (use_schema) {
      f = "" + 3;
    } else {
      f = "offense_areas";
    }
    if (_value_[f] != null) {
      __isset.offense_areas = true;
      this._offense_areas = new List<MsgConquestArea>();
      LitJson.JsonData _tmpA29 = _value_[f];
      for (int _i31 = 0; _i31 < _tmpA29.Count; _i31++) {
        MsgConquestArea _elem32 = new MsgConquestArea();
        _elem32.Read(_tmpA29[_i31], use_schema);
        _offense_areas.Add(_elem32);
      }
    }
    if (use_schema) {
      f = "" + 4;
    } else {
      f = "legions";
    }
    // Each legion element is filled by MsgLegion's own JSON Read with the same use_schema value.
    if (_value_[f] != null) {
      __isset.legions = true;
      this._legions = new List<MsgLegion>();
      LitJson.JsonData _tmpA33 = _value_[f];
      for (int _i35 = 0; _i35 < _tmpA33.Count; _i35++) {
        MsgLegion _elem36 = new MsgLegion();
        _elem36.Read(_tmpA33[_i35], use_schema);
        _legions.Add(_elem36);
      }
    }
  }

  public void Read (TProtocol iprot) {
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
          if (field.Type == TType.Struct) {
            Conquest = new MsgConquest();
            Conquest.Read(iprot);
          } else {
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          // Each list field replaces its list with a new one sized by the header's count. Elements
          // are appended in stream order, so order is kept across a write and read.
          if (field.Type == TType.List) {
            {
              Defense_areas = new List<MsgConquestArea>();
              TList _list40 = iprot.ReadListBegin();
              for( int _i41 = 0; _i41 < _list40.Count; ++_i41)
              {
                MsgConquestArea _elem42 = new MsgConquestArea();
                _elem42 = new MsgConquestArea();
                _elem42.Read(iprot);
                Defense_areas.Add(_elem42);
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
              Offense_areas = new List<MsgConquestArea>();
              TList _list46 = iprot.ReadListBegin();
              for( int _i47 = 0; _i47 < _list46.Count; ++_i47)
              {
                MsgConquestArea _elem48 = new MsgConquestArea();
                _elem48 = new MsgConquestArea();
                _elem48.Read(iprot);
                Offense_areas.Add(_elem48);
              }
              iprot.ReadListEnd();
            }
          } else {
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.List) {
            {
              // Legions follow the same list pattern, with each element read as a MsgLegion
              // struct.
              Legions = new List<MsgLegion>();
              TList _list52 = iprot.ReadListBegin();
              for( int _i53 = 0; _i53 < _list52.Count; ++_i53)
              {
                MsgLegion _elem54 = new MsgLegion();
                _elem54 = new MsgLegion();
                _elem54.Read(iprot);
                Legions.Add(_elem54);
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
    TStruct struc = new TStruct("MsgConquestHistoryResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Conquest != null && __isset.conquest) {
      field.Name = "conquest";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Conquest.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // The three list fields are written one after another, each framed by its own list begin and
    // end inside its field begin and end.
    if (Defense_areas != null && __isset.defense_areas) {
      field.Name = "defense_areas";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Defense_areas.Count));
        foreach (MsgConquestArea _iter55 in Defense_areas)
        {
          _iter55.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Offense_areas != null && __isset.offense_areas) {
      field.Name = "offense_areas";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Offense_areas.Count));
        foreach (MsgConquestArea _iter56 in Offense_areas)
        {
          _iter56.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Legions is written last, and only when non-null and flagged. An empty list still produces a
    // zero-count header.
    if (Legions != null && __isset.legions) {
      field.Name = "legions";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Legions.Count));
        foreach (MsgLegion _iter57 in Legions)
        {
          _iter57.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// The Conquest entry prints "&lt;null&gt;" when absent. The three lists are appended through
  /// their own ToString.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgConquestHistoryResponse(");
    __sb.Append("Conquest: ");
    __sb.Append(Conquest== null ? "<null>" : Conquest.ToString());
    __sb.Append(",Defense_areas: ");
    __sb.Append(Defense_areas);
    __sb.Append(",Offense_areas: ");
    __sb.Append(Offense_areas);
    __sb.Append(",Legions: ");
    __sb.Append(Legions);
    __sb.Append(")");
    return __sb.ToString();
  }

}
