#pragma warning disable 0169, 0219, 0414
using System;
using System.Collections.Generic;
using Thrift.Protocol;

/// <summary>
/// Request carrying two optional strings, social_type as field ID 1 and target_lord_id as field ID
/// 2, in both the Thrift and the numbered JSON form.
/// </summary>
[Serializable]
public class MsgFriendBoastRequest : Thrift.Protocol.TBase
{
  /// <summary>
  /// One flag per field. A flag is true once the field has been assigned through its setter or read
  /// from input, and false by default for a new instance.
  /// </summary>
  [Serializable]
  public struct Isset
  {
    public bool social_type;
    public bool target_lord_id;
  }
  /// <summary>
  /// The flags are a public field, so callers can test presence directly. Clearing a flag makes
  /// Write drop that field without changing the stored value.
  /// </summary>
  public Isset __isset;

  public MsgFriendBoastRequest() {
  }

  private string _social_type;
  public string Social_type {
    get {
      return _social_type;
    }
    // Assigning null still sets the flag, but Write also requires a non-null value, so a null
    // string is never emitted.
    set {
      __isset.social_type = true;
      this._social_type = value;
    }
  }

  private string _target_lord_id;
  public string Target_lord_id {
    get {
      return _target_lord_id;
    }
    set {
      __isset.target_lord_id = true;
      this._target_lord_id = value;
    }
  }

  /// <summary>
  /// With use_schema true, fields are looked up by their ID as a string key ("1", "2"); otherwise
  /// they are looked up by field name. A field whose lookup gives null is left as it was, flag
  /// included, so reading into a reused instance keeps earlier values. For example, {"1":"a"} read
  /// with use_schema true sets Social_type to "a" and leaves Target_lord_id untouched.
  /// </summary>
  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
    string field = null;
    if (use_schema) {
      field = "1";
    } else {
      field = "social_type";
    }
    if (_v_a_l_u_e[field] != null) {
      __isset.social_type = true;
      // Relies on LitJson's explicit conversion to string, so the JSON value must hold a string.
      this._social_type = (string)_v_a_l_u_e[field];
    }
    if (use_schema) {
      field = "2";
    } else {
      field = "target_lord_id";
    }
    if (_v_a_l_u_e[field] != null) {
      __isset.target_lord_id = true;
      this._target_lord_id = (string)_v_a_l_u_e[field];
    }
  }

  /// <summary>
  /// Reads field headers until the Stop marker and dispatches on the field ID. Each branch also
  /// checks the wire type before decoding.
  /// </summary>
  public void Read (Thrift.Protocol.TProtocol iprot)
  {
    TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      // A Stop-typed header ends the struct, and no ReadFieldEnd is issued for it.
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          // If the wire type is not String, the value is skipped and the property and its flag
          // keep their previous state.
          if (field.Type == TType.String) {
            Social_type = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Target_lord_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // IDs this class does not know are skipped, so input that carries extra fields still
        // decodes the known ones.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Each consumed field is closed before the next header is read, which keeps the protocol's
      // field state balanced.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(Thrift.Protocol.TProtocol oprot) {
    TStruct struc = new TStruct("MsgFriendBoastRequest");
    oprot.WriteStructBegin(struc);
    // A single TField is reused for every field. Each block overwrites Name, Type and ID before
    // calling WriteFieldBegin.
    TField field = new TField();
    if (Social_type != null && __isset.social_type) {
      field.Name = "social_type";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Social_type);
      oprot.WriteFieldEnd();
    }
    if (Target_lord_id != null && __isset.target_lord_id) {
      field.Name = "target_lord_id";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Target_lord_id);
      oprot.WriteFieldEnd();
    }
    // The stop marker is what ends the reader's field loop, so it must come after the last field.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// A null string appends nothing, so an unset field prints as an empty value, for example
  /// "MsgFriendBoastRequest(Social_type: ,Target_lord_id: )".
  /// </summary>
  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("MsgFriendBoastRequest(");
    __sb.Append("Social_type: ");
    __sb.Append(Social_type);
    __sb.Append(",Target_lord_id: ");
    __sb.Append(Target_lord_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}

/// <summary>
/// Response carrying one optional nested MsgRewardGain as field ID 1.
/// </summary>
[Serializable]
public class MsgFriendBoastResponse : Thrift.Protocol.TBase
{
  [Serializable]
  public struct Isset
  {
    public bool gain_reward;
  }
  public Isset __isset;

  public MsgFriendBoastResponse() {
  }

