/*
 * Defines Thrift-serializable message classes for friend operations: a present response, a receive
 * request, two receive responses, a recommendation response and a reject request. Each class keeps
 * private backing fields and a public Isset struct whose flags record which fields have been
 * assigned. Property setters and both Read methods raise those flags. Data comes in either from a
 * LitJson JsonData tree or from a Thrift TProtocol stream. In the JSON tree, fields are keyed by
 * name, or by the field ID as a string when use_schema is true. Data goes out through Write, which
 * emits only flagged fields, and only non-null ones for reference types; nested messages are
 * handled by calling their own Read and Write.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

using LitJson;

/// <summary>
/// 好友接口
/// </summary>
[Serializable]
public class MsgFriendPresentResponse : TBase
{
  /// <summary>
  /// Backing fields. Each pairs with the Isset flag of the same name, and Write treats a value as
  /// present only while that flag is true.
  /// </summary>
  private MsgLord _lord;
  private int _exchange_count;
  private MsgFriend _exchanged_friend;
  private MsgRewardGain _reward;

  /// <summary>
  /// Public and mutable, so code can clear or raise a flag directly without touching the value;
  /// Write follows the flag, not the value.
  /// </summary>
  public Isset __isset;
  /// <summary>
  /// A value type whose bools all default to false, so a fresh message reports nothing set. Writing
  /// it yields an empty struct holding only the stop marker.
  /// </summary>
  [Serializable]
  public struct Isset {
    public bool lord;
    public bool exchange_count;
    public bool exchanged_friend;
    public bool reward;
  }

  /// <summary>
  /// Leaves references null, Exchange_count at 0 and every flag false.
  /// </summary>
  public MsgFriendPresentResponse() {
  }

  public MsgLord Lord {
    get {
      return this._lord;
    }
    set {
      // The flag is raised even when value is null; Write still omits the field because it also
      // checks for null.
      __isset.lord = true;
      this._lord = value;
    }
  }

  public int Exchange_count {
    get {
      return this._exchange_count;
    }
    set {
      // Assigning 0 marks the field present. Leaving Exchange_count untouched writes no field 2,
      // while setting it to 0 writes an I32 field 2 with value 0.
      __isset.exchange_count = true;
      this._exchange_count = value;
    }
  }

  public MsgFriend Exchanged_friend {
    get {
      return this._exchanged_friend;
    }
    set {
      __isset.exchanged_friend = true;
      this._exchanged_friend = value;
    }
  }

  public MsgRewardGain Reward {
    get {
      return this._reward;
    }
    set {
      __isset.reward = true;
      this._reward = value;
    }
  }
  /// <summary>
  /// Fills fields from a JSON object field by field. Entries missing from the JSON leave the
  /// current values and flags as they were, so reading into a reused instance merges rather than
  /// resets.
  /// </summary>
  public void Read (JsonData _val, bool use_schema) {
    string lord = null;
    // The key depends on the mode. With use_schema the key is the Thrift field ID as text, so
    // {"2": 5} sets Exchange_count to 5; without it the key is the field name, as in
    // {"exchange_count": 5}.
    if (use_schema) {
      lord = "1";
    }
    else {
      lord = "lord";
    }
    // Only a non-null entry is read; the flag is raised right before the value is assigned.
    if (_val[lord] != null) {
      __isset.lord = true;
      // A new nested instance replaces any earlier reference instead of being merged into it, and
      // it is read with the same use_schema mode.
      this._lord = new MsgLord ();
      this._lord.Read(_val[lord], use_schema);
    }
    string exchange_count = null;
    if (use_schema) {
      exchange_count = "2";
    }
    else {
      exchange_count = "exchange_count";
    }
    if (_val[exchange_count] != null) {
      __isset.exchange_count = true;
      // Uses JsonData's explicit int conversion, so the JSON value must be one the library can
      // convert to int.
      this._exchange_count = (int)_val[exchange_count];
    }
    string exchanged_friend = null;
    if (use_schema) {
      exchanged_friend = "3";
    }
    else {
      exchanged_friend = "exchanged_friend";
    }
    if (_val[exchanged_friend] != null) {
      __isset.exchanged_friend = true;
      this._exchanged_friend = new MsgFriend ();
      this._exchanged_friend.Read(_val[exchanged_friend], use_schema);
    }
    string reward = null;
    if (use_schema) {
      reward = "4";
    }
    else {
      reward = "reward";
    }
    if (_val[reward] != null) {
      __isset.reward = true;
      this._reward = new MsgRewardGain ();
      this._reward.Read(_val[reward], use_schema);
    }
  }

  /// <summary>
  /// Reads fields in whatever order the stream supplies until the stop marker. Values are assigned
  /// through the properties, so each field read also raises its Isset flag. Fields absent from the
  /// stream keep their prior values.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      // The stop marker ends the struct; every Write in this file emits one after its last field.
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          // A known ID with an unexpected wire type is skipped, not read, so the protocol stays
          // aligned on the next field.
          if (field.Type == TType.Struct) {
            Lord = new MsgLord();
            Lord.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Exchange_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Struct) {
            Exchanged_friend = new MsgFriend();
            Exchanged_friend.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.Struct) {
            Reward = new MsgRewardGain();
            Reward.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Unknown field IDs are skipped whole, letting this reader accept structs that carry extra
        // fields.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Runs after every field, including skipped ones, to keep begin/end calls balanced.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Emits fields in ascending ID order, 1 to 4, each only when its flag is set and, for
  /// references, when it is non-null.
  /// </summary>
  public void Write (TProtocol oprot) {
    TStruct struc = new TStruct("MsgFriendPresentResponse");
    oprot.WriteStructBegin(struc);
    // One TField is reused for every field; Name, Type and ID are all reassigned before each
    // WriteFieldBegin.
    TField field = new TField();
    if (Lord != null && __isset.lord) {
      field.Name = "lord";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Lord.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // An int has no null state, so the flag alone decides whether field 2 is sent.
    if (__isset.exchange_count) {
      field.Name = "exchange_count";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Exchange_count);
      oprot.WriteFieldEnd();
    }
    if (Exchanged_friend != null && __isset.exchanged_friend) {
      field.Name = "exchanged_friend";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Exchanged_friend.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Reward != null && __isset.reward) {
      field.Name = "reward";
      field.Type = TType.Struct;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      Reward.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // Required terminator; the Read(TProtocol) loop relies on it to stop.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Nested messages print "&lt;null&gt;" when unset. Exchange_count prints its current value, 0
  /// when never set, whatever the flag says.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgFriendPresentResponse(");
    __sb.Append("Lord: ");
    __sb.Append(Lord== null ? "<null>" : Lord.ToString());
    __sb.Append(",Exchange_count: ");
    __sb.Append(Exchange_count);
    __sb.Append(",Exchanged_friend: ");
    __sb.Append(Exchanged_friend== null ? "<null>" : Exchanged_friend.ToString());
    __sb.Append(",Reward: ");
    __sb.Append(Reward== null ? "<null>" : Reward.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }

}
/// <summary>
/// Request with a single string field: ID 1, JSON key "exchange_id", or "1" under use_schema.
/// </summary>
[Serializable]
public class MsgFriendReceiveRequest : TBase
{
  private string _exchange_id;

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool exchange_id;
  }

  public MsgFriendReceiveRequest() {
  }

  public string Exchange_id {
    get {
      return this._exchange_id;
    }
    set {
      __isset.exchange_id = true;
      this._exchange_id = value;
    }
  }
  /// <summary>
  /// With use_schema the key is "1"; otherwise it is "exchange_id". An absent or null entry leaves
  /// the field and flag unchanged.
  /// </summary>
  public void Read (JsonData _val, bool use_schema) {
    string exchange_id = null;
    if (use_schema) {
      exchange_id = "1";
    }
    else {
      exchange_id = "exchange_id";
    }
    if (_val[exchange_id] != null) {
      __isset.exchange_id = true;
      // Uses JsonData's explicit string conversion on the entry.
      this._exchange_id = (string)_val[exchange_id];
    }
  }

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
          // Accepted only when the wire type is String; anything else is skipped so the stream
          // stays aligned.
          if (field.Type == TType.String) {
            Exchange_id = iprot.ReadString();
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

  public void Write (TProtocol oprot) {
    TStruct struc = new TStruct("MsgFriendReceiveRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // A null id is left out even when flagged, so an empty struct is sent instead.
    if (Exchange_id != null && __isset.exchange_id) {
      field.Name = "exchange_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Exchange_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgFriendReceiveRequest(");
    __sb.Append("Exchange_id: ");
    // StringBuilder.Append with a null string appends nothing, so an unset id renders as
    // "MsgFriendReceiveRequest(Exchange_id: )".
    __sb.Append(Exchange_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
/// <summary>
/// Response holding a nested MsgLord, two lists of nested structs and two ints, under field IDs 1
/// to 5.
/// </summary>
[Serializable]
public class MsgFriendReceiveResponse : TBase
{
  private MsgLord _lord;
  /// <summary>
  /// Lists are stored by reference; whatever the caller later adds to or removes from an assigned
  /// list is what Write sends.
  /// </summary>
  private List<MsgExchange> _exchanges;
  private int _exchange_count;
  private int _lp_gain;
  private List<MsgRewardGain> _gain_rewards;

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool lord;
    public bool exchanges;
    public bool exchange_count;
    public bool lp_gain;
    public bool gain_rewards;
  }

  public MsgFriendReceiveResponse() {
  }

  public MsgLord Lord {
    get {
      return this._lord;
    }
    set {
      __isset.lord = true;
      this._lord = value;
    }
  }

  /// <summary>
  /// The setter keeps the caller's list itself, not a copy, and flags it even when null.
  /// </summary>
  public List<MsgExchange> Exchanges {
    get {
      return this._exchanges;
    }
    set {
      __isset.exchanges = true;
      this._exchanges = value;
    }
  }

  public int Exchange_count {
    get {
      return this._exchange_count;
    }
    set {
      __isset.exchange_count = true;
      this._exchange_count = value;
    }
  }

  public int Lp_gain {
    get {
      return this._lp_gain;
    }
    set {
      __isset.lp_gain = true;
      this._lp_gain = value;
    }
  }

  public List<MsgRewardGain> Gain_rewards {
    get {
      return this._gain_rewards;
    }
    set {
      __isset.gain_rewards = true;
      this._gain_rewards = value;
    }
  }
  /// <summary>
  /// Same per-field pattern as the other JSON readers, with keys "1" to "5" under use_schema; list
  /// fields are rebuilt from JSON arrays.
  /// </summary>
  public void Read (JsonData _val, bool use_schema) {
    string lord = null;
    if (use_schema) {
      lord = "1";
    }
    else {
      lord = "lord";
    }
    if (_val[lord] != null) {
      __isset.lord = true;
      this._lord = new MsgLord ();
      this._lord.Read(_val[lord], use_schema);
    }
    string exchanges = null;
    if (use_schema) {
      exchanges = "2";
    }
    else {
      exchanges = "exchanges";
    }
    // An empty JSON array still yields an empty list with the flag raised, so Write then sends a
    // list header with count 0.
    if (_val[exchanges] != null) {
      __isset.exchanges = true;
      this._exchanges = new List<MsgExchange> ();
      JsonData _list0 = _val [exchanges];
      // Walks the array by index up to its Count, building one MsgExchange per element in array
      // order.
      for (int _i1 = 0; _i1 < _list0.Count; ++_i1) {
        MsgExchange _elem2;
        _elem2 = new MsgExchange();
        // Each element is read with the caller's use_schema mode, so nested keys follow the same
        // name-or-ID convention.
        _elem2.Read(_list0[_i1], use_schema);
        this._exchanges.Add (_elem2);
      }
    }
    string exchange_count = null;
    if (use_schema) {
      exchange_count = "3";
    }
    else {
      exchange_count = "exchange_count";
    }
    if (_val[exchange_count] != null) {
      __isset.exchange_count = true;
      this._exchange_count = (int)_val[exchange_count];
    }
    string lp_gain = null;
    if (use_schema) {
      lp_gain = "4";
    }
    else {
      lp_gain = "lp_gain";
    }
    if (_val[lp_gain] != null) {
      __isset.lp_gain = true;
      this._lp_gain = (int)_val[lp_gain];
    }
    string gain_rewards = null;
    if (use_schema) {
      gain_rewards = "5";
    }
    else {
      gain_rewards = "gain_rewards";
    }
    if (_val[gain_rewards] != null) {
      __isset.gain_rewards = true;
      this._gain_rewards = new List<MsgRewardGain> ();
      JsonData _list3 = _val [gain_rewards];
      for (int _i4 = 0; _i4 < _list3.Count; ++_i4) {
        MsgRewardGain _elem5;
        _elem5 = new MsgRewardGain();
        _elem5.Read(_list3[_i4], use_schema);
        this._gain_rewards.Add (_elem5);
      }
    }
  }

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
          if (field.Type == TType.Struct) {
            Lord = new MsgLord();
            Lord.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          // A list field is accepted only when the wire type is List; the list is then replaced
          // rather than appended to.
          if (field.Type == TType.List) {
            {
              Exchanges = new List<MsgExchange>();
              // The header supplies the element count; exactly that many nested structs are read
              // in sequence.
              TList _list6 = iprot.ReadListBegin();
              for( int _i7 = 0; _i7 < _list6.Count; ++_i7)
              {
                MsgExchange _elem8;
                _elem8 = new MsgExchange();
                _elem8 = new MsgExchange();
                _elem8.Read(iprot);
                Exchanges.Add(_elem8);
              }
              // Closes the list before ReadFieldEnd, matching the begin/end pairing that Write
              // produces.
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Exchange_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Lp_gain = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.List) {
            {
              Gain_rewards = new List<MsgRewardGain>();
              TList _list9 = iprot.ReadListBegin();
              for( int _i10 = 0; _i10 < _list9.Count; ++_i10)
              {
                MsgRewardGain _elem11;
                _elem11 = new MsgRewardGain();
                _elem11 = new MsgRewardGain();
                _elem11.Read(iprot);
                Gain_rewards.Add(_elem11);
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

  /// <summary>
  /// Writes fields 1 to 5 in order. Lists are sent as Struct-typed list headers followed by each
  /// element's own Write.
  /// </summary>
  public void Write (TProtocol oprot) {
    TStruct struc = new TStruct("MsgFriendReceiveResponse");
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
    if (Exchanges != null && __isset.exchanges) {
      field.Name = "exchanges";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        // The header's count comes from Exchanges.Count before iteration. The list must stay
        // unchanged while writing, and foreach throws if it is modified mid-loop.
        oprot.WriteListBegin(new TList(TType.Struct, Exchanges.Count));
        foreach (MsgExchange _iter12 in Exchanges)
        {
          _iter12.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Like the field that follows, this int field is sent whenever flagged, even with value 0.
    if (__isset.exchange_count) {
      field.Name = "exchange_count";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Exchange_count);
      oprot.WriteFieldEnd();
    }
    if (__isset.lp_gain) {
      field.Name = "lp_gain";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Lp_gain);
      oprot.WriteFieldEnd();
    }
    if (Gain_rewards != null && __isset.gain_rewards) {
      field.Name = "gain_rewards";
      field.Type = TType.List;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Gain_rewards.Count));
        foreach (MsgRewardGain _iter13 in Gain_rewards)
        {
          _iter13.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Lists are passed to Append(object), which prints the list's own ToString rather than its
  /// elements. A null list appends nothing.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgFriendReceiveResponse(");
    __sb.Append("Lord: ");
    __sb.Append(Lord== null ? "<null>" : Lord.ToString());
    __sb.Append(",Exchanges: ");
    __sb.Append(Exchanges);
    __sb.Append(",Exchange_count: ");
    __sb.Append(Exchange_count);
    __sb.Append(",Lp_gain: ");
    __sb.Append(Lp_gain);
    __sb.Append(",Gain_rewards: ");
    __sb.Append(Gain_rewards);
    __sb.Append(")");
    return __sb.ToString();
  }

}
/// <summary>
/// Same five fields, IDs, JSON keys and wire types as MsgFriendReceiveResponse; the struct name
/// passed to WriteStructBegin is the only difference on the wire.
/// </summary>
[Serializable]
public class MsgFriendReceiveallResponse : TBase
{
  private MsgLord _lord;
  private List<MsgExchange> _exchanges;
  private int _exchange_count;
  private int _lp_gain;
  private List<MsgRewardGain> _gain_rewards;

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool lord;
    public bool exchanges;
    public bool exchange_count;
    public bool lp_gain;
    public bool gain_rewards;
  }

  public MsgFriendReceiveallResponse() {
  }

  public MsgLord Lord {
    get {
      return this._lord;
    }
    set {
      __isset.lord = true;
      this._lord = value;
    }
  }

  public List<MsgExchange> Exchanges {
    get {
      return this._exchanges;
    }
    set {
      __isset.exchanges = true;
      this._exchanges = value;
    }
  }

  public int Exchange_count {
    get {
      return this._exchange_count;
    }
    set {
      __isset.exchange_count = true;
      this._exchange_count = value;
    }
  }

  public int Lp_gain {
    get {
      return this._lp_gain;
    }
    set {
      __isset.lp_gain = true;
      this._lp_gain = value;
    }
  }

  public List<MsgRewardGain> Gain_rewards {
    get {
      return this._gain_rewards;
    }
    set {
      __isset.gain_rewards = true;
      this._gain_rewards = value;
    }
  }
  /// <summary>
  /// Keys are "1" to "5" under use_schema, otherwise the field names. Absent entries keep existing
  /// values.
  /// </summary>
  public void Read (JsonData _val, bool use_schema) {
    string lord = null;
    if (use_schema) {
      lord = "1";
    }
    else {
      lord = "lord";
    }
    if (_val[lord] != null) {
      __isset.lord = true;
      this._lord = new MsgLord ();
      this._lord.Read(_val[lord], use_schema);
    }
    string exchanges = null;
    if (use_schema) {
      exchanges = "2";
    }
    else {
      exchanges = "exchanges";
    }
    // A present array replaces the whole list. Elements are read one per index with the same
    // use_schema mode.
    if (_val[exchanges] != null) {
      __isset.exchanges = true;
      this._exchanges = new List<MsgExchange> ();
      JsonData _list14 = _val [exchanges];
      for (int _i15 = 0; _i15 < _list14.Count; ++_i15) {
        MsgExchange _elem16;
        _elem16 = new MsgExchange();
        _elem16.Read(_list14[_i15], use_schema);
        this._exchanges.Add (_elem16);
      }
    }
    string exchange_count = null;
    if (use_schema) {
      exchange_count = "3";
    }
    else {
      exchange_count = "exchange_count";
    }
    if (_val[exchange_count] != null) {
      __isset.exchange_count = true;
      // The int is converted directly from the JSON entry and marked present, even when it is 0.
      this._exchange_count = (int)_val[exchange_count];
    }
    string lp_gain = null;
    if (use_schema) {
      lp_gain = "4";
    }
    else {
      lp_gain = "lp_gain";
    }
    if (_val[lp_gain] != null) {
      __isset.lp_gain = true;
      this._lp_gain = (int)_val[lp_gain];
    }
    string gain_rewards = null;
    if (use_schema) {
      gain_rewards = "5";
    }
    else {
      gain_rewards = "gain_rewards";
    }
    if (_val[gain_rewards] != null) {
      __isset.gain_rewards = true;
      this._gain_rewards = new List<MsgRewardGain> ();
      JsonData _list17 = _val [gain_rewards];
      for (int _i18 = 0; _i18 < _list17.Count; ++_i18) {
        MsgRewardGain _elem19;
        _elem19 = new MsgRewardGain();
        _elem19.Read(_list17[_i18], use_schema);
        this._gain_rewards.Add (_elem19);
      }
    }
  }

  /// <summary>
  /// Reads until the stop marker. Fields with mismatched types or unknown IDs are skipped; the rest
  /// go through the flag-raising properties.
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
          if (field.Type == TType.Struct) {
            Lord = new MsgLord();
            Lord.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          // List field 2 must arrive with wire type List; the reader then reads as many
          // MsgExchange structs as the header's count.
          if (field.Type == TType.List) {
            {
              Exchanges = new List<MsgExchange>();
              TList _list20 = iprot.ReadListBegin();
              for( int _i21 = 0; _i21 < _list20.Count; ++_i21)
              {
                MsgExchange _elem22;
                _elem22 = new MsgExchange();
                _elem22 = new MsgExchange();
                _elem22.Read(iprot);
                Exchanges.Add(_elem22);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Exchange_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Lp_gain = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          // Field 5 is read the same way as field 2, building MsgRewardGain elements.
          if (field.Type == TType.List) {
            {
              Gain_rewards = new List<MsgRewardGain>();
              TList _list23 = iprot.ReadListBegin();
              for( int _i24 = 0; _i24 < _list23.Count; ++_i24)
              {
                MsgRewardGain _elem25;
                _elem25 = new MsgRewardGain();
                _elem25 = new MsgRewardGain();
                _elem25.Read(iprot);
                Gain_rewards.Add(_elem25);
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

  public void Write (TProtocol oprot) {
    // This name is what separates the struct from MsgFriendReceiveResponse when written.
    TStruct struc = new TStruct("MsgFriendReceiveallResponse");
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
    // Omitted when null or unflagged. Otherwise a header with element type Struct and the current
    // count comes first, then the elements.
    if (Exchanges != null && __isset.exchanges) {
      field.Name = "exchanges";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Exchanges.Count));
        foreach (MsgExchange _iter26 in Exchanges)
        {
          _iter26.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (__isset.exchange_count) {
      field.Name = "exchange_count";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Exchange_count);
      oprot.WriteFieldEnd();
    }
    if (__isset.lp_gain) {
      field.Name = "lp_gain";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Lp_gain);
      oprot.WriteFieldEnd();
    }
    if (Gain_rewards != null && __isset.gain_rewards) {
      field.Name = "gain_rewards";
      field.Type = TType.List;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Gain_rewards.Count));
        foreach (MsgRewardGain _iter27 in Gain_rewards)
        {
          _iter27.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Same layout as the other receive response: nested lord via its ToString or "&lt;null&gt;",
  /// lists through Append(object), ints as raw values.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgFriendReceiveallResponse(");
    __sb.Append("Lord: ");
    __sb.Append(Lord== null ? "<null>" : Lord.ToString());
    __sb.Append(",Exchanges: ");
    __sb.Append(Exchanges);
    __sb.Append(",Exchange_count: ");
    __sb.Append(Exchange_count);
    __sb.Append(",Lp_gain: ");
    __sb.Append(Lp_gain);
    __sb.Append(",Gain_rewards: ");
    __sb.Append(Gain_rewards);
    __sb.Append(")");
    return __sb.ToString();
  }

}
/// <summary>
/// Response carrying one list of MsgLegionMember structs as field ID 1, JSON key "members", or "1"
/// under use_schema.
/// </summary>
[Serializable]
public class MsgFriendRecommendResponse : TBase
{
  private List<MsgLegionMember> _members;

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool members;
  }

  public MsgFriendRecommendResponse() {
  }

  public List<MsgLegionMember> Members {
    get {
      return this._members;
    }
    set {
      __isset.members = true;
      this._members = value;
    }
  }
  /// <summary>
  /// An absent or null "members"/"1" entry leaves Members and its flag untouched. An empty array
  /// gives an empty, flagged list.
  /// </summary>
  public void Read (JsonData _val, bool use_schema) {
    string members = null;
    if (use_schema) {
      members = "1";
    }
    else {
      members = "members";
    }
    if (_val[members] != null) {
      __isset.members = true;
      this._members = new List<MsgLegionMember> ();
      JsonData _list28 = _val [members];
      for (int _i29 = 0; _i29 < _list28.Count; ++_i29) {
        MsgLegionMember _elem30;
        _elem30 = new MsgLegionMember();
        // Each member is read recursively with the same use_schema mode and appended in array
        // order.
        _elem30.Read(_list28[_i29], use_schema);
        this._members.Add (_elem30);
      }
    }
  }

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
          // Only a List-typed field 1 is read; the list is replaced by a new one filled with the
          // header's count of members.
          if (field.Type == TType.List) {
            {
              Members = new List<MsgLegionMember>();
              TList _list31 = iprot.ReadListBegin();
              for( int _i32 = 0; _i32 < _list31.Count; ++_i32)
              {
                MsgLegionMember _elem33;
                _elem33 = new MsgLegionMember();
                _elem33 = new MsgLegionMember();
                _elem33.Read(iprot);
                Members.Add(_elem33);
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

  public void Write (TProtocol oprot) {
    TStruct struc = new TStruct("MsgFriendRecommendResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Skipped entirely when Members is null or unflagged, so the written struct holds only the
    // stop marker.
    if (Members != null && __isset.members) {
      field.Name = "members";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The header records element type Struct and Members.Count; each member then writes its
        // own nested struct.
        oprot.WriteListBegin(new TList(TType.Struct, Members.Count));
        foreach (MsgLegionMember _iter34 in Members)
        {
          _iter34.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgFriendRecommendResponse(");
    __sb.Append("Members: ");
    // Printed through Append(object), giving the list's ToString, not the individual members.
    __sb.Append(Members);
    __sb.Append(")");
    return __sb.ToString();
  }

}
/// <summary>
/// Request with a single string field: ID 1, JSON key "applicant_id", or "1" under use_schema.
/// </summary>
[Serializable]
public class MsgFriendRejectRequest : TBase
{
  private string _applicant_id;

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool applicant_id;
  }

  public MsgFriendRejectRequest() {
  }

  public string Applicant_id {
    get {
      return this._applicant_id;
    }
    set {
      __isset.applicant_id = true;
      this._applicant_id = value;
    }
  }
  /// <summary>
  /// Reads the key "1" or "applicant_id" depending on use_schema. Nothing changes when the entry is
  /// absent or null.
  /// </summary>
  public void Read (JsonData _val, bool use_schema) {
    string applicant_id = null;
    if (use_schema) {
      applicant_id = "1";
    }
    else {
      applicant_id = "applicant_id";
    }
    if (_val[applicant_id] != null) {
      __isset.applicant_id = true;
      this._applicant_id = (string)_val[applicant_id];
    }
  }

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
          // Read only when the wire type is String; other types are skipped and the field stays
          // unset.
          if (field.Type == TType.String) {
            Applicant_id = iprot.ReadString();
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

  public void Write (TProtocol oprot) {
    TStruct struc = new TStruct("MsgFriendRejectRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // A null Applicant_id is omitted even if flagged, since WriteString needs a value.
    if (Applicant_id != null && __isset.applicant_id) {
      field.Name = "applicant_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Applicant_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgFriendRejectRequest(");
    __sb.Append("Applicant_id: ");
    // A null Applicant_id appends nothing, leaving "Applicant_id: " followed directly by the
    // closing parenthesis.
    __sb.Append(Applicant_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
