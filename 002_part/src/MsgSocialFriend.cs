/*
 * Holds a record of four strings (IDs 1 to 4) and six integers (IDs 5 to 10), and converts it to
 * and from JSON and a Thrift protocol stream. Each setter raises its __isset flag; both Read
 * methods fill fields through those setters, and Write emits fields in ID order, requiring a
 * raised flag for all ten and also a non-null value for the four strings. The same IDs, as decimal
 * strings, serve as JSON keys when use_schema is true, so "10" selects Invite_expires_in.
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
public class MsgSocialFriend : TBase
{
  /// <summary>
  /// String fields hold IDs 1 to 4 and the int fields below IDs 5 to 10; this order matches Read,
  /// Write and ToString.
  /// </summary>
  private string _lord_id;
  private string _social_id;
  private string _social_invite_token;
  private string _name;
  private int _level;
  private int _rank;
  private int _villains_fame;
  private int _colosseum_win_count_best;
  private int _exchange_expires_in;
  private int _invite_expires_in;

  public MsgSocialFriend() {
  }

  /// <summary>
  /// Setting any property, even to null or 0, raises its flag; that flag, not the value, is what
  /// Write checks first.
  /// </summary>
  public string Lord_id
  {
    get
    {
      return _lord_id;
    }
    set
    {
      __isset.lord_id = true;
      this._lord_id = value;
    }
  }

  public string Social_id
  {
    get
    {
      return _social_id;
    }
    set
    {
      __isset.social_id = true;
      this._social_id = value;
    }
  }

  public string Social_invite_token
  {
    get
    {
      return _social_invite_token;
    }
    set
    {
      __isset.social_invite_token = true;
      this._social_invite_token = value;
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

  public int Level
  {
    get
    {
      return _level;
    }
    set
    {
      __isset.level = true;
      this._level = value;
    }
  }

  public int Rank
  {
    get
    {
      return _rank;
    }
    set
    {
      __isset.rank = true;
      this._rank = value;
    }
  }

  public int Villains_fame
  {
    get
    {
      return _villains_fame;
    }
    set
    {
      __isset.villains_fame = true;
      this._villains_fame = value;
    }
  }

  public int Colosseum_win_count_best
  {
    get
    {
      return _colosseum_win_count_best;
    }
    set
    {
      __isset.colosseum_win_count_best = true;
      this._colosseum_win_count_best = value;
    }
  }

  public int Exchange_expires_in
  {
    get
    {
      return _exchange_expires_in;
    }
    set
    {
      __isset.exchange_expires_in = true;
      this._exchange_expires_in = value;
    }
  }

  public int Invite_expires_in
  {
    get
    {
      return _invite_expires_in;
    }
    set
    {
      __isset.invite_expires_in = true;
      this._invite_expires_in = value;
    }
  }

  /// <summary>
  /// Presence flags, one per field; the six int flags alone tell an unset value from an explicit 0,
  /// and nothing here clears them, so reading into a reused instance keeps earlier flags.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool lord_id;
    public bool social_id;
    public bool social_invite_token;
    public bool name;
    public bool level;
    public bool rank;
    public bool villains_fame;
    public bool colosseum_win_count_best;
    public bool exchange_expires_in;
    public bool invite_expires_in;
  }

  /// <summary>
  /// Each field is looked up under its numeric key when use_schema is true, otherwise under its
  /// name; fields whose lookup yields null keep their current values and flags.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_lord_id = null;
    if (use_schema) {
      key_lord_id = "1";
    }else {
      key_lord_id = "lord_id";
    }
    if (_value[key_lord_id] != null) {
      this.__isset.lord_id = true;
      Lord_id = (string)_value[key_lord_id];
    }
    string key_social_id = null;
    if (use_schema) {
      key_social_id = "2";
    }else {
      key_social_id = "social_id";
    }
    if (_value[key_social_id] != null) {
      this.__isset.social_id = true;
      Social_id = (string)_value[key_social_id];
    }
    string key_social_invite_token = null;
    if (use_schema) {
      key_social_invite_token = "3";
    }else {
      key_social_invite_token = "social_invite_token";
    }
    if (_value[key_social_invite_token] != null) {
      this.__isset.social_invite_token = true;
      Social_invite_token = (string)_value[key_social_invite_token];
    }
    string key_name = null;
    if (use_schema) {
      key_name = "4";
    }else {
      key_name = "name";
    }
    // The explicit string conversion requires a string-typed JSON value, so a number under this
    // key fails the cast rather than being skipped.
    if (_value[key_name] != null) {
      this.__isset.name = true;
      Name = (string)_value[key_name];
    }
    string key_level = null;
    if (use_schema) {
      key_level = "5";
    }else {
      key_level = "level";
    }
    // The int fields use LitJson's explicit int conversion, so each JSON value for IDs 5 to 10
    // must hold an integer; for example {"level": 12} sets Level to 12.
    if (_value[key_level] != null) {
      this.__isset.level = true;
      Level = (int)_value[key_level];
    }
    string key_rank = null;
    if (use_schema) {
      key_rank = "6";
    }else {
      key_rank = "rank";
    }
    if (_value[key_rank] != null) {
      this.__isset.rank = true;
      Rank = (int)_value[key_rank];
    }
    string key_villains_fame = null;
    if (use_schema) {
      key_villains_fame = "7";
    }else {
      key_villains_fame = "villains_fame";
    }
    if (_value[key_villains_fame] != null) {
      this.__isset.villains_fame = true;
      Villains_fame = (int)_value[key_villains_fame];
    }
    string key_colosseum_win_count_best = null;
    if (use_schema) {
      key_colosseum_win_count_best = "8";
    }else {
      key_colosseum_win_count_best = "colosseum_win_count_best";
    }
    if (_value[key_colosseum_win_count_best] != null) {
      this.__isset.colosseum_win_count_best = true;
      Colosseum_win_count_best = (int)_value[key_colosseum_win_count_best];
    }
    string key_exchange_expires_in = null;
    if (use_schema) {
      key_exchange_expires_in = "9";
    }else {
      key_exchange_expires_in = "exchange_expires_in";
    }
    if (_value[key_exchange_expires_in] != null) {
      this.__isset.exchange_expires_in = true;
      Exchange_expires_in = (int)_value[key_exchange_expires_in];
    }
    string key_invite_expires_in = null;
    if (use_schema) {
      key_invite_expires_in = "10";
    }else {
      key_invite_expires_in = "invite_expires_in";
    }
    if (_value[key_invite_expires_in] != null) {
      this.__isset.invite_expires_in = true;
      Invite_expires_in = (int)_value[key_invite_expires_in];
    }
  }

  public void Read (TProtocol iprot)
  {
    // Reads one field header at a time until Stop; fields may arrive in any order, and a repeated
    // ID simply overwrites the earlier value.
    iprot.ReadStructBegin();
    while (true)
    {
      TField field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      // Each case checks the wire type before reading; a mismatch such as ID 5 sent as String goes
      // to TProtocolUtil.Skip, leaving Level as it was.
      switch (field.ID)
      {
        case 1:
          // The string IDs 1 to 4 expect wire type String; ReadString returns the value that the
          // setter then stores and flags.
          if (field.Type == TType.String) {
            Lord_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Social_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Social_invite_token = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.String) {
            Name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Level = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.I32) {
            Rank = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.I32) {
            Villains_fame = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.I32) {
            Colosseum_win_count_best = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.I32) {
            Exchange_expires_in = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // ID 10 is the highest handled; its value lands in Invite_expires_in only when sent as
        // I32.
        case 10:
          if (field.Type == TType.I32) {
            Invite_expires_in = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // IDs outside 1 to 10 are skipped whole, so data with extra fields still reads.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // ReadFieldEnd runs after every field, skipped ones included, to close the header opened by
      // ReadFieldBegin.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgSocialFriend");
    oprot.WriteStructBegin(struc);
    // One TField is reused for all ten fields; each branch overwrites Name, Type and ID before
    // WriteFieldBegin, so no earlier value leaks into a later header.
    TField field = new TField();
    // Strings need both a raised flag and a non-null value; assigning null through a setter raises
    // the flag yet the field is still omitted.
    if (Lord_id != null && __isset.lord_id) {
      field.Name = "lord_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Lord_id);
      oprot.WriteFieldEnd();
    }
    if (Social_id != null && __isset.social_id) {
      field.Name = "social_id";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Social_id);
      oprot.WriteFieldEnd();
    }
    if (Social_invite_token != null && __isset.social_invite_token) {
      field.Name = "social_invite_token";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Social_invite_token);
      oprot.WriteFieldEnd();
    }
    if (Name != null && __isset.name) {
      field.Name = "name";
      field.Type = TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Name);
      oprot.WriteFieldEnd();
    }
    // From here the int fields are written on the flag alone, so a flagged 0 is sent while an
    // unflagged value is omitted.
    if (__isset.level) {
      field.Name = "level";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Level);
      oprot.WriteFieldEnd();
    }
    if (__isset.rank) {
      field.Name = "rank";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Rank);
      oprot.WriteFieldEnd();
    }
    if (__isset.villains_fame) {
      field.Name = "villains_fame";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Villains_fame);
      oprot.WriteFieldEnd();
    }
    if (__isset.colosseum_win_count_best) {
      field.Name = "colosseum_win_count_best";
      field.Type = TType.I32;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Colosseum_win_count_best);
      oprot.WriteFieldEnd();
    }
    if (__isset.exchange_expires_in) {
      field.Name = "exchange_expires_in";
      field.Type = TType.I32;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Exchange_expires_in);
      oprot.WriteFieldEnd();
    }
    if (__isset.invite_expires_in) {
      field.Name = "invite_expires_in";
      field.Type = TType.I32;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Invite_expires_in);
      oprot.WriteFieldEnd();
    }
    // The Stop marker ends the field list; Read relies on it to leave its loop.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// All ten fields print in ID order; unset ints show 0 and null strings show nothing after their
  /// label.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgSocialFriend(");
    __sb.Append("Lord_id: ");
    __sb.Append(Lord_id);
    __sb.Append(",Social_id: ");
    __sb.Append(Social_id);
    __sb.Append(",Social_invite_token: ");
    __sb.Append(Social_invite_token);
    __sb.Append(",Name: ");
    __sb.Append(Name);
    __sb.Append(",Level: ");
    __sb.Append(Level);
    __sb.Append(",Rank: ");
    __sb.Append(Rank);
    __sb.Append(",Villains_fame: ");
    __sb.Append(Villains_fame);
    __sb.Append(",Colosseum_win_count_best: ");
    __sb.Append(Colosseum_win_count_best);
    __sb.Append(",Exchange_expires_in: ");
    __sb.Append(Exchange_expires_in);
    __sb.Append(",Invite_expires_in: ");
    __sb.Append(Invite_expires_in);
    __sb.Append(")");
    return __sb.ToString();
  }

}