  private MsgRewardGain _gain_reward;
  public MsgRewardGain Gain_reward {
    get {
      return _gain_reward;
    }
    set {
      __isset.gain_reward = true;
      this._gain_reward = value;
    }
  }

  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
    string field = null;
    if (use_schema) {
      field = "1";
    } else {
      field = "gain_reward";
    }
    if (_v_a_l_u_e[field] != null) {
      __isset.gain_reward = true;
      // A new MsgRewardGain replaces any previous one. Passing use_schema down makes the nested
      // message use the same key style, numbered or named.
      this._gain_reward = new MsgRewardGain();
      this._gain_reward.Read(_v_a_l_u_e[field], use_schema);
    }
  }

  public void Read (Thrift.Protocol.TProtocol iprot)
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
          // The nested message is read only if the wire type is Struct. Otherwise it is skipped
          // and any earlier Gain_reward stays.
          if (field.Type == TType.Struct) {
            Gain_reward = new MsgRewardGain();
            Gain_reward.Read(iprot);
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

  public void Write(Thrift.Protocol.TProtocol oprot) {
    TStruct struc = new TStruct("MsgFriendBoastResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Set through the property, the flag alone is not enough: a null Gain_reward is omitted.
    if (Gain_reward != null && __isset.gain_reward) {
      field.Name = "gain_reward";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Gain_reward.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("MsgFriendBoastResponse(");
    __sb.Append("Gain_reward: ");
    // A null nested message prints as "<null>" instead of being passed to ToString.
    __sb.Append(Gain_reward== null ? "<null>" : Gain_reward.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }

}

/// <summary>
/// Request carrying a single optional string, social_type, as field ID 1.
/// </summary>
[Serializable]
public class MsgFriendBoastlistRequest : Thrift.Protocol.TBase
{
  [Serializable]
  public struct Isset
  {
    public bool social_type;
  }
  public Isset __isset;

  public MsgFriendBoastlistRequest() {
  }

  private string _social_type;
  public string Social_type {
    get {
      return _social_type;
    }
    set {
      __isset.social_type = true;
      this._social_type = value;
    }
  }

  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
    string field = null;
    if (use_schema) {
      field = "1";
    } else {
      field = "social_type";
    }
    // The field is taken only when the lookup under "1" or "social_type" gives a non-null value.
    if (_v_a_l_u_e[field] != null) {
      __isset.social_type = true;
      this._social_type = (string)_v_a_l_u_e[field];
    }
  }

  public void Read (Thrift.Protocol.TProtocol iprot)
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
          // A non-String wire type is skipped, and Social_type keeps its prior value.
          if (field.Type == TType.String) {
            Social_type = iprot.ReadString();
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

  public void Write(Thrift.Protocol.TProtocol oprot) {
    TStruct struc = new TStruct("MsgFriendBoastlistRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // A null Social_type is not written even when its flag is set.
    if (Social_type != null && __isset.social_type) {
      field.Name = "social_type";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Social_type);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("MsgFriendBoastlistRequest(");
    __sb.Append("Social_type: ");
    __sb.Append(Social_type);
    __sb.Append(")");
    return __sb.ToString();
  }

}

/// <summary>
/// Response carrying a list of MsgSocialFriend as field ID 1 and a nested MsgReward as field ID 2.
/// </summary>
[Serializable]
public class MsgFriendBoastlistResponse : Thrift.Protocol.TBase
{
  [Serializable]
  public struct Isset
  {
    public bool social_friends;
    public bool reward;
  }
  public Isset __isset;

  public MsgFriendBoastlistResponse() {
  }

  /// <summary>
  /// Setting the list marks it present. An empty list counts as present and is written with a count
  /// of zero.
  /// </summary>
  private List<MsgSocialFriend> _social_friends;
  public List<MsgSocialFriend> Social_friends {
    get {
      return _social_friends;
    }
    set {
      __isset.social_friends = true;
      this._social_friends = value;
    }
  }

  private MsgReward _reward;
  public MsgReward Reward {
    get {
      return _reward;
    }
    set {
      __isset.reward = true;
      this._reward = value;
    }
  }

  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
    string field = null;
    if (use_schema) {
      field = "1";
    } else {
      field = "social_friends";
    }
    if (_v_a_l_u_e[field] != null) {
      __isset.social_friends = true;
      {
        // Each JSON array element is decoded into its own new MsgSocialFriend and appended in
        // array order. An empty array gives an empty list with the flag set.
        this._social_friends = new List<MsgSocialFriend>();
        LitJson.JsonData _list1232 = (_v_a_l_u_e[field]);
        for (int _i1233 = 0; _i1233 < _list1232.Count; ++_i1233)
        {
          MsgSocialFriend _elem1231;
          _elem1231 = new MsgSocialFriend();
          _elem1231.Read(_list1232[_i1233], use_schema);
          this._social_friends.Add(_elem1231);
        }
      }
    }
    if (use_schema) {
      field = "2";
    } else {
      field = "reward";
    }
    // The reward is looked up under "2" or "reward", with the same rule: only a non-null value
    // replaces _reward.
    if (_v_a_l_u_e[field] != null) {
      __isset.reward = true;
      this._reward = new MsgReward();
      this._reward.Read(_v_a_l_u_e[field], use_schema);
    }
  }

  public void Read (Thrift.Protocol.TProtocol iprot)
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
          // The list header supplies the element count, and the loop reads exactly that many
          // structs before ReadListEnd. For example, a header count of 3 yields a three-element
          // Social_friends.
          if (field.Type == TType.List) {
            {
              Social_friends = new List<MsgSocialFriend>();
              TList _list1234 = iprot.ReadListBegin();
              for( int _i1235 = 0; _i1235 < _list1234.Count; ++_i1235)
              {
                MsgSocialFriend _elem1236;
                _elem1236 = new MsgSocialFriend();
                _elem1236 = new MsgSocialFriend();
                _elem1236.Read(iprot);
                Social_friends.Add(_elem1236);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          // As with the list, a wrong wire type skips the value and leaves Reward as before.
          if (field.Type == TType.Struct) {
            Reward = new MsgReward();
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

  public void Write(Thrift.Protocol.TProtocol oprot) {
    TStruct struc = new TStruct("MsgFriendBoastlistResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Social_friends != null && __isset.social_friends) {
      field.Name = "social_friends";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The header records Struct as the element type and the current Count. Each element then
        // writes its own fields.
        oprot.WriteListBegin(new TList(TType.Struct, Social_friends.Count));
        foreach (MsgSocialFriend _iter1237 in Social_friends)
        {
          _iter1237.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Reward is written after the list, in ascending ID order, only when it is non-null and
    // flagged.
    if (Reward != null && __isset.reward) {
      field.Name = "reward";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Reward.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("MsgFriendBoastlistResponse(");
    __sb.Append("Social_friends: ");
    __sb.Append(Social_friends);
    __sb.Append(",Reward: ");
    // Only Reward is guarded against null here. Social_friends is appended as the list object
    // itself.
    __sb.Append(Reward== null ? "<null>" : Reward.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }

}

/// <summary>
/// Request carrying one optional string, friend_id, as field ID 1.
/// </summary>
[Serializable]
public class MsgFriendBreakRequest : Thrift.Protocol.TBase
{
  [Serializable]
  public struct Isset
  {
    public bool friend_id;
  }
  public Isset __isset;

  public MsgFriendBreakRequest() {
  }

  private string _friend_id;
  public string Friend_id {
    get {
      return _friend_id;
    }
    set {
      __isset.friend_id = true;
      this._friend_id = value;
    }
  }

  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
    string field = null;
    if (use_schema) {
      field = "1";
    } else {
      field = "friend_id";
    }
    // The field is taken only when the lookup under "1" or "friend_id" gives a non-null value.
    if (_v_a_l_u_e[field] != null) {
      __isset.friend_id = true;
      this._friend_id = (string)_v_a_l_u_e[field];
    }
  }

  public void Read (Thrift.Protocol.TProtocol iprot)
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
          if (field.Type == TType.String) {
            Friend_id = iprot.ReadString();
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

  public void Write(Thrift.Protocol.TProtocol oprot) {
    TStruct struc = new TStruct("MsgFriendBreakRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // A null Friend_id is skipped even when its flag is set.
    if (Friend_id != null && __isset.friend_id) {
      field.Name = "friend_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Friend_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("MsgFriendBreakRequest(");
    __sb.Append("Friend_id: ");
    __sb.Append(Friend_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}

/// <summary>
/// Response carrying an integer delete_count as field ID 1 and a nested MsgLord as field ID 2.
/// </summary>
[Serializable]
public class MsgFriendBreakResponse : Thrift.Protocol.TBase
{
  [Serializable]
  public struct Isset
  {
    public bool delete_count;
    public bool lord;
  }
  public Isset __isset;

  public MsgFriendBreakResponse() {
  }

  /// <summary>
  /// The backing int defaults to 0, so the flag is the only way to tell "never set" from a real
  /// zero.
  /// </summary>
  private int _delete_count;
  public int Delete_count {
    get {
      return _delete_count;
    }
    set {
      __isset.delete_count = true;
      this._delete_count = value;
    }
  }

  private MsgLord _lord;

  public MsgLord Lord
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


  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
    string field = null;
    if (use_schema) {
      field = "1";
    } else {
      field = "delete_count";
    }
    if (_v_a_l_u_e[field] != null) {
      __isset.delete_count = true;
      // Relies on LitJson's explicit conversion to int, so the JSON value must hold an integer.
      this._delete_count = (int)_v_a_l_u_e[field];
    }
    // The lord key follows the same scheme in its own variable: "2" with use_schema, "lord"
    // without.
    string key_lord = null;
    if (use_schema) {
      key_lord = "2";
    }else {
      key_lord = "lord";
    }
    if (_v_a_l_u_e[key_lord] != null) {
      // The flag is set here and again by the Lord setter. The new instance is then filled from
      // the nested JSON using the same key style.
      this.__isset.lord = true;
      Lord = new MsgLord();
      Lord.Read(_v_a_l_u_e[key_lord], use_schema);
    }
  }

  public void Read (Thrift.Protocol.TProtocol iprot)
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
          // Only a value sent as I32 is decoded. Any other wire type is skipped, leaving
          // Delete_count and its flag unchanged.
          if (field.Type == TType.I32) {
            Delete_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Lord = new MsgLord();
            Lord.Read(iprot);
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

  public void Write(Thrift.Protocol.TProtocol oprot) {
    TStruct struc = new TStruct("MsgFriendBreakResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // An int cannot be null, so the flag alone decides. For example, assigning Delete_count = 0
    // writes field 1 with value 0, while never assigning it omits the field, and a reader's
    // Delete_count then stays 0 with its flag false.
    if (__isset.delete_count) {
      field.Name = "delete_count";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Delete_count);
      oprot.WriteFieldEnd();
    }
    // The nested lord is written after the count, only when it is non-null and flagged.
    if (Lord != null && __isset.lord) {
      field.Name = "lord";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Lord.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Only Delete_count appears in the text; Lord is not included.
  /// </summary>
  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("MsgFriendBreakResponse(");
    __sb.Append("Delete_count: ");
    __sb.Append(Delete_count);
    __sb.Append(")");
    return __sb.ToString();
  }

}

/// <summary>
/// Request carrying one optional string, friend_id, as field ID 1.
/// </summary>
[Serializable]
public class MsgFriendExchangeRequest : Thrift.Protocol.TBase
{
  [Serializable]
  public struct Isset
  {
    public bool friend_id;
  }
  public Isset __isset;

  public MsgFriendExchangeRequest() {
  }

  private string _friend_id;
  public string Friend_id {
    get {
      return _friend_id;
    }
    set {
      __isset.friend_id = true;
      this._friend_id = value;
    }
  }

  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
    string field = null;
    if (use_schema) {
      field = "1";
    } else {
      field = "friend_id";
    }
    // The field is taken only when the lookup under "1" or "friend_id" gives a non-null value.
    if (_v_a_l_u_e[field] != null) {
      __isset.friend_id = true;
      this._friend_id = (string)_v_a_l_u_e[field];
    }
  }

  public void Read (Thrift.Protocol.TProtocol iprot)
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
          if (field.Type == TType.String) {
            Friend_id = iprot.ReadString();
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

  public void Write(Thrift.Protocol.TProtocol oprot) {
    TStruct struc = new TStruct("MsgFriendExchangeRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // A null Friend_id is not written even when flagged.
    if (Friend_id != null && __isset.friend_id) {
      field.Name = "friend_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Friend_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("MsgFriendExchangeRequest(");
    __sb.Append("Friend_id: ");
    __sb.Append(Friend_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}

/// <summary>
/// Response with five optional fields in ID order: lord (1), exchange_count (2), exchanged_friend
/// (3), lp_gain (4) and gain_reward (5). Two of them are ints and three are nested messages.
/// </summary>
[Serializable]
public class MsgFriendExchangeResponse : Thrift.Protocol.TBase
{
  [Serializable]
  public struct Isset
  {
    public bool lord;
    public bool exchange_count;
    public bool exchanged_friend;
    public bool lp_gain;
    public bool gain_reward;
  }
  public Isset __isset;

  public MsgFriendExchangeResponse() {
  }

  private MsgLord _lord;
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
  /// The int defaults to 0. Whether it was actually set is known only from __isset.exchange_count.
  /// </summary>
  private int _exchange_count;
  public int Exchange_count {
    get {
      return _exchange_count;
    }
    set {
      __isset.exchange_count = true;
      this._exchange_count = value;
    }
  }

  private MsgFriend _exchanged_friend;
  public MsgFriend Exchanged_friend {
    get {
      return _exchanged_friend;
    }
    set {
      __isset.exchanged_friend = true;
      this._exchanged_friend = value;
    }
  }

  private int _lp_gain;
  public int Lp_gain {
    get {
      return _lp_gain;
    }
    set {
      __isset.lp_gain = true;
      this._lp_gain = value;
    }
  }

  private MsgRewardGain _gain_reward;
  public MsgRewardGain Gain_reward {
    get {
      return _gain_reward;
    }
    set {
      __isset.gain_reward = true;
      this._gain_reward = value;
    }
  }

  /// <summary>
  /// Each of the five fields is looked up on its own, by ID string or by name. A missing one leaves
  /// its value and flag untouched, so a partial JSON object updates only the fields it contains.
  /// </summary>
  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
    string field = null;
    if (use_schema) {
      field = "1";
    } else {
      field = "lord";
    }
    if (_v_a_l_u_e[field] != null) {
      __isset.lord = true;
      this._lord = new MsgLord();
      this._lord.Read(_v_a_l_u_e[field], use_schema);
    }
    if (use_schema) {
      field = "2";
    } else {
      field = "exchange_count";
    }
    if (_v_a_l_u_e[field] != null) {
      __isset.exchange_count = true;
      // Integer fields depend on the JSON value holding an int for the explicit conversion.
      this._exchange_count = (int)_v_a_l_u_e[field];
    }
    if (use_schema) {
      field = "3";
    } else {
      field = "exchanged_friend";
    }
    if (_v_a_l_u_e[field] != null) {
      __isset.exchanged_friend = true;
      this._exchanged_friend = new MsgFriend();
      this._exchanged_friend.Read(_v_a_l_u_e[field], use_schema);
    }
    if (use_schema) {
      field = "4";
    } else {
      field = "lp_gain";
    }
    if (_v_a_l_u_e[field] != null) {
      __isset.lp_gain = true;
      this._lp_gain = (int)_v_a_l_u_e[field];
    }
    if (use_schema) {
      field = "5";
    } else {
      field = "gain_reward";
    }
    if (_v_a_l_u_e[field] != null) {
      __isset.gain_reward = true;
      this._gain_reward = new MsgRewardGain();
      this._gain_reward.Read(_v_a_l_u_e[field], use_schema);
    }
  }

  /// <summary>
  /// Dispatches the five IDs, checking Struct or I32 wire types. A mismatch or an unknown ID skips
  /// the value, leaving earlier state in place.
  /// </summary>
  public void Read (Thrift.Protocol.TProtocol iprot)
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
            // A fresh MsgLord is created on every occurrence, so a repeated field 1 keeps only the
            // last decoded value.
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
          if (field.Type == TType.I32) {
            Lp_gain = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.Struct) {
            Gain_reward = new MsgRewardGain();
            Gain_reward.Read(iprot);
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

  public void Write(Thrift.Protocol.TProtocol oprot) {
    TStruct struc = new TStruct("MsgFriendExchangeResponse");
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
    // Like Lp_gain below, this is emitted whenever the flag is set, including when the value is 0,
    // because an int has no null state.
    if (__isset.exchange_count) {
      field.Name = "exchange_count";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Exchange_count);
      oprot.WriteFieldEnd();
    }
    // Nested messages need both a non-null value and the flag. Each writes its own fields between
    // WriteFieldBegin and WriteFieldEnd.
    if (Exchanged_friend != null && __isset.exchanged_friend) {
      field.Name = "exchanged_friend";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Exchanged_friend.Write(oprot);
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
    if (Gain_reward != null && __isset.gain_reward) {
      field.Name = "gain_reward";
      field.Type = TType.Struct;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      Gain_reward.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // Ends the field list so that the reader's loop stops after field 5 or after whichever field
    // came last.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Ints print their current value even when unset, which then shows as 0. Null nested messages
  /// print as "&lt;null&gt;".
  /// </summary>
  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("MsgFriendExchangeResponse(");
    __sb.Append("Lord: ");
    __sb.Append(Lord== null ? "<null>" : Lord.ToString());
    __sb.Append(",Exchange_count: ");
    __sb.Append(Exchange_count);
    __sb.Append(",Exchanged_friend: ");
    __sb.Append(Exchanged_friend== null ? "<null>" : Exchanged_friend.ToString());
    __sb.Append(",Lp_gain: ");
    __sb.Append(Lp_gain);
    __sb.Append(",Gain_reward: ");
    __sb.Append(Gain_reward== null ? "<null>" : Gain_reward.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }

}
