/*
 * Defines message classes for item actions (using an item, buying from a shop, limit counts, and a
 * request/response pair around a JSON string and a cash item), each able to move its fields
 * through a Thrift protocol or from a LitJson tree. Every class follows one pattern: private
 * backing fields, properties whose setters raise a flag in the nested Isset struct, a JSON Read
 * keyed either by field number or by field name, a binary Read that loops over tagged fields until
 * a stop marker, and a Write that emits only flagged fields. The Isset flags are the shared state
 * that decides what Write sends, so values must be assigned through the properties, not the
 * private fields, before Write is called. Nested message types are read and written by calling
 * their own Read and Write, so a response's wire layout depends on those types too.
 */
using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

/// <summary>
/// Request message carrying a JSON string, a popup flag and an integer hash; field numbers 1, 2 and
/// 3 are the wire identifiers used by both Read overloads and by Write.
/// </summary>
[Serializable]
public class MsgItemSwayitemRequest : TBase
{
  /// <summary>
  /// Serialized only when non-null and flagged; a null here is left out of the output even if the
  /// flag is set.
  /// </summary>
  private string _sway_items_json;
  /// <summary>
  /// A bool defaults to false, so only the Isset flag tells an explicit false apart from a value
  /// that was never set.
  /// </summary>
  private bool _is_popup;
  private int _hash_value;

  /// <summary>
  /// Per-field presence flags; each one starts false, is raised by the matching property setter and
  /// is read by Write to decide which fields go on the wire.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool sway_items_json;
    public bool is_popup;
    public bool hash_value;
  }

  /// <summary>
  /// Leaves every Isset flag false, so a fresh instance writes an empty struct (only the stop
  /// marker) until properties are assigned.
  /// </summary>
  public MsgItemSwayitemRequest() {
  }

  public string Sway_items_json {
    get {
      return _sway_items_json;
    }
    set {
      // Raising the flag in the setter means any assignment, including null or the default value,
      // marks the field present for Write.
      __isset.sway_items_json = true;
      this._sway_items_json = value;
    }
  }

  public bool Is_popup {
    get {
      return _is_popup;
    }
    set {
      __isset.is_popup = true;
      this._is_popup = value;
    }
  }

  public int Hash_value {
    get {
      return _hash_value;
    }
    set {
      __isset.hash_value = true;
      this._hash_value = value;
    }
  }

  /// <summary>
  /// Fills fields from a parsed JSON object; with use_schema true the keys are the field numbers as
  /// strings ("1", "2", "3"), otherwise the field names such as "sway_items_json". Fields whose key
  /// yields null are left as they were, so reusing an instance keeps older values and flags.
  /// </summary>
  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
          string _tmp0;
          if (use_schema) {
            _tmp0 = "1";
          } else {
            _tmp0 = "sway_items_json";
          }
    // Presence test: only a non-null lookup counts; a JSON value that is present but null is
    // treated the same as absent.
    if (_v_a_l_u_e[_tmp0] != null) {
      __isset.sway_items_json = true;
      // The explicit cast relies on the JSON node holding the matching kind of value; the setter
      // then raises the same flag again.
      Sway_items_json = (string)_v_a_l_u_e[_tmp0];
    }
          string _tmp1;
          if (use_schema) {
            _tmp1 = "2";
          } else {
            _tmp1 = "is_popup";
          }
    if (_v_a_l_u_e[_tmp1] != null) {
      __isset.is_popup = true;
      Is_popup = (bool)_v_a_l_u_e[_tmp1];
    }
          string _tmp2;
          if (use_schema) {
            _tmp2 = "3";
          } else {
            _tmp2 = "hash_value";
          }
    if (_v_a_l_u_e[_tmp2] != null) {
      __isset.hash_value = true;
      Hash_value = (int)_v_a_l_u_e[_tmp2];
    }
  }

  /// <summary>
  /// Reads one struct from a Thrift protocol, accepting fields in any order and leaving fields that
  /// never appear untouched, including their Isset flags.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    // Exits only on the stop marker; each loop pass consumes exactly one field header, its value
    // and its field end.
    while (true)
    {
      TField field = iprot.ReadFieldBegin();
      // The stop marker ends the struct, so a sender that omits fields simply produces fewer
      // passes through the loop.
      if (field.Type == TType.Stop) { 
        break;
      }
      // Dispatch is by field number, not name; a field is accepted only if both its number and its
      // wire type match, e.g. id 2 must arrive as Bool.
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.String) {
            Sway_items_json = iprot.ReadString();
          } else { 
            // A known id with an unexpected type is skipped whole, so the stream stays aligned for
            // the next field header instead of misreading its bytes.
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Bool) {
            Is_popup = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Hash_value = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Unknown ids are skipped, which lets this reader accept messages that carry fields added
        // later by the sender.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Must run after every field, whether read or skipped, to balance the ReadFieldBegin above.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Emits the struct header, each flagged field in ascending id order, then the stop marker that
  /// the binary Read loop waits for.
  /// </summary>
  public void Write (TProtocol oprot) {
    TStruct struc = new TStruct("MsgItemSwayitemRequest");
    oprot.WriteStructBegin(struc);
    // A single TField is reused; its name, type and id are overwritten before each
    // WriteFieldBegin.
    TField field = new TField();
    // Reference fields need both checks: a flagged null is skipped, because there is no value to
    // write.
    if (Sway_items_json != null && __isset.sway_items_json) {
      field.Name = "sway_items_json";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Sway_items_json);
      oprot.WriteFieldEnd();
    }
    // Value-type fields depend only on the flag, so an explicit false is written while an unset
    // field is left out.
    if (__isset.is_popup) {
      field.Name = "is_popup";
      field.Type = TType.Bool;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_popup);
      oprot.WriteFieldEnd();
    }
    if (__isset.hash_value) {
      field.Name = "hash_value";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Hash_value);
      oprot.WriteFieldEnd();
    }
    // The stop marker is always written, even when no field was flagged, so readers can end their
    // loop.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints every property regardless of its Isset flag, so unset value fields appear as their
  /// defaults (False, 0) and an unset string appears empty.
  /// </summary>
  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("MsgItemSwayitemRequest(");
    __sb.Append("Sway_items_json: ");
    __sb.Append(Sway_items_json);
    __sb.Append(",Is_popup: ");
    __sb.Append(Is_popup);
    __sb.Append(",Hash_value: ");
    __sb.Append(Hash_value);
    __sb.Append(")");
    return __sb.ToString();
  }

}

