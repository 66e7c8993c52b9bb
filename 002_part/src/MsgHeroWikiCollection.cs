/*
 * Describes a wiki collection: card id and card name lists, a collection id, a rewarded flag, a
 * name and a list of MsgReward. Each of the six fields has a setter that raises its __isset flag.
 * Read(JsonData) and Read(TProtocol) fill fields 1 to 6 from their source. Write emits them in id
 * order, skipping any field whose flag is clear or, for reference types, whose value is null.
 * Reward items are created here and read or written by MsgReward itself, with the use_schema
 * choice or protocol object passed straight through.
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
public class MsgHeroWikiCollection : TBase
{
  private List<string> _card_ids;
  private List<string> _card_names;
  private string _collection_id;
  /// <summary>
  /// This is a plain bool, so presence is tracked only in __isset.is_rewarded.
  /// </summary>
  private bool _is_rewarded;
  private string _name;
  private List<MsgReward> _rewards;

  public MsgHeroWikiCollection() {
  }

  public List<string> Card_ids
  {
    get
    {
      return _card_ids;
    }
    set
    {
      // Any assignment raises the flag, null included.
      __isset.card_ids = true;
      this._card_ids = value;
    }
  }

  public List<string> Card_names
  {
    get
    {
      return _card_names;
    }
    set
    {
      __isset.card_names = true;
      this._card_names = value;
    }
  }

  public string Collection_id
  {
    get
    {
      return _collection_id;
    }
    set
    {
      __isset.collection_id = true;
      this._collection_id = value;
    }
  }

  public bool Is_rewarded
  {
    get
    {
      return _is_rewarded;
    }
    set
    {
      // Setting false still counts as set, so Write will send it.
      __isset.is_rewarded = true;
      this._is_rewarded = value;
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

  public List<MsgReward> Rewards
  {
    get
    {
      return _rewards;
    }
    set
    {
      __isset.rewards = true;
      this._rewards = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool card_ids;
    public bool card_names;
    public bool collection_id;
    public bool is_rewarded;
    public bool name;
    public bool rewards;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_card_ids = null;
    // Keys run from "1" to "6" with use_schema and are the field names otherwise; card names, for
    // example, sit under "2" or "card_names".
    if (use_schema) {
      key_card_ids = "1";
    }else {
      key_card_ids = "card_ids";
    }
    if (_value[key_card_ids] != null) {
      this.__isset.card_ids = true;
      // Each list is rebuilt from its array, so {"1":["c1"],"2":["n1"]} gives one id and one name.
      Card_ids = new List<string>();
      JsonData _list1 = _value[key_card_ids];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        string _elem3;
        _elem3 = (string)_list1[_i2];
        Card_ids.Add(_elem3);
      }
    }
    string key_card_names = null;
    if (use_schema) {
      key_card_names = "2";
    }else {
      key_card_names = "card_names";
    }
    // Card names are read separately from card ids, and nothing here checks that the two lists
    // have the same length.
    if (_value[key_card_names] != null) {
      this.__isset.card_names = true;
      Card_names = new List<string>();
      JsonData _list4 = _value[key_card_names];
      for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
        string _elem6;
        _elem6 = (string)_list4[_i5];
        Card_names.Add(_elem6);
      }
    }
    string key_collection_id = null;
    if (use_schema) {
      key_collection_id = "3";
    }else {
      key_collection_id = "collection_id";
    }
    if (_value[key_collection_id] != null) {
      this.__isset.collection_id = true;
      Collection_id = (string)_value[key_collection_id];
    }
    string key_is_rewarded = null;
    if (use_schema) {
      key_is_rewarded = "4";
    }else {
      key_is_rewarded = "is_rewarded";
    }
    if (_value[key_is_rewarded] != null) {
      this.__isset.is_rewarded = true;
      // The JSON value is converted straight to bool.
      Is_rewarded = (bool)_value[key_is_rewarded];
    }
    string key_name = null;
    if (use_schema) {
      key_name = "5";
    }else {
      key_name = "name";
    }
    if (_value[key_name] != null) {
      this.__isset.name = true;
      Name = (string)_value[key_name];
    }
    string key_rewards = null;
    if (use_schema) {
      key_rewards = "6";
    }else {
      key_rewards = "rewards";
    }
    if (_value[key_rewards] != null) {
      this.__isset.rewards = true;
      // Each reward entry becomes a new MsgReward that reads with the same key style.
      Rewards = new List<MsgReward>();
      JsonData _list7 = _value[key_rewards];
      for (int _i8 = 0; _i8 < _list7.Count; _i8++) {
        MsgReward _elem9;
        _elem9 = new MsgReward();
        _elem9.Read(_list7[_i8], use_schema);
        Rewards.Add(_elem9);
      }
    }
  }

  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    // Loops until Stop, decoding ids 1 to 6 when their wire type matches. Anything else is skipped
    // and leaves prior values in place.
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
              Card_ids = new List<string>();
              // The list header count bounds the loop for the string lists.
              TList _list10 = iprot.ReadListBegin();
              for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
              {
                string _elem12;
                _elem12 = iprot.ReadString();
                Card_ids.Add(_elem12);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              Card_names = new List<string>();
              TList _list13 = iprot.ReadListBegin();
              for( int _i14 = 0; _i14 < _list13.Count; ++_i14)
              {
                string _elem15;
                _elem15 = iprot.ReadString();
                Card_names.Add(_elem15);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Collection_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          // Field 4 must be a Bool on the wire.
          if (field.Type == TType.Bool) {
            Is_rewarded = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.String) {
            Name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.List) {
            {
              Rewards = new List<MsgReward>();
              // Each MsgReward consumes one full struct, so the next element starts where it
              // ended.
              TList _list16 = iprot.ReadListBegin();
              for( int _i17 = 0; _i17 < _list16.Count; ++_i17)
              {
                MsgReward _elem18;
                _elem18 = new MsgReward();
                _elem18.Read(iprot);
                Rewards.Add(_elem18);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          // Unknown ids are skipped with their payload.
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgHeroWikiCollection");
    oprot.WriteStructBegin(struc);
    // One TField is reused; each block sets name, type and id before writing.
    TField field = new TField();
    if (Card_ids != null && __isset.card_ids) {
      field.Name = "card_ids";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, Card_ids.Count));
        foreach (string _iter19 in Card_ids)
        {
          oprot.WriteString(_iter19);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Card_names != null && __isset.card_names) {
      field.Name = "card_names";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, Card_names.Count));
        foreach (string _iter20 in Card_names)
        {
          oprot.WriteString(_iter20);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Collection_id != null && __isset.collection_id) {
      field.Name = "collection_id";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Collection_id);
      oprot.WriteFieldEnd();
    }
    // There is no null test for the bool. Once set, even to false, field 4 is written; an
    // untouched instance omits it.
    if (__isset.is_rewarded) {
      field.Name = "is_rewarded";
      field.Type = TType.Bool;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_rewarded);
      oprot.WriteFieldEnd();
    }
    if (Name != null && __isset.name) {
      field.Name = "name";
      field.Type = TType.String;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Name);
      oprot.WriteFieldEnd();
    }
    // An empty rewards list is written with count 0; a null one is left out.
    if (Rewards != null && __isset.rewards) {
      field.Name = "rewards";
      field.Type = TType.List;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Rewards.Count));
        foreach (MsgReward _iter21 in Rewards)
        {
          _iter21.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // The stop marker ends the struct.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroWikiCollection(");
    __sb.Append("Card_ids: ");
    __sb.Append(Card_ids);
    __sb.Append(",Card_names: ");
    __sb.Append(Card_names);
    __sb.Append(",Collection_id: ");
    __sb.Append(Collection_id);
    __sb.Append(",Is_rewarded: ");
    // Is_rewarded prints False when never set, the same as an explicit false.
    __sb.Append(Is_rewarded);
    __sb.Append(",Name: ");
    __sb.Append(Name);
    __sb.Append(",Rewards: ");
    // Lists print as their type name, not their items.
    __sb.Append(Rewards);
    __sb.Append(")");
    return __sb.ToString();
  }

}
