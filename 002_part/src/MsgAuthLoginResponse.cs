/*
 * Holds one login response as a set of optional fields (a lord record, several lists of records,
 * and a few int and bool values) and converts it to and from two formats. Every property setter
 * marks its field as present in `__isset`, and that flag is what decides whether `Write` emits the
 * field. `Read(JsonData, bool)` fills fields from a LitJson object whose keys are either the
 * numeric field ids as strings or the field names. `Read(TProtocol)` fills the same fields from a
 * Thrift stream by field id. `Write` puts back only the present fields, in id order 1 to 20.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Thrift.Protocol;
namespace TTypes;

[Serializable]
public class MsgAuthLoginResponse : TBase
{
  /// <summary>
  /// Reference fields start as null until a setter or a reader assigns them. `Write` skips a null
  /// reference even when its presence flag is set.
  /// </summary>
  private MsgLord _lord;
  private List<MsgHero> _heroes;
  private List<MsgBuilding> _buildings;
  private List<MsgTask> _tasks;
  private List<MsgParty> _parties;
  private List<MsgEpisode> _episodes;
  private MsgCity _city;
  private MsgSetting _setting;
  private MsgAlert _alert;
  private List<MsgHero> _supporter_heroes;
  private List<MsgExpandPair> _expand_pairs;
  private MsgLoading _loading;
  private List<MsgPushSetting> _push_settings;
  private List<MsgVip> _vips;
  private List<int> _paid_rune_amounts;
  /// <summary>
  /// Value-type fields start at 0 or false. Because they can never be null, their presence flag
  /// alone decides whether `Write` sends them, so an unset 0 and a deliberately set 0 are told
  /// apart only by `__isset`.
  /// </summary>
  private int _channel_id;
  private bool _chaos_cube_on_sale;
  private int _rune_event_expires_in;
  private bool _has_attend_reward;
  private bool _has_attend_event;

    /// <summary>
    /// Public and mutable, so callers can read or clear a flag directly. Clearing a flag stops
    /// `Write` from emitting that field without touching the stored value.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// One flag per field, all false in a new instance. A flag turns true through the matching
    /// property setter or through either `Read` overload, and nothing in this class sets it back to
    /// false.
    /// </summary>
    [Serializable]
    public struct Isset {
        public bool lord;
        public bool heroes;
        public bool buildings;
        public bool tasks;
        public bool parties;
        public bool episodes;
        public bool city;
        public bool setting;
        public bool alert;
        public bool supporter_heroes;
        public bool expand_pairs;
        public bool loading;
        public bool push_settings;
        public bool vips;
        public bool paid_rune_amounts;
        public bool channel_id;
        public bool chaos_cube_on_sale;
        public bool rune_event_expires_in;
        public bool has_attend_reward;
        public bool has_attend_event;
    }

    /// <summary>
    /// Leaves every field at its default and every presence flag false. An instance written right
    /// away emits only the struct framing and the stop marker.
    /// </summary>
    public MsgAuthLoginResponse() {
    }

    /// <summary>
    /// Every property here follows one pattern: the getter returns the field, and the setter stores
    /// the value and marks the field present. Assigning null still sets the flag, but `Write` then
    /// leaves the field out because of its null check.
    /// </summary>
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

    /// <summary>
    /// The list is returned by reference, so callers that add to it change what `Write` later
    /// sends. Changing the list contents does not touch the presence flag.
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

    public List<MsgBuilding> Buildings
    {
      get
      {
        return _buildings;
      }
      set
      {
        __isset.buildings = true;
        this._buildings = value;
      }
    }

    public List<MsgTask> Tasks
    {
      get
      {
        return _tasks;
      }
      set
      {
        __isset.tasks = true;
        this._tasks = value;
      }
    }

    public List<MsgParty> Parties
    {
      get
      {
        return _parties;
      }
      set
      {
        __isset.parties = true;
        this._parties = value;
      }
    }

    public List<MsgEpisode> Episodes
    {
      get
      {
        return _episodes;
      }
      set
      {
        __isset.episodes = true;
        this._episodes = value;
      }
    }

    public MsgCity City
    {
      get
      {
        return _city;
      }
      set
      {
        __isset.city = true;
        this._city = value;
      }
    }

    public MsgSetting Setting
    {
      get
      {
        return _setting;
      }
      set
      {
        __isset.setting = true;
        this._setting = value;
      }
    }

    public MsgAlert Alert
    {
      get
      {
        return _alert;
      }
      set
      {
        __isset.alert = true;
        this._alert = value;
      }
    }

    public List<MsgHero> Supporter_heroes
    {
      get
      {
        return _supporter_heroes;
      }
      set
      {
        __isset.supporter_heroes = true;
        this._supporter_heroes = value;
      }
    }

    public List<MsgExpandPair> Expand_pairs
    {
      get
      {
        return _expand_pairs;
      }
      set
      {
        __isset.expand_pairs = true;
        this._expand_pairs = value;
      }
    }

    public MsgLoading Loading
    {
      get
      {
        return _loading;
      }
      set
      {
        __isset.loading = true;
        this._loading = value;
      }
    }

    public List<MsgPushSetting> Push_settings
    {
      get
      {
        return _push_settings;
      }
      set
      {
        __isset.push_settings = true;
        this._push_settings = value;
      }
    }

    public List<MsgVip> Vips
    {
      get
      {
        return _vips;
      }
      set
      {
        __isset.vips = true;
        this._vips = value;
      }
    }

    public List<int> Paid_rune_amounts
    {
      get
      {
        return _paid_rune_amounts;
      }
      set
      {
        __isset.paid_rune_amounts = true;
        this._paid_rune_amounts = value;
      }
    }

    /// <summary>
    /// Setting this to any value, including 0, marks it present, so `Write` will then emit field 16
    /// even when the value is 0.
    /// </summary>
    public int Channel_id
    {
      get
      {
        return _channel_id;
      }
      set
      {
        __isset.channel_id = true;
        this._channel_id = value;
      }
    }

    public bool Chaos_cube_on_sale
    {
      get
      {
        return _chaos_cube_on_sale;
      }
      set
      {
        __isset.chaos_cube_on_sale = true;
        this._chaos_cube_on_sale = value;
      }
    }

    public int Rune_event_expires_in
    {
      get
      {
        return _rune_event_expires_in;
      }
      set
      {
        __isset.rune_event_expires_in = true;
        this._rune_event_expires_in = value;
      }
    }

    public bool Has_attend_reward
    {
      get
      {
        return _has_attend_reward;
      }
      set
      {
        __isset.has_attend_reward = true;
        this._has_attend_reward = value;
      }
    }

    public bool Has_attend_event
    {
      get
      {
        return _has_attend_event;
      }
      set
      {
        __isset.has_attend_event = true;
        this._has_attend_event = value;
      }
    }

  /// <summary>
  /// Fills fields from a LitJson object. Only keys whose value is not null are read, and any field
  /// not found keeps whatever it held before, so reusing an instance can mix old and new data.
  /// Nested records are read by their own `Read(JsonData, bool)` with the same `use_schema`, so a
  /// whole tree uses one key style. Example: with `use_schema` true, an input of {"16": 5} sets
  /// `Channel_id` to 5 and its flag, and leaves everything else unchanged.
  /// </summary>
  public void Read(LitJson.JsonData _v_a_l_u_e, bool use_schema) {
    // Picks the key style for this field. `use_schema` true looks up "1", while false looks up
    // "lord". Every following field does the same with its own id and name.
    string _lord_key = use_schema ? "1" : "lord";
    if(_v_a_l_u_e[_lord_key] != null) {
      // The property setter below also sets this flag, so the field ends up marked present either
      // way.
      __isset.lord = true;
      this.Lord = new MsgLord();
      // `Lord` is read back through the getter here, so this fills the instance just created
      // above.
      Lord.Read(_v_a_l_u_e[_lord_key], use_schema);
    }
    string _heroes_key = use_schema ? "2" : "heroes";
    if(_v_a_l_u_e[_heroes_key] != null) {
      __isset.heroes = true;
      // A new list replaces any earlier one instead of appending to it. An empty JSON array
      // therefore leaves an empty list that is marked present.
      this.Heroes = new List<MsgHero>();
      LitJson.JsonData _list1 = _v_a_l_u_e[_heroes_key];
      // Walks the JSON array by index. Each element becomes a fresh record filled by that record's
      // own reader, and the order of the array is kept.
      for(int _i2 = 0; _i2 < _list1.Count; ++_i2) {
        MsgHero _elem3;
        _elem3 = new MsgHero();
        _elem3.Read(_list1[_i2], use_schema);
        Heroes.Add(_elem3);
      }
    }
    string _buildings_key = use_schema ? "3" : "buildings";
    if(_v_a_l_u_e[_buildings_key] != null) {
      __isset.buildings = true;
      this.Buildings = new List<MsgBuilding>();
      LitJson.JsonData _list4 = _v_a_l_u_e[_buildings_key];
      for(int _i5 = 0; _i5 < _list4.Count; ++_i5) {
        MsgBuilding _elem6;
        _elem6 = new MsgBuilding();
        _elem6.Read(_list4[_i5], use_schema);
        Buildings.Add(_elem6);
      }
    }
    string _tasks_key = use_schema ? "4" : "tasks";
    if(_v_a_l_u_e[_tasks_key] != null) {
      __isset.tasks = true;
      this.Tasks = new List<MsgTask>();
      LitJson.JsonData _list7 = _v_a_l_u_e[_tasks_key];
      for(int _i8 = 0; _i8 < _list7.Count; ++_i8) {
        MsgTask _elem9;
        _elem9 = new MsgTask();
        _elem9.Read(_list7[_i8], use_schema);
        Tasks.Add(_elem9);
      }
    }
    string _parties_key = use_schema ? "5" : "parties";
    if(_v_a_l_u_e[_parties_key] != null) {
      __isset.parties = true;
      this.Parties = new List<MsgParty>();
      LitJson.JsonData _list10 = _v_a_l_u_e[_parties_key];
      for(int _i11 = 0; _i11 < _list10.Count; ++_i11) {
        MsgParty _elem12;
        _elem12 = new MsgParty();
        _elem12.Read(_list10[_i11], use_schema);
        Parties.Add(_elem12);
      }
    }
    string _episodes_key = use_schema ? "6" : "episodes";
    if(_v_a_l_u_e[_episodes_key] != null) {
      __isset.episodes = true;
      this.Episodes = new List<MsgEpisode>();
      LitJson.JsonData _list13 = _v_a_l_u_e[_episodes_key];
      for(int _i14 = 0; _i14 < _list13.Count; ++_i14) {
        MsgEpisode _elem15;
        _elem15 = new MsgEpisode();
        _elem15.Read(_list13[_i14], use_schema);
        Episodes.Add(_elem15);
      }
    }
    string _city_key = use_schema ? "7" : "city";
    if(_v_a_l_u_e[_city_key] != null) {
      __isset.city = true;
      this.City = new MsgCity();
      City.Read(_v_a_l_u_e[_city_key], use_schema);
    }
    string _setting_key = use_schema ? "8" : "setting";
    if(_v_a_l_u_e[_setting_key] != null) {
      __isset.setting = true;
      this.Setting = new MsgSetting();
      Setting.Read(_v_a_l_u_e[_setting_key], use_schema);
    }
    string _alert_key = use_schema ? "9" : "alert";
    if(_v_a_l_u_e[_alert_key] != null) {
      __isset.alert = true;
      this.Alert = new MsgAlert();
      Alert.Read(_v_a_l_u_e[_alert_key], use_schema);
    }
    string _supporter_heroes_key = use_schema ? "10" : "supporter_heroes";
    if(_v_a_l_u_e[_supporter_heroes_key] != null) {
      __isset.supporter_heroes = true;
      this.Supporter_heroes = new List<MsgHero>();
      LitJson.JsonData _list16 = _v_a_l_u_e[_supporter_heroes_key];
      for(int _i17 = 0; _i17 < _list16.Count; ++_i17) {
        MsgHero _elem18;
        _elem18 = new MsgHero();
        _elem18.Read(_list16[_i17], use_schema);
        Supporter_heroes.Add(_elem18);
      }
    }
    string _expand_pairs_key = use_schema ? "11" : "expand_pairs";
    if(_v_a_l_u_e[_expand_pairs_key] != null) {
      __isset.expand_pairs = true;
      this.Expand_pairs = new List<MsgExpandPair>();
      LitJson.JsonData _list19 = _v_a_l_u_e[_expand_pairs_key];
      for(int _i20 = 0; _i20 < _list19.Count; ++_i20) {
        MsgExpandPair _elem21;
        _elem21 = new MsgExpandPair();
        _elem21.Read(_list19[_i20], use_schema);
        Expand_pairs.Add(_elem21);
      }
    }
    string _loading_key = use_schema ? "12" : "loading";
    if(_v_a_l_u_e[_loading_key] != null) {
      __isset.loading = true;
      this.Loading = new MsgLoading();
      Loading.Read(_v_a_l_u_e[_loading_key], use_schema);
    }
    string _push_settings_key = use_schema ? "13" : "push_settings";
    if(_v_a_l_u_e[_push_settings_key] != null) {
      __isset.push_settings = true;
      this.Push_settings = new List<MsgPushSetting>();
      LitJson.JsonData _list22 = _v_a_l_u_e[_push_settings_key];
      for(int _i23 = 0; _i23 < _list22.Count; ++_i23) {
        MsgPushSetting _elem24;
        _elem24 = new MsgPushSetting();
        _elem24.Read(_list22[_i23], use_schema);
        Push_settings.Add(_elem24);
      }
    }
    string _vips_key = use_schema ? "14" : "vips";
    if(_v_a_l_u_e[_vips_key] != null) {
      __isset.vips = true;
      this.Vips = new List<MsgVip>();
      LitJson.JsonData _list25 = _v_a_l_u_e[_vips_key];
      for(int _i26 = 0; _i26 < _list25.Count; ++_i26) {
        MsgVip _elem27;
        _elem27 = new MsgVip();
        _elem27.Read(_list25[_i26], use_schema);
        Vips.Add(_elem27);
      }
    }
    string _paid_rune_amounts_key = use_schema ? "15" : "paid_rune_amounts";
    if(_v_a_l_u_e[_paid_rune_amounts_key] != null) {
      __isset.paid_rune_amounts = true;
      this.Paid_rune_amounts = new List<int>();
      LitJson.JsonData _list28 = _v_a_l_u_e[_paid_rune_amounts_key];
      for(int _i29 = 0; _i29 < _list28.Count; ++_i29) {
        int _elem30;
        // The explicit LitJson conversion expects each array element to hold an int.
        _elem30 = (int)_list28[_i29];
        Paid_rune_amounts.Add(_elem30);
      }
    }
    string _channel_id_key = use_schema ? "16" : "channel_id";
    if(_v_a_l_u_e[_channel_id_key] != null) {
      __isset.channel_id = true;
      // Scalar fields use LitJson's explicit conversion to int or bool, so the JSON value must
      // already be of that kind.
      this.Channel_id = (int)_v_a_l_u_e[_channel_id_key];
    }
    string _chaos_cube_on_sale_key = use_schema ? "17" : "chaos_cube_on_sale";
    if(_v_a_l_u_e[_chaos_cube_on_sale_key] != null) {
      __isset.chaos_cube_on_sale = true;
      // A bool read from JSON is marked present even when it is false, so `Write` will send it.
      this.Chaos_cube_on_sale = (bool)_v_a_l_u_e[_chaos_cube_on_sale_key];
    }
    string _rune_event_expires_in_key = use_schema ? "18" : "rune_event_expires_in";
    if(_v_a_l_u_e[_rune_event_expires_in_key] != null) {
      __isset.rune_event_expires_in = true;
      this.Rune_event_expires_in = (int)_v_a_l_u_e[_rune_event_expires_in_key];
    }
    string _has_attend_reward_key = use_schema ? "19" : "has_attend_reward";
    if(_v_a_l_u_e[_has_attend_reward_key] != null) {
      __isset.has_attend_reward = true;
      this.Has_attend_reward = (bool)_v_a_l_u_e[_has_attend_reward_key];
    }
    string _has_attend_event_key = use_schema ? "20" : "has_attend_event";
    if(_v_a_l_u_e[_has_attend_event_key] != null) {
      __isset.has_attend_event = true;
      this.Has_attend_event = (bool)_v_a_l_u_e[_has_attend_event_key];
    }
  }

  /// <summary>
  /// Reads one struct from a Thrift protocol. Fields may arrive in any order. Each field is
  /// dispatched on its id and accepted only if its wire type matches what the id expects. A
  /// mismatched type or an unknown id is skipped, so the stream stays aligned and the field keeps
  /// its earlier value and flag. As with the JSON reader, fields that never arrive are left as they
  /// were.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    TField field;
    // Must be paired with `ReadStructEnd` after the loop, so the protocol can track nesting around
    // this struct.
    iprot.ReadStructBegin();
    while (true)
    {
      // Each pass reads one field header, which gives the field's id and wire type. The value that
      // follows is consumed by the matching case or by `Skip`.
      field = iprot.ReadFieldBegin();
      // The stop marker ends the struct. It has no matching `ReadFieldEnd`, so the loop is left
      // before reaching that call.
      if (field.Type == TType.Stop) { 
        break;
      }
      // Ids 1 to 20 match the ids that `Write` emits. Assigning through the properties sets each
      // presence flag as a side effect.
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.Struct) {
            Lord = new MsgLord();
            Lord.Read(iprot);
          } else { 
            // `Skip` consumes the whole value of the given type, including any nested content, so
            // the next `ReadFieldBegin` starts at a field boundary. Example: if id 1 arrives as an
            // I32, those bytes are dropped and `Lord` is not changed.
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              Heroes = new List<MsgHero>();
              // The list header gives the element count. Exactly that many elements are read, and
              // `ReadListEnd` closes the list.
              TList _list31 = iprot.ReadListBegin();
              for( int _i32 = 0; _i32 < _list31.Count; ++_i32)
              {
                MsgHero _elem33;
                _elem33 = new MsgHero();
                _elem33 = new MsgHero();
                // Each element is read by the nested record's own `Read(TProtocol)`, which
                // consumes that element's full struct, stop marker included.
                _elem33.Read(iprot);
                Heroes.Add(_elem33);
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
              // As with the other lists, a new list replaces any earlier one even when the count
              // is 0. A zero-length list is therefore marked present and empty.
              Buildings = new List<MsgBuilding>();
              TList _list34 = iprot.ReadListBegin();
              for( int _i35 = 0; _i35 < _list34.Count; ++_i35)
              {
                MsgBuilding _elem36;
                _elem36 = new MsgBuilding();
                _elem36 = new MsgBuilding();
                _elem36.Read(iprot);
                Buildings.Add(_elem36);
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
              Tasks = new List<MsgTask>();
              TList _list37 = iprot.ReadListBegin();
              for( int _i38 = 0; _i38 < _list37.Count; ++_i38)
              {
                MsgTask _elem39;
                _elem39 = new MsgTask();
                _elem39 = new MsgTask();
                _elem39.Read(iprot);
                Tasks.Add(_elem39);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.List) {
            {
              Parties = new List<MsgParty>();
              TList _list40 = iprot.ReadListBegin();
              for( int _i41 = 0; _i41 < _list40.Count; ++_i41)
              {
                MsgParty _elem42;
                _elem42 = new MsgParty();
                _elem42 = new MsgParty();
                _elem42.Read(iprot);
                Parties.Add(_elem42);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.List) {
            {
              Episodes = new List<MsgEpisode>();
              TList _list43 = iprot.ReadListBegin();
              for( int _i44 = 0; _i44 < _list43.Count; ++_i44)
              {
                MsgEpisode _elem45;
                _elem45 = new MsgEpisode();
                _elem45 = new MsgEpisode();
                _elem45.Read(iprot);
                Episodes.Add(_elem45);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.Struct) {
            City = new MsgCity();
            City.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.Struct) {
            Setting = new MsgSetting();
            Setting.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.Struct) {
            Alert = new MsgAlert();
            Alert.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.List) {
            {
              Supporter_heroes = new List<MsgHero>();
              TList _list46 = iprot.ReadListBegin();
              for( int _i47 = 0; _i47 < _list46.Count; ++_i47)
              {
                MsgHero _elem48;
                _elem48 = new MsgHero();
                _elem48 = new MsgHero();
                _elem48.Read(iprot);
                Supporter_heroes.Add(_elem48);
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
              Expand_pairs = new List<MsgExpandPair>();
              TList _list49 = iprot.ReadListBegin();
              for( int _i50 = 0; _i50 < _list49.Count; ++_i50)
              {
                MsgExpandPair _elem51;
                _elem51 = new MsgExpandPair();
                _elem51 = new MsgExpandPair();
                _elem51.Read(iprot);
                Expand_pairs.Add(_elem51);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 12:
          if (field.Type == TType.Struct) {
            Loading = new MsgLoading();
            Loading.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 13:
          if (field.Type == TType.List) {
            {
              Push_settings = new List<MsgPushSetting>();
              TList _list52 = iprot.ReadListBegin();
              for( int _i53 = 0; _i53 < _list52.Count; ++_i53)
              {
                MsgPushSetting _elem54;
                _elem54 = new MsgPushSetting();
                _elem54 = new MsgPushSetting();
                _elem54.Read(iprot);
                Push_settings.Add(_elem54);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 14:
          if (field.Type == TType.List) {
            {
              Vips = new List<MsgVip>();
              TList _list55 = iprot.ReadListBegin();
              for( int _i56 = 0; _i56 < _list55.Count; ++_i56)
              {
                MsgVip _elem57;
                _elem57 = new MsgVip();
                _elem57 = new MsgVip();
                _elem57.Read(iprot);
                Vips.Add(_elem57);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 15:
          if (field.Type == TType.List) {
            {
              Paid_rune_amounts = new List<int>();
              TList _list58 = iprot.ReadListBegin();
              for( int _i59 = 0; _i59 < _list58.Count; ++_i59)
              {
                int _elem60;
                _elem60 = 0;
                // Plain I32 elements are read directly, with no nested struct framing.
                _elem60 = iprot.ReadI32();
                Paid_rune_amounts.Add(_elem60);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 16:
          if (field.Type == TType.I32) {
            // A scalar is accepted only when its wire type matches. Example: id 16 sent as a
            // string is skipped, and `Channel_id` together with its flag stays as it was.
            Channel_id = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 17:
          if (field.Type == TType.Bool) {
            Chaos_cube_on_sale = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 18:
          if (field.Type == TType.I32) {
            Rune_event_expires_in = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 19:
          if (field.Type == TType.Bool) {
            Has_attend_reward = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 20:
          if (field.Type == TType.Bool) {
            Has_attend_event = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Ids outside 1 to 20 are consumed and ignored. This lets input carry fields this class
        // does not know about.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Closes the field after either the matching case or `Skip`, keeping the begin and end calls
      // paired for every field except the stop marker.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes a struct that contains only the fields marked present (and, for references, not null),
  /// always in id order 1 to 20, and then a stop marker. Nested records and list elements are
  /// written by their own `Write`. Example: after only `Channel_id = 5`, the output is the struct
  /// start, field 16 as I32 5, the stop marker and the struct end.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgAuthLoginResponse");
    oprot.WriteStructBegin(struc);
    // One `TField` is reused for every field by overwriting its name, type and id before each
    // `WriteFieldBegin`. This works because each header is written out before the next change.
    TField field = new TField();
    // Both checks are needed: a null reference is never written even when its flag is set, and a
    // non-null value set directly on the private field without the setter is not written either.
    if (Lord != null && __isset.lord) {
      field.Name = "lord";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Lord.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Heroes != null && __isset.heroes) {
      field.Name = "heroes";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        // The list header carries the element type and count, and exactly that many elements
        // follow. A reader uses the count to know how many elements to read.
        oprot.WriteListBegin(new TList(TType.Struct, Heroes.Count));
        foreach (MsgHero _iter61 in Heroes)
        {
          _iter61.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Buildings != null && __isset.buildings) {
      field.Name = "buildings";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Buildings.Count));
        foreach (MsgBuilding _iter62 in Buildings)
        {
          _iter62.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Tasks != null && __isset.tasks) {
      field.Name = "tasks";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Tasks.Count));
        foreach (MsgTask _iter63 in Tasks)
        {
          _iter63.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Parties != null && __isset.parties) {
      field.Name = "parties";
      field.Type = TType.List;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Parties.Count));
        foreach (MsgParty _iter64 in Parties)
        {
          _iter64.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Episodes != null && __isset.episodes) {
      field.Name = "episodes";
      field.Type = TType.List;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Episodes.Count));
        foreach (MsgEpisode _iter65 in Episodes)
        {
          _iter65.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (City != null && __isset.city) {
      field.Name = "city";
      field.Type = TType.Struct;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      City.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Setting != null && __isset.setting) {
      field.Name = "setting";
      field.Type = TType.Struct;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      Setting.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Alert != null && __isset.alert) {
      field.Name = "alert";
      field.Type = TType.Struct;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      Alert.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Supporter_heroes != null && __isset.supporter_heroes) {
      field.Name = "supporter_heroes";
      field.Type = TType.List;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Supporter_heroes.Count));
        foreach (MsgHero _iter66 in Supporter_heroes)
        {
          _iter66.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Expand_pairs != null && __isset.expand_pairs) {
      field.Name = "expand_pairs";
      field.Type = TType.List;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Expand_pairs.Count));
        foreach (MsgExpandPair _iter67 in Expand_pairs)
        {
          _iter67.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Loading != null && __isset.loading) {
      field.Name = "loading";
      field.Type = TType.Struct;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      Loading.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Push_settings != null && __isset.push_settings) {
      field.Name = "push_settings";
      field.Type = TType.List;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Push_settings.Count));
        foreach (MsgPushSetting _iter68 in Push_settings)
        {
          _iter68.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Vips != null && __isset.vips) {
      field.Name = "vips";
      field.Type = TType.List;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Vips.Count));
        foreach (MsgVip _iter69 in Vips)
        {
          _iter69.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Paid_rune_amounts != null && __isset.paid_rune_amounts) {
      field.Name = "paid_rune_amounts";
      field.Type = TType.List;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      {
        // This list's header declares I32 elements, matching the `ReadI32` calls on the read side
        // for id 15.
        oprot.WriteListBegin(new TList(TType.I32, Paid_rune_amounts.Count));
        foreach (int _iter70 in Paid_rune_amounts)
        {
          oprot.WriteI32(_iter70);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Value-type fields depend only on their flag. A default 0 or false is sent only if it was set
    // through the property or read from input.
    if (__isset.channel_id) {
      field.Name = "channel_id";
      field.Type = TType.I32;
      field.ID = 16;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Channel_id);
      oprot.WriteFieldEnd();
    }
    if (__isset.chaos_cube_on_sale) {
      field.Name = "chaos_cube_on_sale";
      field.Type = TType.Bool;
      field.ID = 17;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Chaos_cube_on_sale);
      oprot.WriteFieldEnd();
    }
    if (__isset.rune_event_expires_in) {
      field.Name = "rune_event_expires_in";
      field.Type = TType.I32;
      field.ID = 18;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Rune_event_expires_in);
      oprot.WriteFieldEnd();
    }
    if (__isset.has_attend_reward) {
      field.Name = "has_attend_reward";
      field.Type = TType.Bool;
      field.ID = 19;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Has_attend_reward);
      oprot.WriteFieldEnd();
    }
    if (__isset.has_attend_event) {
      field.Name = "has_attend_event";
      field.Type = TType.Bool;
      field.ID = 20;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Has_attend_event);
      oprot.WriteFieldEnd();
    }
    // The stop marker lets a reader end its field loop. Without it, `Read(TProtocol)` would go on
    // reading past this struct.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Builds a one-line summary of all twenty fields, whether or not they are marked present. Null
  /// nested records print as "&lt;null&gt;", and value fields print their current values, so an
  /// unset int shows as 0.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgAuthLoginResponse(");
    __sb.Append("Lord: ");
    __sb.Append(Lord== null ? "<null>" : Lord.ToString());
    __sb.Append(",Heroes: ");
    // Lists are appended as objects, so their `ToString` is used. For `List<T>` that gives the
    // type name, not the elements, and a null list appends nothing.
    __sb.Append(Heroes);
    __sb.Append(",Buildings: ");
    __sb.Append(Buildings);
    __sb.Append(",Tasks: ");
    __sb.Append(Tasks);
    __sb.Append(",Parties: ");
    __sb.Append(Parties);
    __sb.Append(",Episodes: ");
    __sb.Append(Episodes);
    __sb.Append(",City: ");
    __sb.Append(City== null ? "<null>" : City.ToString());
    __sb.Append(",Setting: ");
    __sb.Append(Setting== null ? "<null>" : Setting.ToString());
    __sb.Append(",Alert: ");
    __sb.Append(Alert== null ? "<null>" : Alert.ToString());
    __sb.Append(",Supporter_heroes: ");
    __sb.Append(Supporter_heroes);
    __sb.Append(",Expand_pairs: ");
    __sb.Append(Expand_pairs);
    __sb.Append(",Loading: ");
    __sb.Append(Loading== null ? "<null>" : Loading.ToString());
    __sb.Append(",Push_settings: ");
    __sb.Append(Push_settings);
    __sb.Append(",Vips: ");
    __sb.Append(Vips);
    __sb.Append(",Paid_rune_amounts: ");
    __sb.Append(Paid_rune_amounts);
    __sb.Append(",Channel_id: ");
    // Value-type fields are appended directly. A bool prints as "True" or "False" and an int in
    // its usual decimal form.
    __sb.Append(Channel_id);
    __sb.Append(",Chaos_cube_on_sale: ");
    __sb.Append(Chaos_cube_on_sale);
    __sb.Append(",Rune_event_expires_in: ");
    __sb.Append(Rune_event_expires_in);
    __sb.Append(",Has_attend_reward: ");
    __sb.Append(Has_attend_reward);
    __sb.Append(",Has_attend_event: ");
    __sb.Append(Has_attend_event);
    __sb.Append(")");
    return __sb.ToString();
  }

}