/// <summary>
/// Response wrapping a single nested MsgCashItem at field id 1.
/// </summary>
[Serializable]
public class MsgItemSwayitemResponse : TBase
{
  /// <summary>
  /// Owned nested message; Read always replaces it with a new instance rather than filling an
  /// existing one.
  /// </summary>
  private MsgCashItem _cash_item;

  /// <summary>
  /// The single flag cash_item controls whether Write emits field 1.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool cash_item;
  }

  public MsgItemSwayitemResponse() {
  }

  public MsgCashItem Cash_item {
    get {
      return _cash_item;
    }
    set {
      __isset.cash_item = true;
      this._cash_item = value;
    }
  }

  /// <summary>
  /// Delegates the nested object to MsgCashItem's own JSON Read with the same use_schema setting,
  /// so the whole tree is read in one key style.
  /// </summary>
  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
          string _tmp3;
          if (use_schema) {
            _tmp3 = "1";
          } else {
            _tmp3 = "cash_item";
          }
    if (_v_a_l_u_e[_tmp3] != null) {
      __isset.cash_item = true;
      // A new instance is created on every read, so earlier references held by callers are not
      // modified.
      Cash_item = new MsgCashItem();
      Cash_item.Read(_v_a_l_u_e[_tmp3], use_schema);
    }
  }

  /// <summary>
  /// Field 1 must arrive as a Struct; the nested struct is consumed by MsgCashItem.Read, which
  /// reads its own begin, fields and end.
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
          // Type check guards against reading a non-struct value as a nested message; mismatches
          // are skipped.
          if (field.Type == TType.Struct) {
            Cash_item = new MsgCashItem();
            Cash_item.Read(iprot);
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
  /// Writes field 1 only when the cash item is present and flagged; the nested struct writes its
  /// own header and stop marker.
  /// </summary>
  public void Write (TProtocol oprot) {
    TStruct struc = new TStruct("MsgItemSwayitemResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // A set-but-null cash item is omitted, leaving the receiver to see the field as absent.
    if (Cash_item != null && __isset.cash_item) {
      field.Name = "cash_item";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Cash_item.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("MsgItemSwayitemResponse(");
    __sb.Append("Cash_item: ");
    // A null cash item prints as the literal <null> instead of an empty string.
    __sb.Append(Cash_item == null ? "<null>" : Cash_item.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }

}

/// <summary>
/// Request with two string identifiers, field_id at id 1 and slot_id at id 2, both sent as Thrift
/// strings.
/// </summary>
[Serializable]
public class MsgItemTrampbuyRequest : TBase
{
  /// <summary>
  /// Both identifiers are strings on the wire, so any numeric meaning is left to the receiver.
  /// </summary>
  private string _field_id;
  private string _slot_id;

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool field_id;
    public bool slot_id;
  }

  public MsgItemTrampbuyRequest() {
  }

  public string Field_id {
    get {
      return _field_id;
    }
    set {
      __isset.field_id = true;
      this._field_id = value;
    }
  }

  public string Slot_id {
    get {
      return _slot_id;
    }
    set {
      __isset.slot_id = true;
      this._slot_id = value;
    }
  }

  /// <summary>
  /// With use_schema true the keys are "1" and "2"; otherwise "field_id" and "slot_id".
  /// </summary>
  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
          string _tmp4;
          if (use_schema) {
            _tmp4 = "1";
          } else {
            _tmp4 = "field_id";
          }
    // A missing or null key keeps the earlier value, so this Read never clears a field.
    if (_v_a_l_u_e[_tmp4] != null) {
      __isset.field_id = true;
      Field_id = (string)_v_a_l_u_e[_tmp4];
    }
          string _tmp5;
          if (use_schema) {
            _tmp5 = "2";
          } else {
            _tmp5 = "slot_id";
          }
    if (_v_a_l_u_e[_tmp5] != null) {
      __isset.slot_id = true;
      Slot_id = (string)_v_a_l_u_e[_tmp5];
    }
  }

  /// <summary>
  /// Accepts the two string fields in any order; anything else, including a non-string under id 1
  /// or 2, is skipped.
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
          if (field.Type == TType.String) {
            Field_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Slot_id = iprot.ReadString();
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
  /// Each string is written only when non-null and flagged, so an empty string is sent but a null
  /// is not.
  /// </summary>
  public void Write (TProtocol oprot) {
    TStruct struc = new TStruct("MsgItemTrampbuyRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Assigning null through the property raises the flag yet still keeps this field off the wire.
    if (Field_id != null && __isset.field_id) {
      field.Name = "field_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Field_id);
      oprot.WriteFieldEnd();
    }
    // Same check as above for the slot identifier at id 2.
    if (Slot_id != null && __isset.slot_id) {
      field.Name = "slot_id";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Slot_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Null strings append as nothing, so an unset value shows as an empty gap after its label.
  /// </summary>
  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("MsgItemTrampbuyRequest(");
    __sb.Append("Field_id: ");
    __sb.Append(Field_id);
    __sb.Append(",Slot_id: ");
    __sb.Append(Slot_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}

/// <summary>
/// Response made of three nested messages: a MsgLord at id 1, a MsgTrampShop at id 2 and a
/// MsgRewardGain at id 3, each optional.
/// </summary>
[Serializable]
public class MsgItemTrampbuyResponse : TBase
{
  /// <summary>
  /// Read by MsgLord's own Read; field id 1 on the wire.
  /// </summary>
  private MsgLord _lord_simple;
  private MsgTrampShop _tramp_shop;
  private MsgRewardGain _reward;

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool lord_simple;
    public bool tramp_shop;
    public bool reward;
  }

  public MsgItemTrampbuyResponse() {
  }

  public MsgLord Lord_simple {
    get {
      return _lord_simple;
    }
    set {
      __isset.lord_simple = true;
      this._lord_simple = value;
    }
  }

  public MsgTrampShop Tramp_shop {
    get {
      return _tramp_shop;
    }
    set {
      __isset.tramp_shop = true;
      this._tramp_shop = value;
    }
  }

  public MsgRewardGain Reward {
    get {
      return _reward;
    }
    set {
      __isset.reward = true;
      this._reward = value;
    }
  }

  /// <summary>
  /// Each present key gets a fresh nested object that reads its subtree with the same use_schema
  /// choice; e.g. with use_schema false, "tramp_shop" feeds a new MsgTrampShop.
  /// </summary>
  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
          string _tmp6;
          if (use_schema) {
            _tmp6 = "1";
          } else {
            _tmp6 = "lord_simple";
          }
    // Keys that are missing or null leave the corresponding property and flag untouched.
    if (_v_a_l_u_e[_tmp6] != null) {
      __isset.lord_simple = true;
      Lord_simple = new MsgLord();
      Lord_simple.Read(_v_a_l_u_e[_tmp6], use_schema);
    }
          string _tmp7;
          if (use_schema) {
            _tmp7 = "2";
          } else {
            _tmp7 = "tramp_shop";
          }
    if (_v_a_l_u_e[_tmp7] != null) {
      __isset.tramp_shop = true;
      Tramp_shop = new MsgTrampShop();
      Tramp_shop.Read(_v_a_l_u_e[_tmp7], use_schema);
    }
          string _tmp8;
          if (use_schema) {
            _tmp8 = "3";
          } else {
            _tmp8 = "reward";
          }
    if (_v_a_l_u_e[_tmp8] != null) {
      __isset.reward = true;
      Reward = new MsgRewardGain();
      Reward.Read(_v_a_l_u_e[_tmp8], use_schema);
    }
  }

  /// <summary>
  /// Each field must arrive with type Struct; the nested Read consumes that struct up to its own
  /// stop marker, after which this loop resumes.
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
          // Type check protects the stream: reading a non-struct as MsgLord would misalign every
          // following field.
          if (field.Type == TType.Struct) {
            Lord_simple = new MsgLord();
            Lord_simple.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Tramp_shop = new MsgTrampShop();
            Tramp_shop.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Struct) {
            Reward = new MsgRewardGain();
            Reward.Read(iprot);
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
  /// Writes the three nested structs in id order 1, 2, 3, each only when present and flagged.
  /// </summary>
  public void Write (TProtocol oprot) {
    TStruct struc = new TStruct("MsgItemTrampbuyResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // A null nested message is skipped even when flagged, since there is nothing to call Write on.
    if (Lord_simple != null && __isset.lord_simple) {
      field.Name = "lord_simple";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Lord_simple.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Tramp_shop != null && __isset.tramp_shop) {
      field.Name = "tramp_shop";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Tramp_shop.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Reward != null && __isset.reward) {
      field.Name = "reward";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Reward.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("MsgItemTrampbuyResponse(");
    __sb.Append("Lord_simple: ");
    // StringBuilder.Append(object) appends nothing for null, so an unset lord leaves the label
    // empty, while the other two nested fields print <null>.
    __sb.Append(Lord_simple);
    __sb.Append(",Tramp_shop: ");
    __sb.Append(Tramp_shop == null ? "<null>" : Tramp_shop.ToString());
    __sb.Append(",Reward: ");
    __sb.Append(Reward == null ? "<null>" : Reward.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }

}

/// <summary>
/// Response carrying two 32-bit counts, remain_count at id 1 and limit_count at id 2.
/// </summary>
[Serializable]
public class MsgItemUnityadlimitResponse : TBase
{
  /// <summary>
  /// Not range-checked here; any int value, including negatives, is accepted from either source.
  /// </summary>
  private int _remain_count;
  private int _limit_count;

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool remain_count;
    public bool limit_count;
  }

  public MsgItemUnityadlimitResponse() {
  }

  public int Remain_count {
    get {
      return _remain_count;
    }
    set {
      __isset.remain_count = true;
      this._remain_count = value;
    }
  }

  public int Limit_count {
    get {
      return _limit_count;
    }
    set {
      __isset.limit_count = true;
      this._limit_count = value;
    }
  }

  /// <summary>
  /// Keys are "1" and "2" with use_schema true, otherwise "remain_count" and "limit_count".
  /// </summary>
  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
          string _tmp9;
          if (use_schema) {
            _tmp9 = "1";
          } else {
            _tmp9 = "remain_count";
          }
    if (_v_a_l_u_e[_tmp9] != null) {
      __isset.remain_count = true;
      // The int cast depends on the JSON node holding an integer value.
      Remain_count = (int)_v_a_l_u_e[_tmp9];
    }
          string _tmp10;
          if (use_schema) {
            _tmp10 = "2";
          } else {
            _tmp10 = "limit_count";
          }
    if (_v_a_l_u_e[_tmp10] != null) {
      __isset.limit_count = true;
      Limit_count = (int)_v_a_l_u_e[_tmp10];
    }
  }

  /// <summary>
  /// Both fields must arrive as I32; an id 1 or id 2 field of another type is skipped and the
  /// property keeps its earlier value.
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
          if (field.Type == TType.I32) {
            Remain_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Limit_count = iprot.ReadI32();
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
  /// Ints cannot be null, so only the flags decide; a flagged zero is written, an unflagged count
  /// is not.
  /// </summary>
  public void Write (TProtocol oprot) {
    TStruct struc = new TStruct("MsgItemUnityadlimitResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Reading either count from the binary or JSON source raises this flag, so a round trip writes
    // back what was read.
    if (__isset.remain_count) {
      field.Name = "remain_count";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Remain_count);
      oprot.WriteFieldEnd();
    }
    if (__isset.limit_count) {
      field.Name = "limit_count";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Limit_count);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Unset counts print as 0, the same as a count that was explicitly set to zero.
  /// </summary>
  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("MsgItemUnityadlimitResponse(");
    __sb.Append("Remain_count: ");
    __sb.Append(Remain_count);
    __sb.Append(",Limit_count: ");
    __sb.Append(Limit_count);
    __sb.Append(")");
    return __sb.ToString();
  }

}

/// <summary>
/// Request naming an item type, an amount and a free-form message, at ids 1, 2 and 3.
/// </summary>
[Serializable]
public class MsgItemUseRequest : TBase
{
  /// <summary>
  /// Written as a Thrift string only when non-null and flagged.
  /// </summary>
  private string _type;
  private int _amount;
  private string _message;

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool type;
    public bool amount;
    public bool message;
  }

  public MsgItemUseRequest() {
  }

  public string Type {
    get {
      return _type;
    }
    set {
      __isset.type = true;
      this._type = value;
    }
  }

  public int Amount {
    get {
      return _amount;
    }
    set {
      __isset.amount = true;
      this._amount = value;
    }
  }

  public string Message {
    get {
      return _message;
    }
    set {
      __isset.message = true;
      this._message = value;
    }
  }

  /// <summary>
  /// With use_schema true the three keys are "1", "2", "3"; otherwise "type", "amount", "message".
  /// </summary>
  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
          string _tmp11;
          if (use_schema) {
            _tmp11 = "1";
          } else {
            _tmp11 = "type";
          }
    if (_v_a_l_u_e[_tmp11] != null) {
      __isset.type = true;
      Type = (string)_v_a_l_u_e[_tmp11];
    }
          string _tmp12;
          if (use_schema) {
            _tmp12 = "2";
          } else {
            _tmp12 = "amount";
          }
    if (_v_a_l_u_e[_tmp12] != null) {
      __isset.amount = true;
      // The amount goes through the int conversion of the JSON node; no bounds are applied here.
      Amount = (int)_v_a_l_u_e[_tmp12];
    }
          string _tmp13;
          if (use_schema) {
            _tmp13 = "3";
          } else {
            _tmp13 = "message";
          }
    if (_v_a_l_u_e[_tmp13] != null) {
      __isset.message = true;
      Message = (string)_v_a_l_u_e[_tmp13];
    }
  }

  /// <summary>
  /// Ids 1 and 3 must be String and id 2 must be I32; a mismatch skips that value and keeps the
  /// earlier one.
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
          if (field.Type == TType.String) {
            Type = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Amount = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Message = iprot.ReadString();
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
  /// Mixes both write rules: the two strings need non-null and flagged, while the int amount needs
  /// only its flag.
  /// </summary>
  public void Write (TProtocol oprot) {
    TStruct struc = new TStruct("MsgItemUseRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Type != null && __isset.type) {
      field.Name = "type";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type);
      oprot.WriteFieldEnd();
    }
    // A flagged amount of 0 is still sent, so the receiver sees an explicit zero rather than an
    // absent field.
    if (__isset.amount) {
      field.Name = "amount";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Amount);
      oprot.WriteFieldEnd();
    }
    // Message is optional on the wire; a null message is omitted even after being assigned.
    if (Message != null && __isset.message) {
      field.Name = "message";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Message);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints all three values regardless of flags; a null Type or Message appends nothing after its
  /// label.
  /// </summary>
  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("MsgItemUseRequest(");
    __sb.Append("Type: ");
    __sb.Append(Type);
    __sb.Append(",Amount: ");
    __sb.Append(Amount);
    __sb.Append(",Message: ");
    __sb.Append(Message);
    __sb.Append(")");
    return __sb.ToString();
  }

}

/// <summary>
/// Response to using an item: up to five nested messages plus a list of MsgRewardGain at id 4,
/// every field optional.
/// </summary>
[Serializable]
public class MsgItemUseResponse : TBase
{
  /// <summary>
  /// Ids run effect 1, item 2, lord 3, rewards 4, scene 5, item_reward 6; both Read overloads and
  /// Write use this numbering.
  /// </summary>
  private MsgEffect _effect;
  private MsgItem _item;
  private MsgLord _lord;
  private List<MsgRewardGain> _rewards;
  private MsgScene _scene;
  private MsgRewardGain _item_reward;

  /// <summary>
  /// Six flags, one per field; Write checks each one before emitting the matching field.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool effect;
    public bool item;
    public bool lord;
    public bool rewards;
    public bool scene;
    public bool item_reward;
  }

  public MsgItemUseResponse() {
  }

  public MsgEffect Effect {
    get {
      return _effect;
    }
    set {
      __isset.effect = true;
      this._effect = value;
    }
  }

  public MsgItem Item {
    get {
      return _item;
    }
    set {
      __isset.item = true;
      this._item = value;
    }
  }

  public MsgLord Lord {
    get {
      return _lord;
    }
    set {
      __isset.lord = true;
      this._lord = value;
    }
  }

  /// <summary>
  /// The setter stores the given list reference directly; later changes to that list show up in
  /// what Write sends.
  /// </summary>
  public List<MsgRewardGain> Rewards {
    get {
      return _rewards;
    }
    set {
      __isset.rewards = true;
      this._rewards = value;
    }
  }

  public MsgScene Scene {
    get {
      return _scene;
    }
    set {
      __isset.scene = true;
      this._scene = value;
    }
  }


  public MsgRewardGain Item_reward
  {
    get
    {
      return _item_reward;
    }
    set
    {
      __isset.item_reward = true;
      this._item_reward = value;
    }
  }


  /// <summary>
  /// Reads each nested field with a fresh object and the same use_schema setting; with use_schema
  /// true, for example, the list is looked up under "4" and the last reward under "6".
  /// </summary>
  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
          string _tmp14;
          if (use_schema) {
            _tmp14 = "1";
          } else {
            _tmp14 = "effect";
          }
    if (_v_a_l_u_e[_tmp14] != null) {
      __isset.effect = true;
      Effect = new MsgEffect();
      Effect.Read(_v_a_l_u_e[_tmp14], use_schema);
    }
          string _tmp15;
          if (use_schema) {
            _tmp15 = "2";
          } else {
            _tmp15 = "item";
          }
    if (_v_a_l_u_e[_tmp15] != null) {
      __isset.item = true;
      Item = new MsgItem();
      Item.Read(_v_a_l_u_e[_tmp15], use_schema);
    }
          string _tmp16;
          if (use_schema) {
            _tmp16 = "3";
          } else {
            _tmp16 = "lord";
          }
    if (_v_a_l_u_e[_tmp16] != null) {
      __isset.lord = true;
      Lord = new MsgLord();
      Lord.Read(_v_a_l_u_e[_tmp16], use_schema);
    }
          string _tmp17;
          if (use_schema) {
            _tmp17 = "4";
          } else {
            _tmp17 = "rewards";
          }
    // A present rewards key always starts a new list, so an empty JSON array yields an empty,
    // flagged list rather than null.
    if (_v_a_l_u_e[_tmp17] != null) {
      __isset.rewards = true;
      Rewards = new List<MsgRewardGain>();
        JsonData _tmp18 = _v_a_l_u_e[_tmp17];
        // Walks the array by index up to Count; each element becomes its own MsgRewardGain read
        // from that element's subtree.
        for (int _tmp19 = 0; _tmp19 < _tmp18.Count; ++_tmp19) {
          MsgRewardGain _tmp20;
          _tmp20 = new MsgRewardGain();
          _tmp20.Read(_tmp18[_tmp19], use_schema);
          Rewards.Add(_tmp20);
        }
    }
          string _tmp21;
          if (use_schema) {
            _tmp21 = "5";
          } else {
            _tmp21 = "scene";
          }
    if (_v_a_l_u_e[_tmp21] != null) {
      __isset.scene = true;
      Scene = new MsgScene();
      Scene.Read(_v_a_l_u_e[_tmp21], use_schema);
    }
    // Builds the key for item_reward the same way as the others: "6" in schema mode, the field
    // name otherwise.
    string key_item_reward = null;
    if (use_schema) {
      key_item_reward = "6";
    }else {
      key_item_reward = "item_reward";
    }
    // Same presence rule as the other keys: only a non-null lookup replaces Item_reward and raises
    // its flag.
    if (_v_a_l_u_e[key_item_reward] != null) {
      this.__isset.item_reward = true;
      Item_reward = new MsgRewardGain();
      Item_reward.Read(_v_a_l_u_e[key_item_reward], use_schema);
    }
  }

  /// <summary>
  /// Reads struct fields by id and type; id 4 must be a List, and ids 1, 2, 3, 5 and 6 must be
  /// Struct, with any mismatch or unknown id skipped.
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
          if (field.Type == TType.Struct) {
            Effect = new MsgEffect();
            Effect.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Item = new MsgItem();
            Item.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Struct) {
            Lord = new MsgLord();
            Lord.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          // The list header gives the element count; the loop reads exactly that many structs,
          // e.g. a count of 3 produces three MsgRewardGain entries.
          if (field.Type == TType.List) {
            Rewards = new List<MsgRewardGain>();
              TList _tmp22 = iprot.ReadListBegin();
              // Each element is read as a full nested struct, so the elements must be written as
              // structs for the stream to stay aligned.
              for( int _tmp23 = 0; _tmp23 < _tmp22.Count; ++_tmp23)
              {
                MsgRewardGain _tmp24;
                _tmp24 = new MsgRewardGain();
                _tmp24 = new MsgRewardGain();
                _tmp24.Read(iprot);
                Rewards.Add(_tmp24);
              }
              // Closes the list after the last element and before ReadFieldEnd, matching the order
              // the header was opened in.
              iprot.ReadListEnd();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.Struct) {
            Scene = new MsgScene();
            Scene.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Id 6 carries the item reward as a single struct, separate from the rewards list at id 4.
        case 6:
          if (field.Type == TType.Struct) {
            Item_reward = new MsgRewardGain();
            Item_reward.Read(iprot);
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
  /// Writes the flagged, non-null fields in id order 1 to 6, then the stop marker.
  /// </summary>
  public void Write (TProtocol oprot) {
    TStruct struc = new TStruct("MsgItemUseResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Effect != null && __isset.effect) {
      field.Name = "effect";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Effect.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Item != null && __isset.item) {
      field.Name = "item";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Item.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Lord != null && __isset.lord) {
      field.Name = "lord";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Lord.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // An empty list that is flagged is still written, as a header with a count of 0 and no
    // elements.
    if (Rewards != null && __isset.rewards) {
      field.Name = "rewards";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        // The header declares Struct elements and the current count, which must match the number
        // of Write calls in the loop below.
        oprot.WriteListBegin(new TList(TType.Struct, Rewards.Count));
        foreach (MsgRewardGain _iter25 in Rewards)
        {
          _iter25.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Scene != null && __isset.scene) {
      field.Name = "scene";
      field.Type = TType.Struct;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      Scene.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Item_reward != null && __isset.item_reward) {
      field.Name = "item_reward";
      field.Type = TType.Struct;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      Item_reward.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Nested fields print their own ToString or &lt;null&gt;.
  /// </summary>
  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("MsgItemUseResponse(");
    __sb.Append("Effect: ");
    __sb.Append(Effect == null ? "<null>" : Effect.ToString());
    __sb.Append(",Item: ");
    __sb.Append(Item == null ? "<null>" : Item.ToString());
    __sb.Append(",Lord: ");
    __sb.Append(Lord == null ? "<null>" : Lord.ToString());
    // Rewards is appended through the list's own ToString, so its elements are not expanded into
    // this output.
    __sb.Append(",Rewards: ");
    __sb.Append(Rewards);
    __sb.Append(",Scene: ");
    __sb.Append(Scene == null ? "<null>" : Scene.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }

}
