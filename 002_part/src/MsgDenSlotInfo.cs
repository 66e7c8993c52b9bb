/*
 * Carries one slot record of twenty optional fields between the wire and the rest of the program.
 * Every property setter raises the matching flag in __isset, and Write checks those flags so only
 * assigned fields are emitted. Data enters through either Read overload. The JSON one looks up
 * each field by its name or, when use_schema is true, by its field number as text. The Thrift one
 * dispatches on field IDs 1 to 20. Nested MsgDenSlotLordInfo, MsgHero and MsgDenSlotRankingInfo
 * values are read and written through their own Read and Write, and Clone makes a shallow copy.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

/// <summary>
/// Each private field below backs one property and has one flag of the same name in Isset. The
/// Thrift field ID of each is its position in declaration order, from 1 for _is_empty to 20 for
/// _slot_capacity.
/// </summary>
[Serializable]
public class MsgDenSlotInfo : TBase, ICloneable {
    private bool _is_empty;
    private MsgDenSlotLordInfo _lord_simple;
    private string _slot_name;
    private string _slot_id;
    private string _slot_category;
    private string _reward_type;
    private int _accumulate_amount;
    private int _max_defence_time;
    private int _current_defence_time;
    /// <summary>
    /// The four list fields stay null until assigned or read, which is why Write tests them for
    /// null before touching Count.
    /// </summary>
    private List<MsgHero> _heroes;
    private List<int> _hero_slot_ids;
    private List<MsgDenSlotRankingInfo> _ranking_infos;
    private int _my_occupation_time;
    private string _slot_desc;
    private int _time_after_attack;
    private List<string> _available_hero_ids;
    private int _might_limit;
    private int _accumulate_defence_amount;
    private int _my_rank;
    private int _slot_capacity;
    /// <summary>
    /// Presence flags. Setters and both Read methods only ever set them to true, and nothing here
    /// clears them, so a field stays marked even if it is later set back to 0 or null. Because this
    /// is a public field of a struct type, a caller can clear a flag directly, for example
    /// __isset.my_rank = false, to leave that field out of Write.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
        public bool is_empty;
        public bool lord_simple;
        public bool slot_name;
        public bool slot_id;
        public bool slot_category;
        public bool reward_type;
        public bool accumulate_amount;
        public bool max_defence_time;
        public bool current_defence_time;
        public bool heroes;
        public bool hero_slot_ids;
        public bool ranking_infos;
        public bool my_occupation_time;
        public bool slot_desc;
        public bool time_after_attack;
        public bool available_hero_ids;
        public bool might_limit;
        public bool accumulate_defence_amount;
        public bool my_rank;
        public bool slot_capacity;
    }

    /// <summary>
    /// A new instance has all flags false, so writing it straight away produces an empty struct:
    /// only the field stop.
    /// </summary>
    public MsgDenSlotInfo() {
    }

    /// <summary>
    /// Every property follows this pattern: the getter returns the backing field and the setter
    /// raises the flag before storing. Assigning false here still marks is_empty as present, so
    /// Write sends an explicit false instead of omitting the field.
    /// </summary>
    public bool Is_empty
    {
      get
      {
        return _is_empty;
      }
      set
      {
        __isset.is_empty = true;
        this._is_empty = value;
      }
    }

    /// <summary>
    /// For reference-typed properties such as this one, assigning null raises the flag, but Write
    /// still skips the field because it also tests for null.
    /// </summary>
    public MsgDenSlotLordInfo Lord_simple
    {
      get
      {
        return _lord_simple;
      }
      set
      {
        __isset.lord_simple = true;
        this._lord_simple = value;
      }
    }

    public string Slot_name
    {
      get
      {
        return _slot_name;
      }
      set
      {
        __isset.slot_name = true;
        this._slot_name = value;
      }
    }

    public string Slot_id
    {
      get
      {
        return _slot_id;
      }
      set
      {
        __isset.slot_id = true;
        this._slot_id = value;
      }
    }

    public string Slot_category
    {
      get
      {
        return _slot_category;
      }
      set
      {
        __isset.slot_category = true;
        this._slot_category = value;
      }
    }

    public string Reward_type
    {
      get
      {
        return _reward_type;
      }
      set
      {
        __isset.reward_type = true;
        this._reward_type = value;
      }
    }

    public int Accumulate_amount
    {
      get
      {
        return _accumulate_amount;
      }
      set
      {
        __isset.accumulate_amount = true;
        this._accumulate_amount = value;
      }
    }

    public int Max_defence_time
    {
      get
      {
        return _max_defence_time;
      }
      set
      {
        __isset.max_defence_time = true;
        this._max_defence_time = value;
      }
    }

    public int Current_defence_time
    {
      get
      {
        return _current_defence_time;
      }
      set
      {
        __isset.current_defence_time = true;
        this._current_defence_time = value;
      }
    }

    /// <summary>
    /// The getter hands out the stored list itself. Adding to it leaves the flag alone, but
    /// whatever the list holds at Write time is what gets serialized.
    /// </summary>
    public List<MsgHero> Heroes
    {
      get
      {
        return _heroes;
      }
      set
      {
        __isset.heroes = true;
        this._heroes = value;
      }
    }

    public List<int> Hero_slot_ids
    {
      get
      {
        return _hero_slot_ids;
      }
      set
      {
        __isset.hero_slot_ids = true;
        this._hero_slot_ids = value;
      }
    }

    public List<MsgDenSlotRankingInfo> Ranking_infos
    {
      get
      {
        return _ranking_infos;
      }
      set
      {
        __isset.ranking_infos = true;
        this._ranking_infos = value;
      }
    }

    public int My_occupation_time
    {
      get
      {
        return _my_occupation_time;
      }
      set
      {
        __isset.my_occupation_time = true;
        this._my_occupation_time = value;
      }
    }

    public string Slot_desc
    {
      get
      {
        return _slot_desc;
      }
      set
      {
        __isset.slot_desc = true;
        this._slot_desc = value;
      }
    }

    public int Time_after_attack
    {
      get
      {
        return _time_after_attack;
      }
      set
      {
        __isset.time_after_attack = true;
        this._time_after_attack = value;
      }
    }

    public List<string> Available_hero_ids
    {
      get
      {
        return _available_hero_ids;
      }
      set
      {
        __isset.available_hero_ids = true;
        this._available_hero_ids = value;
      }
    }

    public int Might_limit
    {
      get
      {
        return _might_limit;
      }
      set
      {
        __isset.might_limit = true;
        this._might_limit = value;
      }
    }

    public int Accumulate_defence_amount
    {
      get
      {
        return _accumulate_defence_amount;
      }
      set
      {
        __isset.accumulate_defence_amount = true;
        this._accumulate_defence_amount = value;
      }
    }

    public int My_rank
    {
      get
      {
        return _my_rank;
      }
      set
      {
        __isset.my_rank = true;
        this._my_rank = value;
      }
    }

    public int Slot_capacity
    {
      get
      {
        return _slot_capacity;
      }
      set
      {
        __isset.slot_capacity = true;
        this._slot_capacity = value;
      }
    }

    /// <summary>
    /// Fills fields from a LitJson object, one block per field in ID order. A field is touched only
    /// when its lookup returns non-null. Otherwise its value and flag keep what they held before,
    /// so reading into a reused instance can leave values from an earlier read. Nested objects are
    /// read with the same use_schema value, so the whole tree must use one key style.
    /// </summary>
    public void Read (JsonData _value_, bool use_schema) {
      String is_empty8 = null;
      // Every block chooses its key the same way. With use_schema the key is the field's Thrift ID
      // as text, otherwise it is the field's name. For example, Slot_capacity is looked up under
      // "20" or under "slot_capacity".
      if (use_schema) {
        is_empty8 = "1";
      } else {
        is_empty8 = "is_empty";
      }
      // The setter on the next line raises the same flag again, so both writes agree. The cast
      // goes through JsonData's explicit bool conversion, so the stored JSON value has to hold a
      // boolean.
      if (_value_[is_empty8] != null) {
        __isset.is_empty = true;
        Is_empty = (bool)_value_[is_empty8];
      }

      String lord_simple9 = null;
      if (use_schema) {
        lord_simple9 = "2";
      } else {
        lord_simple9 = "lord_simple";
      }
      if (_value_[lord_simple9] != null) {
        __isset.lord_simple = true;
        // A fresh MsgDenSlotLordInfo replaces any earlier one, so nothing from a previously read
        // lord carries over.
        Lord_simple = new MsgDenSlotLordInfo();
        Lord_simple.Read(_value_[lord_simple9], use_schema);
      }

      String slot_name10 = null;
      if (use_schema) {
        slot_name10 = "3";
      } else {
        slot_name10 = "slot_name";
      }
      if (_value_[slot_name10] != null) {
        __isset.slot_name = true;
        Slot_name = (string)_value_[slot_name10];
      }

      String slot_id11 = null;
      if (use_schema) {
        slot_id11 = "4";
      } else {
        slot_id11 = "slot_id";
      }
      if (_value_[slot_id11] != null) {
        __isset.slot_id = true;
        Slot_id = (string)_value_[slot_id11];
      }

      String slot_category12 = null;
      if (use_schema) {
        slot_category12 = "5";
      } else {
        slot_category12 = "slot_category";
      }
      if (_value_[slot_category12] != null) {
        __isset.slot_category = true;
        Slot_category = (string)_value_[slot_category12];
      }

      String reward_type13 = null;
      if (use_schema) {
        reward_type13 = "6";
      } else {
        reward_type13 = "reward_type";
      }
      if (_value_[reward_type13] != null) {
        __isset.reward_type = true;
        Reward_type = (string)_value_[reward_type13];
      }

      String accumulate_amount14 = null;
      if (use_schema) {
        accumulate_amount14 = "7";
      } else {
        accumulate_amount14 = "accumulate_amount";
      }
      if (_value_[accumulate_amount14] != null) {
        __isset.accumulate_amount = true;
        // Integer fields go through JsonData's int conversion in the same way as the bool above.
        Accumulate_amount = (int)_value_[accumulate_amount14];
      }

      String max_defence_time15 = null;
      if (use_schema) {
        max_defence_time15 = "8";
      } else {
        max_defence_time15 = "max_defence_time";
      }
      if (_value_[max_defence_time15] != null) {
        __isset.max_defence_time = true;
        Max_defence_time = (int)_value_[max_defence_time15];
      }

      String current_defence_time16 = null;
      if (use_schema) {
        current_defence_time16 = "9";
      } else {
        current_defence_time16 = "current_defence_time";
      }
      if (_value_[current_defence_time16] != null) {
        __isset.current_defence_time = true;
        Current_defence_time = (int)_value_[current_defence_time16];
      }

      String heroes17 = null;
      if (use_schema) {
        heroes17 = "10";
      } else {
        heroes17 = "heroes";
      }
      if (_value_[heroes17] != null) {
        __isset.heroes = true;
        // The list is rebuilt from scratch rather than appended to, and elements keep array order.
        // A JSON array of three hero objects yields a three-item list whose index 0 came from
        // element 0.
        Heroes = new List<MsgHero>();
        JsonData _jsonList18 = _value_[heroes17];
        for (int _i19 = 0; _i19 < _jsonList18.Count; _i19++) {
          MsgHero _elem20;
          _elem20 = new MsgHero();
          _elem20.Read(_jsonList18[_i19], use_schema);
          Heroes.Add(_elem20);
        }
      }

      String hero_slot_ids21 = null;
      if (use_schema) {
        hero_slot_ids21 = "11";
      } else {
        hero_slot_ids21 = "hero_slot_ids";
      }
      if (_value_[hero_slot_ids21] != null) {
        __isset.hero_slot_ids = true;
        // Plain int elements are cast one by one. An empty array gives an empty list, which
        // differs from an absent key: that case leaves Hero_slot_ids as it was.
        Hero_slot_ids = new List<int>();
        JsonData _jsonList22 = _value_[hero_slot_ids21];
        for (int _i23 = 0; _i23 < _jsonList22.Count; _i23++) {
          int _elem24;
          _elem24 = (int)_jsonList22[_i23];
          Hero_slot_ids.Add(_elem24);
        }
      }

      String ranking_infos25 = null;
      if (use_schema) {
        ranking_infos25 = "12";
      } else {
        ranking_infos25 = "ranking_infos";
      }
      if (_value_[ranking_infos25] != null) {
        __isset.ranking_infos = true;
        // Ranking entries are read like heroes, each element through MsgDenSlotRankingInfo.Read
        // with the caller's use_schema.
        Ranking_infos = new List<MsgDenSlotRankingInfo>();
        JsonData _jsonList26 = _value_[ranking_infos25];
        for (int _i27 = 0; _i27 < _jsonList26.Count; _i27++) {
          MsgDenSlotRankingInfo _elem28;
          _elem28 = new MsgDenSlotRankingInfo();
          _elem28.Read(_jsonList26[_i27], use_schema);
          Ranking_infos.Add(_elem28);
        }
      }

      String my_occupation_time29 = null;
      if (use_schema) {
        my_occupation_time29 = "13";
      } else {
        my_occupation_time29 = "my_occupation_time";
      }
      if (_value_[my_occupation_time29] != null) {
        __isset.my_occupation_time = true;
        My_occupation_time = (int)_value_[my_occupation_time29];
      }

      String slot_desc30 = null;
      if (use_schema) {
        slot_desc30 = "14";
      } else {
        slot_desc30 = "slot_desc";
      }
      if (_value_[slot_desc30] != null) {
        __isset.slot_desc = true;
        Slot_desc = (string)_value_[slot_desc30];
      }

      String time_after_attack31 = null;
      if (use_schema) {
        time_after_attack31 = "15";
      } else {
        time_after_attack31 = "time_after_attack";
      }
      if (_value_[time_after_attack31] != null) {
        __isset.time_after_attack = true;
        Time_after_attack = (int)_value_[time_after_attack31];
      }

      String available_hero_ids32 = null;
      if (use_schema) {
        available_hero_ids32 = "16";
      } else {
        available_hero_ids32 = "available_hero_ids";
      }
      if (_value_[available_hero_ids32] != null) {
        __isset.available_hero_ids = true;
        // String elements are cast individually into a new list in array order.
        Available_hero_ids = new List<string>();
        JsonData _jsonList33 = _value_[available_hero_ids32];
        for (int _i34 = 0; _i34 < _jsonList33.Count; _i34++) {
          string _elem35;
          _elem35 = (string)_jsonList33[_i34];
          Available_hero_ids.Add(_elem35);
        }
      }

      String might_limit36 = null;
      if (use_schema) {
        might_limit36 = "17";
      } else {
        might_limit36 = "might_limit";
      }
      if (_value_[might_limit36] != null) {
        __isset.might_limit = true;
        Might_limit = (int)_value_[might_limit36];
      }

      String accumulate_defence_amount37 = null;
      if (use_schema) {
        accumulate_defence_amount37 = "18";
      } else {
        accumulate_defence_amount37 = "accumulate_defence_amount";
      }
      if (_value_[accumulate_defence_amount37] != null) {
        __isset.accumulate_defence_amount = true;
        Accumulate_defence_amount = (int)_value_[accumulate_defence_amount37];
      }

      String my_rank38 = null;
      if (use_schema) {
        my_rank38 = "19";
      } else {
        my_rank38 = "my_rank";
      }
      if (_value_[my_rank38] != null) {
        __isset.my_rank = true;
        My_rank = (int)_value_[my_rank38];
      }

      String slot_capacity39 = null;
      if (use_schema) {
        slot_capacity39 = "20";
      } else {
        slot_capacity39 = "slot_capacity";
      }
      if (_value_[slot_capacity39] != null) {
        __isset.slot_capacity = true;
        Slot_capacity = (int)_value_[slot_capacity39];
      }

    }

    /// <summary>
    /// Reads a Thrift struct field by field until the stop marker. Each header's ID picks a case. A
    /// known ID with the expected wire type is stored through its setter, which raises its flag. A
    /// known ID with a different type, or an ID outside 1 to 20, is skipped with TProtocolUtil.Skip
    /// so the stream stays positioned at the next header. Fields that never arrive keep their
    /// previous values and flags.
    /// </summary>
    public void Read (TProtocol iprot) {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        // The stop marker ends the loop before ReadFieldEnd, matching the WriteFieldStop that
        // Write emits last.
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // If field 1 arrives tagged as I32 rather than Bool, the value is skipped and Is_empty
            // stays unchanged.
            if (field.Type == TType.Bool) {
              Is_empty = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              Lord_simple = new MsgDenSlotLordInfo();
              Lord_simple.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              Slot_name = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.String) {
              Slot_id = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.String) {
              Slot_category = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.String) {
              Reward_type = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.I32) {
              Accumulate_amount = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.I32) {
              Max_defence_time = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.I32) {
              Current_defence_time = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            // Lists are read as a header giving the element count, then exactly that many
            // elements, then ReadListEnd. A count of 0 yields an empty list that still replaces
            // any earlier one.
            if (field.Type == TType.List) {
              {
                Heroes = new List<MsgHero>();
                TList _list40 = iprot.ReadListBegin();
                for( int _i41 = 0; _i41 < _list40.Count; ++_i41)
                {
                  MsgHero _elem42;
                  _elem42 = new MsgHero();
                  _elem42 = new MsgHero();
                  _elem42.Read(iprot);
                  Heroes.Add(_elem42);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.List) {
              {
                Hero_slot_ids = new List<int>();
                // The count comes from the list header: a header with count 4 makes the loop
                // consume four I32 values in order.
                TList _list43 = iprot.ReadListBegin();
                for( int _i44 = 0; _i44 < _list43.Count; ++_i44)
                {
                  int _elem45;
                  _elem45 = 0;
                  _elem45 = iprot.ReadI32();
                  Hero_slot_ids.Add(_elem45);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.List) {
              {
                Ranking_infos = new List<MsgDenSlotRankingInfo>();
                TList _list46 = iprot.ReadListBegin();
                for( int _i47 = 0; _i47 < _list46.Count; ++_i47)
                {
                  MsgDenSlotRankingInfo _elem48;
                  _elem48 = new MsgDenSlotRankingInfo();
                  _elem48 = new MsgDenSlotRankingInfo();
                  _elem48.Read(iprot);
                  Ranking_infos.Add(_elem48);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.I32) {
              My_occupation_time = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.String) {
              Slot_desc = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == TType.I32) {
              Time_after_attack = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == TType.List) {
              {
                Available_hero_ids = new List<string>();
                TList _list49 = iprot.ReadListBegin();
                for( int _i50 = 0; _i50 < _list49.Count; ++_i50)
                {
                  string _elem51;
                  _elem51 = null;
                  _elem51 = iprot.ReadString();
                  Available_hero_ids.Add(_elem51);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 17:
            if (field.Type == TType.I32) {
              Might_limit = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 18:
            if (field.Type == TType.I32) {
              Accumulate_defence_amount = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 19:
            if (field.Type == TType.I32) {
              My_rank = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == TType.I32) {
              Slot_capacity = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped whole, so a struct carrying fields numbered above 20 is still
          // read through to its stop marker.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // ReadFieldEnd runs after every handled or skipped field, keeping begin and end calls
        // paired.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes fields in ID order 1 to 20, then the stop marker. A value-typed field is written
    /// whenever its flag is set. A string, struct or list field needs both its flag and a non-null
    /// value. One TField instance is reused, with its name, type and ID overwritten before each
    /// WriteFieldBegin.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("MsgDenSlotInfo");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.is_empty) {
        field.Name = "is_empty";
        field.Type = TType.Bool;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Is_empty);
        oprot.WriteFieldEnd();
      }
      // After Lord_simple = null the flag is true but this test fails. Field 2 is then left out,
      // and this class's Read on the other side keeps its own previous value.
      if (Lord_simple != null && __isset.lord_simple) {
        field.Name = "lord_simple";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        Lord_simple.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Slot_name != null && __isset.slot_name) {
        field.Name = "slot_name";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Slot_name);
        oprot.WriteFieldEnd();
      }
      if (Slot_id != null && __isset.slot_id) {
        field.Name = "slot_id";
        field.Type = TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Slot_id);
        oprot.WriteFieldEnd();
      }
      if (Slot_category != null && __isset.slot_category) {
        field.Name = "slot_category";
        field.Type = TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Slot_category);
        oprot.WriteFieldEnd();
      }
      if (Reward_type != null && __isset.reward_type) {
        field.Name = "reward_type";
        field.Type = TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Reward_type);
        oprot.WriteFieldEnd();
      }
      if (__isset.accumulate_amount) {
        field.Name = "accumulate_amount";
        field.Type = TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Accumulate_amount);
        oprot.WriteFieldEnd();
      }
      if (__isset.max_defence_time) {
        field.Name = "max_defence_time";
        field.Type = TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Max_defence_time);
        oprot.WriteFieldEnd();
      }
      if (__isset.current_defence_time) {
        field.Name = "current_defence_time";
        field.Type = TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Current_defence_time);
        oprot.WriteFieldEnd();
      }
      if (Heroes != null && __isset.heroes) {
        field.Name = "heroes";
        field.Type = TType.List;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        {
          // The header's count is taken from Heroes.Count and every element is then written in
          // turn. A reader expecting that count therefore finds exactly that many structs before
          // the list end.
          oprot.WriteListBegin(new TList(TType.Struct, Heroes.Count));
          foreach (MsgHero _iter52 in Heroes)
          {
            _iter52.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Hero_slot_ids != null && __isset.hero_slot_ids) {
        field.Name = "hero_slot_ids";
        field.Type = TType.List;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        {
          // Primitive lists use the same shape. A list {5, 7} becomes an I32 header with count 2,
          // followed by 5 and 7.
          oprot.WriteListBegin(new TList(TType.I32, Hero_slot_ids.Count));
          foreach (int _iter53 in Hero_slot_ids)
          {
            oprot.WriteI32(_iter53);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Ranking_infos != null && __isset.ranking_infos) {
        field.Name = "ranking_infos";
        field.Type = TType.List;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, Ranking_infos.Count));
          foreach (MsgDenSlotRankingInfo _iter54 in Ranking_infos)
          {
            _iter54.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.my_occupation_time) {
        field.Name = "my_occupation_time";
        field.Type = TType.I32;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(My_occupation_time);
        oprot.WriteFieldEnd();
      }
      if (Slot_desc != null && __isset.slot_desc) {
        field.Name = "slot_desc";
        field.Type = TType.String;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Slot_desc);
        oprot.WriteFieldEnd();
      }
      if (__isset.time_after_attack) {
        field.Name = "time_after_attack";
        field.Type = TType.I32;
        field.ID = 15;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Time_after_attack);
        oprot.WriteFieldEnd();
      }
      if (Available_hero_ids != null && __isset.available_hero_ids) {
        field.Name = "available_hero_ids";
        field.Type = TType.List;
        field.ID = 16;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.String, Available_hero_ids.Count));
          foreach (string _iter55 in Available_hero_ids)
          {
            oprot.WriteString(_iter55);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.might_limit) {
        field.Name = "might_limit";
        field.Type = TType.I32;
        field.ID = 17;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Might_limit);
        oprot.WriteFieldEnd();
      }
      if (__isset.accumulate_defence_amount) {
        field.Name = "accumulate_defence_amount";
        field.Type = TType.I32;
        field.ID = 18;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Accumulate_defence_amount);
        oprot.WriteFieldEnd();
      }
      if (__isset.my_rank) {
        field.Name = "my_rank";
        field.Type = TType.I32;
        field.ID = 19;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(My_rank);
        oprot.WriteFieldEnd();
      }
      if (__isset.slot_capacity) {
        field.Name = "slot_capacity";
        field.Type = TType.I32;
        field.ID = 20;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Slot_capacity);
        oprot.WriteFieldEnd();
      }
      // The stop field is what the reading loop waits for. Without it a reader would run on into
      // whatever bytes follow.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Builds a debug string from every field regardless of its flag, so unset fields show their
    /// defaults, such as 0 or False. Lord_simple is expanded through its own ToString, with
    /// "&lt;null&gt;" when missing. Other values go through StringBuilder.Append, which writes
    /// nothing for a null string.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("MsgDenSlotInfo(");
      __sb.Append("Is_empty: ");
      __sb.Append(Is_empty);
      __sb.Append(",Lord_simple: ");
      __sb.Append(Lord_simple== null ? "<null>" : Lord_simple.ToString());
      __sb.Append(",Slot_name: ");
      __sb.Append(Slot_name);
      __sb.Append(",Slot_id: ");
      __sb.Append(Slot_id);
      __sb.Append(",Slot_category: ");
      __sb.Append(Slot_category);
      __sb.Append(",Reward_type: ");
      __sb.Append(Reward_type);
      __sb.Append(",Accumulate_amount: ");
      __sb.Append(Accumulate_amount);
      __sb.Append(",Max_defence_time: ");
      __sb.Append(Max_defence_time);
      __sb.Append(",Current_defence_time: ");
      __sb.Append(Current_defence_time);
      __sb.Append(",Heroes: ");
      __sb.Append(Heroes);
      __sb.Append(",Hero_slot_ids: ");
      __sb.Append(Hero_slot_ids);
      __sb.Append(",Ranking_infos: ");
      __sb.Append(Ranking_infos);
      __sb.Append(",My_occupation_time: ");
      __sb.Append(My_occupation_time);
      __sb.Append(",Slot_desc: ");
      __sb.Append(Slot_desc);
      __sb.Append(",Time_after_attack: ");
      __sb.Append(Time_after_attack);
      __sb.Append(",Available_hero_ids: ");
      __sb.Append(Available_hero_ids);
      __sb.Append(",Might_limit: ");
      __sb.Append(Might_limit);
      __sb.Append(",Accumulate_defence_amount: ");
      __sb.Append(Accumulate_defence_amount);
      __sb.Append(",My_rank: ");
      __sb.Append(My_rank);
      __sb.Append(",Slot_capacity: ");
      __sb.Append(Slot_capacity);
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// MemberwiseClone copies the fields and the Isset struct, so the copy's flags are independent.
    /// It shares Lord_simple and all four lists with the original, so changing a list or the lord
    /// through either object shows in both.
    /// </summary>
    public object Clone()
    {
        return this.MemberwiseClone();
    }
}
