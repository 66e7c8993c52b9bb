/*
 * Holds the data of a login reply and converts it between objects in memory and two wire forms: a
 * LitJson tree and a Thrift protocol stream. Each of the 35 fields has a private backing field, a
 * property whose setter raises the matching flag in the public __isset struct, and a fixed Thrift
 * ID from 1 to 35. The JSON Read looks each field up either by that ID written as a decimal string
 * or by its snake_case name, chosen by use_schema. The protocol Read dispatches on the ID and
 * skips any field whose wire type doesn't match. Write emits only flagged fields, in ID order, so
 * a round trip through Write and Read(TProtocol) restores the same values and flags.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;
namespace TTypes;

/// <summary>
/// Read(TProtocol) and Write(TProtocol) are the Thrift TBase pair; the Read(JsonData, bool)
/// overload is a separate JSON path. For [Serializable] to cover a whole instance under .NET binary
/// serialization, every nested Msg type reachable from these fields must be serializable as well.
/// </summary>
[Serializable]
public class MsgAuthLogin2Response : TBase
{
  /// <summary>
  /// Field ID 1 and JSON key "1" or "lord". It stays null until it is assigned or read, and while
  /// it is null Write leaves it out even if __isset.lord is true.
  /// </summary>
  private MsgLord _lord;
  /// <summary>
  /// Both Read methods put a new List instance here instead of adding to an existing one, so a list
  /// handed out earlier by the getter no longer reflects this object after a later Read that
  /// contains field 2.
  /// </summary>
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
  /// <summary>
  /// The only list of plain 32-bit ints. Elements use ReadI32, WriteI32 and a LitJson int
  /// conversion instead of a nested message's Read and Write, and the list header declares element
  /// type I32, not Struct.
  /// </summary>
  private List<int> _paid_rune_amounts;
  /// <summary>
  /// Value-type fields such as this one start at 0 or false and can never be null, so only the
  /// __isset flag decides whether Write emits them.
  /// </summary>
  private int _channel_id;
  private bool _chaos_cube_on_sale;
  private int _rune_event_expires_in;
  private bool _has_attend_reward;
  private bool _has_attend_event;
  private List<MsgProduction> _productions;
  private List<MsgHero> _rescue_heroes;
  private List<MsgQuest> _quests;
  private MsgLegion _legion;
  private List<MsgPackPopup> _popups;
  /// <summary>
  /// The only scalar string field. Like the reference-typed messages and lists, Write guards it
  /// with a null check as well as its flag.
  /// </summary>
  private string _status_review;
  private List<MsgShopLabel> _shop_labels;
  private MsgMissionQuestSimple _mission_quest_simple;
  private MsgQuest _main_quest;
  private int _head_hero_changed;
  /// <summary>
  /// Holds raw strings. They are read with ReadString or a string cast, not through a nested
  /// message Read, and are written with list element type String.
  /// </summary>
  private List<string> _need_to_sync_social_types;
  private List<MsgVipTimeboxInfo> _time_box_infos;
  /// <summary>
  /// A MsgDenSlotLordInfo carried under field ID 33, keyed "33" or "bob_lord" in JSON.
  /// </summary>
  private MsgDenSlotLordInfo _bob_lord;
  private bool _has_newbie_attend_reward;
  private bool _has_newbie_attend_event;

  /// <summary>
  /// Presence flags, one per field and with the same snake_case name. The field is public, so a
  /// caller can clear a flag to drop that field from the next Write without touching the stored
  /// value.
  /// </summary>
  public Isset __isset;

  /// <summary>
  /// Because this is a struct, a new response starts with every flag false, and assigning __isset
  /// to another variable copies the flags instead of sharing them.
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
    public bool productions;
    public bool rescue_heroes;
    public bool quests;
    public bool legion;
    public bool popups;
    public bool status_review;
    public bool shop_labels;
    public bool mission_quest_simple;
    public bool main_quest;
    public bool head_hero_changed;
    public bool need_to_sync_social_types;
    public bool time_box_infos;
    public bool bob_lord;
    public bool has_newbie_attend_reward;
    public bool has_newbie_attend_event;
  }

  /// <summary>
  /// Leaves every reference null and every flag false. Write emits nothing but the struct framing
  /// and the Stop field until fields are assigned through the properties or filled by a Read.
  /// </summary>
  public MsgAuthLogin2Response() {
  }

  /// <summary>
  /// Every property follows this shape: the getter returns the backing field unchanged. The setter
  /// raises the flag before it stores the value, even when the value is null or a default.
  /// </summary>
  public MsgLord Lord {
    get {
      return _lord;
    }
    set {
      // The flag rises even for null. Lord = null therefore leaves __isset.lord true, but Write
      // still omits field 1 because of its non-null check.
      __isset.lord = true;
      this._lord = value;
    }
  }

  /// <summary>
  /// The getter returns the stored list itself, not a copy. Adding to or removing from it changes
  /// what Write sends, because Write reads Count and enumerates the list only when it runs.
  /// </summary>
  public List<MsgHero> Heroes {
    get {
      return _heroes;
    }
    set {
      // Replacing the list sets the flag. Changing the contents of the list already stored does
      // not touch the flag, so a list that was never flagged stays out of Write however many items
      // it gets.
      __isset.heroes = true;
      this._heroes = value;
    }
  }

  public List<MsgBuilding> Buildings {
    get {
      return _buildings;
    }
    set {
      __isset.buildings = true;
      this._buildings = value;
    }
  }

  public List<MsgTask> Tasks {
    get {
      return _tasks;
    }
    set {
      __isset.tasks = true;
      this._tasks = value;
    }
  }

  public List<MsgParty> Parties {
    get {
      return _parties;
    }
    set {
      __isset.parties = true;
      this._parties = value;
    }
  }

  public List<MsgEpisode> Episodes {
    get {
      return _episodes;
    }
    set {
      __isset.episodes = true;
      this._episodes = value;
    }
  }

  public MsgCity City {
    get {
      return _city;
    }
    set {
      __isset.city = true;
      this._city = value;
    }
  }

  public MsgSetting Setting {
    get {
      return _setting;
    }
    set {
      __isset.setting = true;
      this._setting = value;
    }
  }

  public MsgAlert Alert {
    get {
      return _alert;
    }
    set {
      __isset.alert = true;
      this._alert = value;
    }
  }

  /// <summary>
  /// Field 10 holds MsgHero elements just like Heroes (ID 2) and Rescue_heroes (ID 22). The three
  /// lists are kept apart only by their IDs and JSON keys.
  /// </summary>
  public List<MsgHero> Supporter_heroes {
    get {
      return _supporter_heroes;
    }
    set {
      __isset.supporter_heroes = true;
      this._supporter_heroes = value;
    }
  }

  public List<MsgExpandPair> Expand_pairs {
    get {
      return _expand_pairs;
    }
    set {
      __isset.expand_pairs = true;
      this._expand_pairs = value;
    }
  }

  public MsgLoading Loading {
    get {
      return _loading;
    }
    set {
      __isset.loading = true;
      this._loading = value;
    }
  }

  public List<MsgPushSetting> Push_settings {
    get {
      return _push_settings;
    }
    set {
      __isset.push_settings = true;
      this._push_settings = value;
    }
  }

  public List<MsgVip> Vips {
    get {
      return _vips;
    }
    set {
      __isset.vips = true;
      this._vips = value;
    }
  }

  /// <summary>
  /// A separate list from the getter's earlier result once assigned. The flag governs Write even
  /// when the list is empty, in which case a zero-length I32 list is sent.
  /// </summary>
  public List<int> Paid_rune_amounts {
    get {
      return _paid_rune_amounts;
    }
    set {
      __isset.paid_rune_amounts = true;
      this._paid_rune_amounts = value;
    }
  }

  /// <summary>
  /// Any assignment, including 0, makes Write emit field 16. To stop sending it, set
  /// __isset.channel_id back to false; the stored number itself cannot express absence.
  /// </summary>
  public int Channel_id {
    get {
      return _channel_id;
    }
    set {
      __isset.channel_id = true;
      this._channel_id = value;
    }
  }

  /// <summary>
  /// Assigning false still counts as present. Write then sends an explicit false under ID 17, which
  /// a receiver can tell apart from the field being absent from the stream.
  /// </summary>
  public bool Chaos_cube_on_sale {
    get {
      return _chaos_cube_on_sale;
    }
    set {
      __isset.chaos_cube_on_sale = true;
      this._chaos_cube_on_sale = value;
    }
  }

  /// <summary>
  /// The value is stored and sent exactly as received, with no unit conversion or range check in
  /// this class.
  /// </summary>
  public int Rune_event_expires_in {
    get {
      return _rune_event_expires_in;
    }
    set {
      __isset.rune_event_expires_in = true;
      this._rune_event_expires_in = value;
    }
  }

  /// <summary>
  /// Field 19. Like the other bools, it is reported as false both when it was never read and when
  /// false was read; only __isset.has_attend_reward tells the two apart.
  /// </summary>
  public bool Has_attend_reward {
    get {
      return _has_attend_reward;
    }
    set {
      __isset.has_attend_reward = true;
      this._has_attend_reward = value;
    }
  }

  public bool Has_attend_event {
    get {
      return _has_attend_event;
    }
    set {
      __isset.has_attend_event = true;
      this._has_attend_event = value;
    }
  }

  public List<MsgProduction> Productions {
    get {
      return _productions;
    }
    set {
      __isset.productions = true;
      this._productions = value;
    }
  }

  public List<MsgHero> Rescue_heroes {
    get {
      return _rescue_heroes;
    }
    set {
      __isset.rescue_heroes = true;
      this._rescue_heroes = value;
    }
  }

  public List<MsgQuest> Quests {
    get {
      return _quests;
    }
    set {
      __isset.quests = true;
      this._quests = value;
    }
  }

  public MsgLegion Legion {
    get {
      return _legion;
    }
    set {
      __isset.legion = true;
      this._legion = value;
    }
  }

  public List<MsgPackPopup> Popups {
    get {
      return _popups;
    }
    set {
      __isset.popups = true;
      this._popups = value;
    }
  }

  /// <summary>
  /// An empty string counts as a value: it is stored, flagged and written. Only null is dropped by
  /// Write.
  /// </summary>
  public string Status_review {
    get {
      return _status_review;
    }
    set {
      __isset.status_review = true;
      this._status_review = value;
    }
  }

  public List<MsgShopLabel> Shop_labels {
    get {
      return _shop_labels;
    }
    set {
      __isset.shop_labels = true;
      this._shop_labels = value;
    }
  }

  public MsgMissionQuestSimple Mission_quest_simple {
    get {
      return _mission_quest_simple;
    }
    set {
      __isset.mission_quest_simple = true;
      this._mission_quest_simple = value;
    }
  }

  public MsgQuest Main_quest {
    get {
      return _main_quest;
    }
    set {
      __isset.main_quest = true;
      this._main_quest = value;
    }
  }

  /// <summary>
  /// Carried as TType.I32 under ID 30, not as a bool, so Read(TProtocol) skips it if a sender
  /// writes it with any other wire type.
  /// </summary>
  public int Head_hero_changed {
    get {
      return _head_hero_changed;
    }
    set {
      __isset.head_hero_changed = true;
      this._head_hero_changed = value;
    }
  }

  /// <summary>
  /// Same ownership rule as the other lists: the setter flags it, and later edits to the returned
  /// list are what Write sends.
  /// </summary>
  public List<string> Need_to_sync_social_types {
    get {
      return _need_to_sync_social_types;
    }
    set {
      __isset.need_to_sync_social_types = true;
      this._need_to_sync_social_types = value;
    }
  }

  public List<MsgVipTimeboxInfo> Time_box_infos {
    get {
      return _time_box_infos;
    }
    set {
      __isset.time_box_infos = true;
      this._time_box_infos = value;
    }
  }

  /// <summary>
  /// Nested message under ID 33. As with the other nested messages, both Read paths create a new
  /// instance before they fill it.
  /// </summary>
  public MsgDenSlotLordInfo Bob_lord {
    get {
      return _bob_lord;
    }
    set {
      __isset.bob_lord = true;
      this._bob_lord = value;
    }
  }

  public bool Has_newbie_attend_reward {
    get {
      return _has_newbie_attend_reward;
    }
    set {
      __isset.has_newbie_attend_reward = true;
      this._has_newbie_attend_reward = value;
    }
  }

  /// <summary>
  /// The last field, ID 35. Write emits it immediately before the Stop field when its flag is set.
  /// </summary>
  public bool Has_newbie_attend_event {
    get {
      return _has_newbie_attend_event;
    }
    set {
      __isset.has_newbie_attend_event = true;
      this._has_newbie_attend_event = value;
    }
  }

  /// <summary>
  /// Fills fields from a LitJson object. With use_schema the key of each field is its Thrift ID as
  /// a decimal string, from "1" for lord to "35" for has_newbie_attend_event; otherwise it is the
  /// snake_case field name. Each field is handled on its own: a lookup that returns non-null sets
  /// the flag and replaces the value, and any other result leaves the earlier value and flag as
  /// they were. Reusing an instance can therefore mix old and new data. use_schema is passed down
  /// so that nested messages use the same key style.
  /// </summary>
  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
    // One key variable serves every field and is reassigned before each lookup. No key is computed
    // from an earlier one.
    string _k_e_y_ = null;
    if (use_schema) {
      _k_e_y_ = "1";
    }
    else {
        _k_e_y_ = "lord";
    }
    // The indexer result is looked up twice, once for the null test and once for the cast. The
    // branch runs only when the first lookup returns non-null.
    if (_v_a_l_u_e[_k_e_y_] != null) {
      __isset.lord = true;
      // A new MsgLord is built before its Read, so nothing from an earlier lord carries over into
      // the nested message.
      this._lord = new MsgLord();
      _lord.Read ((JsonData)_v_a_l_u_e[_k_e_y_], use_schema);
    }
    if (use_schema) {
      _k_e_y_ = "2";
    }
    else {
        _k_e_y_ = "heroes";
    }
    // For lists, the value is used as a JSON array: Count gives its length and the integer indexer
    // gives each element. An empty array yields an empty list with the flag set, which Write still
    // emits as a zero-length list.
    if (_v_a_l_u_e[_k_e_y_] != null) {
      __isset.heroes = true;
      // The list is created before the loop, so if an element's Read throws partway, _heroes keeps
      // the elements added so far and the flag is already true.
      this._heroes = new List<MsgHero>();
      JsonData _l_i_s_t34 = (JsonData)_v_a_l_u_e[_k_e_y_];
      
      for( int _i35 = 0; _i35 < _l_i_s_t34.Count; _i35++)
      {
          MsgHero _elem36;
          _elem36 = new MsgHero();
          // Each element is cast to JsonData and read with the same use_schema. For example, with
          // use_schema true, a hero element is itself keyed by numeric IDs.
          _elem36.Read((JsonData)_l_i_s_t34[_i35], use_schema);
          _heroes.Add(_elem36);
      }
    }
    if (use_schema) {
      _k_e_y_ = "3";
    }
    else {
        _k_e_y_ = "buildings";
    }
    if (_v_a_l_u_e[_k_e_y_] != null) {
      __isset.buildings = true;
      this._buildings = new List<MsgBuilding>();
      JsonData _l_i_s_t37 = (JsonData)_v_a_l_u_e[_k_e_y_];
      
      for( int _i38 = 0; _i38 < _l_i_s_t37.Count; _i38++)
      {
          MsgBuilding _elem39;
          _elem39 = new MsgBuilding();
          _elem39.Read((JsonData)_l_i_s_t37[_i38], use_schema);
          _buildings.Add(_elem39);
      }
    }
    if (use_schema) {
      _k_e_y_ = "4";
    }
    else {
        _k_e_y_ = "tasks";
    }
    if (_v_a_l_u_e[_k_e_y_] != null) {
      __isset.tasks = true;
      this._tasks = new List<MsgTask>();
      JsonData _l_i_s_t40 = (JsonData)_v_a_l_u_e[_k_e_y_];
      
      for( int _i41 = 0; _i41 < _l_i_s_t40.Count; _i41++)
      {
          MsgTask _elem42;
          _elem42 = new MsgTask();
          _elem42.Read((JsonData)_l_i_s_t40[_i41], use_schema);
          _tasks.Add(_elem42);
      }
    }
    if (use_schema) {
      _k_e_y_ = "5";
    }
    else {
        _k_e_y_ = "parties";
    }
    if (_v_a_l_u_e[_k_e_y_] != null) {
      __isset.parties = true;
      this._parties = new List<MsgParty>();
      JsonData _l_i_s_t43 = (JsonData)_v_a_l_u_e[_k_e_y_];
      
      for( int _i44 = 0; _i44 < _l_i_s_t43.Count; _i44++)
      {
          MsgParty _elem45;
          _elem45 = new MsgParty();
          _elem45.Read((JsonData)_l_i_s_t43[_i44], use_schema);
          _parties.Add(_elem45);
      }
    }
    if (use_schema) {
      _k_e_y_ = "6";
    }
    else {
        _k_e_y_ = "episodes";
    }
    if (_v_a_l_u_e[_k_e_y_] != null) {
      __isset.episodes = true;
      this._episodes = new List<MsgEpisode>();
      JsonData _l_i_s_t46 = (JsonData)_v_a_l_u_e[_k_e_y_];
      
      for( int _i47 = 0; _i47 < _l_i_s_t46.Count; _i47++)
      {
          MsgEpisode _elem48;
          _elem48 = new MsgEpisode();
          _elem48.Read((JsonData)_l_i_s_t46[_i47], use_schema);
          _episodes.Add(_elem48);
      }
    }
    if (use_schema) {
      _k_e_y_ = "7";
    }
    else {
        _k_e_y_ = "city";
    }
    // Same nested-message pattern as lord, using key "7" or "city".
    if (_v_a_l_u_e[_k_e_y_] != null) {
      __isset.city = true;
      this._city = new MsgCity();
      _city.Read ((JsonData)_v_a_l_u_e[_k_e_y_], use_schema);
    }
    if (use_schema) {
      _k_e_y_ = "8";
    }
    else {
        _k_e_y_ = "setting";
    }
    if (_v_a_l_u_e[_k_e_y_] != null) {
      __isset.setting = true;
      this._setting = new MsgSetting();
      _setting.Read ((JsonData)_v_a_l_u_e[_k_e_y_], use_schema);
    }
    if (use_schema) {
      _k_e_y_ = "9";
    }
    else {
        _k_e_y_ = "alert";
    }
    if (_v_a_l_u_e[_k_e_y_] != null) {
      __isset.alert = true;
      this._alert = new MsgAlert();
      _alert.Read ((JsonData)_v_a_l_u_e[_k_e_y_], use_schema);
    }
    if (use_schema) {
      _k_e_y_ = "10";
    }
    else {
        _k_e_y_ = "supporter_heroes";
    }
    // Key "10" or "supporter_heroes". This builds a separate list from heroes even though both
    // hold MsgHero elements.
    if (_v_a_l_u_e[_k_e_y_] != null) {
      __isset.supporter_heroes = true;
      this._supporter_heroes = new List<MsgHero>();
      JsonData _l_i_s_t49 = (JsonData)_v_a_l_u_e[_k_e_y_];
      
      for( int _i50 = 0; _i50 < _l_i_s_t49.Count; _i50++)
      {
          MsgHero _elem51;
          _elem51 = new MsgHero();
          _elem51.Read((JsonData)_l_i_s_t49[_i50], use_schema);
          _supporter_heroes.Add(_elem51);
      }
    }
    if (use_schema) {
      _k_e_y_ = "11";
    }
    else {
        _k_e_y_ = "expand_pairs";
    }
    if (_v_a_l_u_e[_k_e_y_] != null) {
      __isset.expand_pairs = true;
      this._expand_pairs = new List<MsgExpandPair>();
      JsonData _l_i_s_t52 = (JsonData)_v_a_l_u_e[_k_e_y_];
      
      for( int _i53 = 0; _i53 < _l_i_s_t52.Count; _i53++)
      {
          MsgExpandPair _elem54;
          _elem54 = new MsgExpandPair();
          _elem54.Read((JsonData)_l_i_s_t52[_i53], use_schema);
          _expand_pairs.Add(_elem54);
      }
    }
    if (use_schema) {
      _k_e_y_ = "12";
    }
    else {
        _k_e_y_ = "loading";
    }
    // Key "12" or "loading". A new MsgLoading replaces any earlier one.
    if (_v_a_l_u_e[_k_e_y_] != null) {
      __isset.loading = true;
      this._loading = new MsgLoading();
      _loading.Read ((JsonData)_v_a_l_u_e[_k_e_y_], use_schema);
    }
    if (use_schema) {
      _k_e_y_ = "13";
    }
    else {
        _k_e_y_ = "push_settings";
    }
    if (_v_a_l_u_e[_k_e_y_] != null) {
      __isset.push_settings = true;
      this._push_settings = new List<MsgPushSetting>();
      JsonData _l_i_s_t55 = (JsonData)_v_a_l_u_e[_k_e_y_];
      
      for( int _i56 = 0; _i56 < _l_i_s_t55.Count; _i56++)
      {
          MsgPushSetting _elem57;
          _elem57 = new MsgPushSetting();
          _elem57.Read((JsonData)_l_i_s_t55[_i56], use_schema);
          _push_settings.Add(_elem57);
      }
    }
    if (use_schema) {
      _k_e_y_ = "14";
    }
    else {
        _k_e_y_ = "vips";
    }
    if (_v_a_l_u_e[_k_e_y_] != null) {
      __isset.vips = true;
      this._vips = new List<MsgVip>();
      JsonData _l_i_s_t58 = (JsonData)_v_a_l_u_e[_k_e_y_];
      
      for( int _i59 = 0; _i59 < _l_i_s_t58.Count; _i59++)
      {
          MsgVip _elem60;
          _elem60 = new MsgVip();
          _elem60.Read((JsonData)_l_i_s_t58[_i59], use_schema);
          _vips.Add(_elem60);
      }
    }
    if (use_schema) {
      _k_e_y_ = "15";
    }
    else {
        _k_e_y_ = "paid_rune_amounts";
    }
    // Key "15" or "paid_rune_amounts". The elements are scalars, so each one goes through
    // LitJson's explicit int conversion instead of a nested Read.
    if (_v_a_l_u_e[_k_e_y_] != null) {
      __isset.paid_rune_amounts = true;
      this._paid_rune_amounts = new List<int>();
      JsonData _l_i_s_t61 = (JsonData)_v_a_l_u_e[_k_e_y_];
      
      for( int _i62 = 0; _i62 < _l_i_s_t61.Count; _i62++)
      {
          int _elem63;
          // The cast is applied to each array element in order, so the list keeps the JSON order.
          // For example, [5, 10] becomes a list whose element 0 is 5 and element 1 is 10.
          _elem63 = (int)_l_i_s_t61[_i62];
          _paid_rune_amounts.Add(_elem63);
      }
    }
    if (use_schema) {
      _k_e_y_ = "16";
    }
    else {
        _k_e_y_ = "channel_id";
    }
    // Key "16" or "channel_id". The scalar is converted with LitJson's explicit int cast, and the
    // default 0 is replaced only when the lookup returns non-null.
    if (_v_a_l_u_e[_k_e_y_] != null) {
      __isset.channel_id = true;
      this._channel_id = (int)_v_a_l_u_e[_k_e_y_];
    }
    if (use_schema) {
      _k_e_y_ = "17";
    }
    else {
        _k_e_y_ = "chaos_cube_on_sale";
    }
    // Key "17" or "chaos_cube_on_sale". The value goes through LitJson's explicit bool conversion.
    if (_v_a_l_u_e[_k_e_y_] != null) {
      __isset.chaos_cube_on_sale = true;
      this._chaos_cube_on_sale = (bool)_v_a_l_u_e[_k_e_y_];
    }
    if (use_schema) {
      _k_e_y_ = "18";
    }
    else {
        _k_e_y_ = "rune_event_expires_in";
    }
    // Key "18". Same int handling as channel_id.
    if (_v_a_l_u_e[_k_e_y_] != null) {
      __isset.rune_event_expires_in = true;
      this._rune_event_expires_in = (int)_v_a_l_u_e[_k_e_y_];
    }
    if (use_schema) {
      _k_e_y_ = "19";
    }
    else {
        _k_e_y_ = "has_attend_reward";
    }
    // Keys "19" and "20" are the two attend flags. Each is looked up and converted on its own, so
    // one can be present without the other.
    if (_v_a_l_u_e[_k_e_y_] != null) {
      __isset.has_attend_reward = true;
      this._has_attend_reward = (bool)_v_a_l_u_e[_k_e_y_];
    }
    if (use_schema) {
      _k_e_y_ = "20";
    }
    else {
        _k_e_y_ = "has_attend_event";
    }
    if (_v_a_l_u_e[_k_e_y_] != null) {
      __isset.has_attend_event = true;
      this._has_attend_event = (bool)_v_a_l_u_e[_k_e_y_];
    }
    if (use_schema) {
      _k_e_y_ = "21";
    }
    else {
        _k_e_y_ = "productions";
    }
    // Key "21" or "productions". Each element is read into a new MsgProduction and appended in
    // array order.
    if (_v_a_l_u_e[_k_e_y_] != null) {
      __isset.productions = true;
      this._productions = new List<MsgProduction>();
      JsonData _l_i_s_t64 = (JsonData)_v_a_l_u_e[_k_e_y_];
      
      for( int _i65 = 0; _i65 < _l_i_s_t64.Count; _i65++)
      {
          MsgProduction _elem66;
          _elem66 = new MsgProduction();
          _elem66.Read((JsonData)_l_i_s_t64[_i65], use_schema);
          _productions.Add(_elem66);
      }
    }
    if (use_schema) {
      _k_e_y_ = "22";
    }
    else {
        _k_e_y_ = "rescue_heroes";
    }
    if (_v_a_l_u_e[_k_e_y_] != null) {
      __isset.rescue_heroes = true;
      this._rescue_heroes = new List<MsgHero>();
      JsonData _l_i_s_t67 = (JsonData)_v_a_l_u_e[_k_e_y_];
      
      for( int _i68 = 0; _i68 < _l_i_s_t67.Count; _i68++)
      {
          MsgHero _elem69;
          _elem69 = new MsgHero();
          _elem69.Read((JsonData)_l_i_s_t67[_i68], use_schema);
          _rescue_heroes.Add(_elem69);
      }
    }
    if (use_schema) {
      _k_e_y_ = "23";
    }
    else {
        _k_e_y_ = "quests";
    }
    // Key "23" or "quests". This list is separate from main_quest (key "29"), which is a single
    // MsgQuest.
    if (_v_a_l_u_e[_k_e_y_] != null) {
      __isset.quests = true;
      this._quests = new List<MsgQuest>();
      JsonData _l_i_s_t70 = (JsonData)_v_a_l_u_e[_k_e_y_];
      
      for( int _i71 = 0; _i71 < _l_i_s_t70.Count; _i71++)
      {
          MsgQuest _elem72;
          _elem72 = new MsgQuest();
          _elem72.Read((JsonData)_l_i_s_t70[_i71], use_schema);
          _quests.Add(_elem72);
      }
    }
    if (use_schema) {
      _k_e_y_ = "24";
    }
    else {
        _k_e_y_ = "legion";
    }
    // Key "24" or "legion". Single nested message.
    if (_v_a_l_u_e[_k_e_y_] != null) {
      __isset.legion = true;
      this._legion = new MsgLegion();
      _legion.Read ((JsonData)_v_a_l_u_e[_k_e_y_], use_schema);
    }
    if (use_schema) {
      _k_e_y_ = "25";
    }
    else {
        _k_e_y_ = "popups";
    }
    if (_v_a_l_u_e[_k_e_y_] != null) {
      __isset.popups = true;
      this._popups = new List<MsgPackPopup>();
      JsonData _l_i_s_t73 = (JsonData)_v_a_l_u_e[_k_e_y_];
      
      for( int _i74 = 0; _i74 < _l_i_s_t73.Count; _i74++)
      {
          MsgPackPopup _elem75;
          _elem75 = new MsgPackPopup();
          _elem75.Read((JsonData)_l_i_s_t73[_i74], use_schema);
          _popups.Add(_elem75);
      }
    }
    if (use_schema) {
      _k_e_y_ = "26";
    }
    else {
        _k_e_y_ = "status_review";
    }
    // Key "26" or "status_review". The value goes through LitJson's explicit string conversion.
    if (_v_a_l_u_e[_k_e_y_] != null) {
      __isset.status_review = true;
      this._status_review = (string)_v_a_l_u_e[_k_e_y_];
    }
    if (use_schema) {
      _k_e_y_ = "27";
    }
    else {
        _k_e_y_ = "shop_labels";
    }
    if (_v_a_l_u_e[_k_e_y_] != null) {
      __isset.shop_labels = true;
      this._shop_labels = new List<MsgShopLabel>();
      JsonData _l_i_s_t76 = (JsonData)_v_a_l_u_e[_k_e_y_];
      
      for( int _i77 = 0; _i77 < _l_i_s_t76.Count; _i77++)
      {
          MsgShopLabel _elem78;
          _elem78 = new MsgShopLabel();
          _elem78.Read((JsonData)_l_i_s_t76[_i77], use_schema);
          _shop_labels.Add(_elem78);
      }
    }
    if (use_schema) {
      _k_e_y_ = "28";
    }
    else {
        _k_e_y_ = "mission_quest_simple";
    }
    // Key "28" or "mission_quest_simple".
    if (_v_a_l_u_e[_k_e_y_] != null) {
      __isset.mission_quest_simple = true;
      this._mission_quest_simple = new MsgMissionQuestSimple();
      _mission_quest_simple.Read ((JsonData)_v_a_l_u_e[_k_e_y_], use_schema);
    }
    if (use_schema) {
      _k_e_y_ = "29";
    }
    else {
        _k_e_y_ = "main_quest";
    }
    if (_v_a_l_u_e[_k_e_y_] != null) {
      __isset.main_quest = true;
      this._main_quest = new MsgQuest();
      _main_quest.Read ((JsonData)_v_a_l_u_e[_k_e_y_], use_schema);
    }
    if (use_schema) {
      _k_e_y_ = "30";
    }
    else {
        _k_e_y_ = "head_hero_changed";
    }
    // Key "30". The value is read as an int even though the name suggests a flag, which matches
    // its I32 wire type.
    if (_v_a_l_u_e[_k_e_y_] != null) {
      __isset.head_hero_changed = true;
      this._head_hero_changed = (int)_v_a_l_u_e[_k_e_y_];
    }
    if (use_schema) {
      _k_e_y_ = "31";
    }
    else {
        _k_e_y_ = "need_to_sync_social_types";
    }
    // Key "31" or "need_to_sync_social_types". Each array element goes through a string cast, not
    // a nested Read.
    if (_v_a_l_u_e[_k_e_y_] != null) {
      __isset.need_to_sync_social_types = true;
      this._need_to_sync_social_types = new List<string>();
      JsonData _l_i_s_t79 = (JsonData)_v_a_l_u_e[_k_e_y_];
      
      for( int _i80 = 0; _i80 < _l_i_s_t79.Count; _i80++)
      {
          string _elem81;
          _elem81 = (string)_l_i_s_t79[_i80];
          _need_to_sync_social_types.Add(_elem81);
      }
    }
    if (use_schema) {
      _k_e_y_ = "32";
    }
    else {
        _k_e_y_ = "time_box_infos";
    }
    // Key "32" or "time_box_infos". Elements are MsgVipTimeboxInfo messages.
    if (_v_a_l_u_e[_k_e_y_] != null) {
      __isset.time_box_infos = true;
      this._time_box_infos = new List<MsgVipTimeboxInfo>();
      JsonData _l_i_s_t82 = (JsonData)_v_a_l_u_e[_k_e_y_];
      
      for( int _i83 = 0; _i83 < _l_i_s_t82.Count; _i83++)
      {
          MsgVipTimeboxInfo _elem84;
          _elem84 = new MsgVipTimeboxInfo();
          _elem84.Read((JsonData)_l_i_s_t82[_i83], use_schema);
          _time_box_infos.Add(_elem84);
      }
    }
    if (use_schema) {
      _k_e_y_ = "33";
    }
    else {
        _k_e_y_ = "bob_lord";
    }
    // Key "33" or "bob_lord".
    if (_v_a_l_u_e[_k_e_y_] != null) {
      __isset.bob_lord = true;
      this._bob_lord = new MsgDenSlotLordInfo();
      _bob_lord.Read ((JsonData)_v_a_l_u_e[_k_e_y_], use_schema);
    }
    if (use_schema) {
      _k_e_y_ = "34";
    }
    else {
        _k_e_y_ = "has_newbie_attend_reward";
    }
    // Keys "34" and "35" close the method. Once these two bools are handled, every one of the 35
    // fields has had exactly one lookup.
    if (_v_a_l_u_e[_k_e_y_] != null) {
      __isset.has_newbie_attend_reward = true;
      this._has_newbie_attend_reward = (bool)_v_a_l_u_e[_k_e_y_];
    }
    if (use_schema) {
      _k_e_y_ = "35";
    }
    else {
        _k_e_y_ = "has_newbie_attend_event";
    }
    if (_v_a_l_u_e[_k_e_y_] != null) {
      __isset.has_newbie_attend_event = true;
      this._has_newbie_attend_event = (bool)_v_a_l_u_e[_k_e_y_];
    }
  }

  /// <summary>
  /// Reads a Thrift struct from the protocol. It loops over field headers until a Stop header
  /// arrives and dispatches on field.ID, reading a value only when its wire type matches the
  /// expected one. Mismatched types and unknown IDs are passed to TProtocolUtil.Skip so that the
  /// stream stays aligned for the next header. Values are assigned through the properties, which
  /// raises the __isset flags. Fields missing from the stream keep whatever this instance held
  /// before.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    // ReadStructBegin and ReadStructEnd bracket the whole loop and must stay paired with the
    // WriteStructBegin and WriteStructEnd calls made by Write.
    iprot.ReadStructBegin();
    while (true)
    {
      TField field = iprot.ReadFieldBegin();
      // Stop marks the end of the struct. Write always ends with WriteFieldStop, so a stream
      // produced by Write ends this loop.
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        // ID 1 must arrive as a Struct. If a sender writes, say, an I32 under ID 1, the value is
        // skipped and Lord keeps its earlier value and flag.
        case 1:
          if (field.Type == TType.Struct) {
            // The new instance goes through the property, which raises the flag before the nested
            // Read runs. If that Read throws, Lord is left partly filled but flagged.
            Lord = new MsgLord();
            Lord.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              // The list is replaced, not added to, and the setter flags it before any element is
              // read. The loop runs Count times, taken from the list header, so a header with
              // count 0 gives an empty but flagged list.
              Heroes = new List<MsgHero>();
              TList _list85 = iprot.ReadListBegin();
              for( int _i86 = 0; _i86 < _list85.Count; ++_i86)
              {
                MsgHero _elem87;
                _elem87 = new MsgHero();
                _elem87 = new MsgHero();
                // Each element is a full nested struct. Its Read consumes that element's fields
                // and Stop before the next iteration.
                _elem87.Read(iprot);
                Heroes.Add(_elem87);
              }
              // ReadListEnd follows the last element so that the protocol's list framing is closed
              // before ReadFieldEnd.
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.List) {
            {
              // Same list pattern as Heroes, under ID 3.
              Buildings = new List<MsgBuilding>();
              TList _list88 = iprot.ReadListBegin();
              for( int _i89 = 0; _i89 < _list88.Count; ++_i89)
              {
                MsgBuilding _elem90;
                _elem90 = new MsgBuilding();
                _elem90 = new MsgBuilding();
                _elem90.Read(iprot);
                Buildings.Add(_elem90);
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
              TList _list91 = iprot.ReadListBegin();
              for( int _i92 = 0; _i92 < _list91.Count; ++_i92)
              {
                MsgTask _elem93;
                _elem93 = new MsgTask();
                _elem93 = new MsgTask();
                _elem93.Read(iprot);
                Tasks.Add(_elem93);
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
              TList _list94 = iprot.ReadListBegin();
              for( int _i95 = 0; _i95 < _list94.Count; ++_i95)
              {
                MsgParty _elem96;
                _elem96 = new MsgParty();
                _elem96 = new MsgParty();
                _elem96.Read(iprot);
                Parties.Add(_elem96);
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
              TList _list97 = iprot.ReadListBegin();
              for( int _i98 = 0; _i98 < _list97.Count; ++_i98)
              {
                MsgEpisode _elem99;
                _elem99 = new MsgEpisode();
                _elem99 = new MsgEpisode();
                _elem99.Read(iprot);
                Episodes.Add(_elem99);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.Struct) {
            // ID 7 must be a Struct. Otherwise the value is skipped and City is left as it was.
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
              // ID 10 uses the same MsgHero element type as IDs 2 and 22. Only the ID decides
              // which list receives the elements.
              Supporter_heroes = new List<MsgHero>();
              TList _list100 = iprot.ReadListBegin();
              for( int _i101 = 0; _i101 < _list100.Count; ++_i101)
              {
                MsgHero _elem102;
                _elem102 = new MsgHero();
                _elem102 = new MsgHero();
                _elem102.Read(iprot);
                Supporter_heroes.Add(_elem102);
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
              TList _list103 = iprot.ReadListBegin();
              for( int _i104 = 0; _i104 < _list103.Count; ++_i104)
              {
                MsgExpandPair _elem105;
                _elem105 = new MsgExpandPair();
                _elem105 = new MsgExpandPair();
                _elem105.Read(iprot);
                Expand_pairs.Add(_elem105);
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
              TList _list106 = iprot.ReadListBegin();
              for( int _i107 = 0; _i107 < _list106.Count; ++_i107)
              {
                MsgPushSetting _elem108;
                _elem108 = new MsgPushSetting();
                _elem108 = new MsgPushSetting();
                _elem108.Read(iprot);
                Push_settings.Add(_elem108);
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
              TList _list109 = iprot.ReadListBegin();
              for( int _i110 = 0; _i110 < _list109.Count; ++_i110)
              {
                MsgVip _elem111;
                _elem111 = new MsgVip();
                _elem111 = new MsgVip();
                _elem111.Read(iprot);
                Vips.Add(_elem111);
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
              TList _list112 = iprot.ReadListBegin();
              // Write declares this list's element type as I32, and each element is read here with
              // ReadI32, in order.
              for( int _i113 = 0; _i113 < _list112.Count; ++_i113)
              {
                int _elem114;
                _elem114 = 0;
                _elem114 = iprot.ReadI32();
                Paid_rune_amounts.Add(_elem114);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 16:
          // Scalar I32. On a type match the value is read directly and assigned through
          // Channel_id, so its flag is raised.
          if (field.Type == TType.I32) {
            Channel_id = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 17:
          // Scalar bool under ID 17. A Bool header is needed; any other type is skipped.
          if (field.Type == TType.Bool) {
            Chaos_cube_on_sale = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 18:
          if (field.Type == TType.I32) {
            // ID 18 is read as I32.
            Rune_event_expires_in = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 19:
          if (field.Type == TType.Bool) {
            // IDs 19 and 20 are separate cases, so one attend flag can arrive without the other.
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
        case 21:
          if (field.Type == TType.List) {
            {
              Productions = new List<MsgProduction>();
              TList _list115 = iprot.ReadListBegin();
              for( int _i116 = 0; _i116 < _list115.Count; ++_i116)
              {
                MsgProduction _elem117;
                _elem117 = new MsgProduction();
                _elem117 = new MsgProduction();
                _elem117.Read(iprot);
                Productions.Add(_elem117);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 22:
          if (field.Type == TType.List) {
            {
              Rescue_heroes = new List<MsgHero>();
              TList _list118 = iprot.ReadListBegin();
              for( int _i119 = 0; _i119 < _list118.Count; ++_i119)
              {
                MsgHero _elem120;
                _elem120 = new MsgHero();
                _elem120 = new MsgHero();
                _elem120.Read(iprot);
                Rescue_heroes.Add(_elem120);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 23:
          if (field.Type == TType.List) {
            {
              Quests = new List<MsgQuest>();
              TList _list121 = iprot.ReadListBegin();
              for( int _i122 = 0; _i122 < _list121.Count; ++_i122)
              {
                MsgQuest _elem123;
                _elem123 = new MsgQuest();
                _elem123 = new MsgQuest();
                _elem123.Read(iprot);
                Quests.Add(_elem123);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 24:
          if (field.Type == TType.Struct) {
            // Nested Legion struct under ID 24.
            Legion = new MsgLegion();
            Legion.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 25:
          if (field.Type == TType.List) {
            {
              Popups = new List<MsgPackPopup>();
              TList _list124 = iprot.ReadListBegin();
              for( int _i125 = 0; _i125 < _list124.Count; ++_i125)
              {
                MsgPackPopup _elem126;
                _elem126 = new MsgPackPopup();
                _elem126 = new MsgPackPopup();
                _elem126.Read(iprot);
                Popups.Add(_elem126);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 26:
          if (field.Type == TType.String) {
            // ID 26 requires TType.String, which is also the wire type Write uses for
            // Status_review.
            Status_review = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 27:
          if (field.Type == TType.List) {
            {
              Shop_labels = new List<MsgShopLabel>();
              TList _list127 = iprot.ReadListBegin();
              for( int _i128 = 0; _i128 < _list127.Count; ++_i128)
              {
                MsgShopLabel _elem129;
                _elem129 = new MsgShopLabel();
                _elem129 = new MsgShopLabel();
                _elem129.Read(iprot);
                Shop_labels.Add(_elem129);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 28:
          if (field.Type == TType.Struct) {
            Mission_quest_simple = new MsgMissionQuestSimple();
            Mission_quest_simple.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 29:
          if (field.Type == TType.Struct) {
            // ID 29 is a single MsgQuest, separate from the Quests list under ID 23.
            Main_quest = new MsgQuest();
            Main_quest.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 30:
          if (field.Type == TType.I32) {
            // ID 30 must be I32. The value is stored as a number.
            Head_hero_changed = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 31:
          if (field.Type == TType.List) {
            {
              Need_to_sync_social_types = new List<string>();
              TList _list130 = iprot.ReadListBegin();
              for( int _i131 = 0; _i131 < _list130.Count; ++_i131)
              {
                string _elem132;
                _elem132 = null;
                // Each element of the ID 31 list is read with ReadString, matching the String
                // element type that Write declares.
                _elem132 = iprot.ReadString();
                Need_to_sync_social_types.Add(_elem132);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 32:
          if (field.Type == TType.List) {
            {
              Time_box_infos = new List<MsgVipTimeboxInfo>();
              TList _list133 = iprot.ReadListBegin();
              for( int _i134 = 0; _i134 < _list133.Count; ++_i134)
              {
                MsgVipTimeboxInfo _elem135;
                _elem135 = new MsgVipTimeboxInfo();
                _elem135 = new MsgVipTimeboxInfo();
                _elem135.Read(iprot);
                Time_box_infos.Add(_elem135);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 33:
          if (field.Type == TType.Struct) {
            Bob_lord = new MsgDenSlotLordInfo();
            // ID 33 goes into a new MsgDenSlotLordInfo.
            Bob_lord.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 34:
          if (field.Type == TType.Bool) {
            Has_newbie_attend_reward = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 35:
          if (field.Type == TType.Bool) {
            Has_newbie_attend_event = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // IDs outside 1 to 35 are skipped whole, whatever their type. An extra field in the stream
        // therefore leaves the known fields unaffected.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Runs after every header except Stop, including skipped and unknown ones, so that field
      // begin and end calls stay paired.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Serializes this object as a Thrift struct named MsgAuthLogin2Response, with fields in
  /// ascending ID order from 1 to 35. A reference-typed field is written only when it is non-null
  /// and flagged; an int or bool only when flagged. A list writes a header with its element type
  /// and current Count, then each element. The struct closes with a Stop field, which is what
  /// Read(TProtocol) waits for.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgAuthLogin2Response");
    oprot.WriteStructBegin(struc);
    // One TField is reused for every field. Name, Type and ID are all reassigned before each
    // WriteFieldBegin, so no value carries over from the field written before.
    TField field = new TField();
    // Both checks are needed: the flag can be true with a null value after Lord = null, and the
    // value can be non-null after a caller clears the flag by hand.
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
        // The header count is Heroes.Count at this moment, and the foreach that follows must write
        // exactly that many elements. Changing the list during enumeration makes List<T> throw
        // InvalidOperationException.
        oprot.WriteListBegin(new TList(TType.Struct, Heroes.Count));
        foreach (MsgHero _iter136 in Heroes)
        {
          // Each element writes its own struct framing and Stop field inside the list.
          _iter136.Write(oprot);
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
        foreach (MsgBuilding _iter137 in Buildings)
        {
          _iter137.Write(oprot);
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
        foreach (MsgTask _iter138 in Tasks)
        {
          _iter138.Write(oprot);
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
        foreach (MsgParty _iter139 in Parties)
        {
          _iter139.Write(oprot);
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
        foreach (MsgEpisode _iter140 in Episodes)
        {
          _iter140.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Nested-struct fields such as City write their field header, delegate to the nested Write,
    // then close the field.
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
        foreach (MsgHero _iter141 in Supporter_heroes)
        {
          _iter141.Write(oprot);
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
        foreach (MsgExpandPair _iter142 in Expand_pairs)
        {
          _iter142.Write(oprot);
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
        foreach (MsgPushSetting _iter143 in Push_settings)
        {
          _iter143.Write(oprot);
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
        foreach (MsgVip _iter144 in Vips)
        {
          _iter144.Write(oprot);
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
        // Element type I32 here matches the ReadI32 loop in Read. The ints are written one after
        // another with no per-element header.
        oprot.WriteListBegin(new TList(TType.I32, Paid_rune_amounts.Count));
        foreach (int _iter145 in Paid_rune_amounts)
        {
          oprot.WriteI32(_iter145);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // No null check for value types: the flag alone decides. For example, Channel_id = 0 followed
    // by Write still emits field 16 with value 0.
    if (__isset.channel_id) {
      field.Name = "channel_id";
      field.Type = TType.I32;
      field.ID = 16;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Channel_id);
      oprot.WriteFieldEnd();
    }
    // A false bool is written explicitly whenever its flag is set.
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
    if (Productions != null && __isset.productions) {
      field.Name = "productions";
      field.Type = TType.List;
      field.ID = 21;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Productions.Count));
        foreach (MsgProduction _iter146 in Productions)
        {
          _iter146.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Rescue_heroes != null && __isset.rescue_heroes) {
      field.Name = "rescue_heroes";
      field.Type = TType.List;
      field.ID = 22;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Rescue_heroes.Count));
        foreach (MsgHero _iter147 in Rescue_heroes)
        {
          _iter147.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Quests != null && __isset.quests) {
      field.Name = "quests";
      field.Type = TType.List;
      field.ID = 23;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Quests.Count));
        foreach (MsgQuest _iter148 in Quests)
        {
          _iter148.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Legion != null && __isset.legion) {
      field.Name = "legion";
      field.Type = TType.Struct;
      field.ID = 24;
      oprot.WriteFieldBegin(field);
      Legion.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Popups != null && __isset.popups) {
      field.Name = "popups";
      field.Type = TType.List;
      field.ID = 25;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Popups.Count));
        foreach (MsgPackPopup _iter149 in Popups)
        {
          _iter149.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // An empty string passes this check and is written. Only null or an unflagged value is left
    // out.
    if (Status_review != null && __isset.status_review) {
      field.Name = "status_review";
      field.Type = TType.String;
      field.ID = 26;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Status_review);
      oprot.WriteFieldEnd();
    }
    if (Shop_labels != null && __isset.shop_labels) {
      field.Name = "shop_labels";
      field.Type = TType.List;
      field.ID = 27;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Shop_labels.Count));
        foreach (MsgShopLabel _iter150 in Shop_labels)
        {
          _iter150.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Mission_quest_simple != null && __isset.mission_quest_simple) {
      field.Name = "mission_quest_simple";
      field.Type = TType.Struct;
      field.ID = 28;
      oprot.WriteFieldBegin(field);
      Mission_quest_simple.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Main_quest != null && __isset.main_quest) {
      field.Name = "main_quest";
      field.Type = TType.Struct;
      field.ID = 29;
      oprot.WriteFieldBegin(field);
      Main_quest.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // Written as I32 under ID 30 when flagged, matching the case 30 branch in Read.
    if (__isset.head_hero_changed) {
      field.Name = "head_hero_changed";
      field.Type = TType.I32;
      field.ID = 30;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Head_hero_changed);
      oprot.WriteFieldEnd();
    }
    if (Need_to_sync_social_types != null && __isset.need_to_sync_social_types) {
      field.Name = "need_to_sync_social_types";
      field.Type = TType.List;
      field.ID = 31;
      oprot.WriteFieldBegin(field);
      {
        // Element type String here matches the ReadString loop under case 31.
        oprot.WriteListBegin(new TList(TType.String, Need_to_sync_social_types.Count));
        foreach (string _iter151 in Need_to_sync_social_types)
        {
          oprot.WriteString(_iter151);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Time_box_infos != null && __isset.time_box_infos) {
      field.Name = "time_box_infos";
      field.Type = TType.List;
      field.ID = 32;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Time_box_infos.Count));
        foreach (MsgVipTimeboxInfo _iter152 in Time_box_infos)
        {
          _iter152.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Bob_lord != null && __isset.bob_lord) {
      field.Name = "bob_lord";
      field.Type = TType.Struct;
      field.ID = 33;
      oprot.WriteFieldBegin(field);
      Bob_lord.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (__isset.has_newbie_attend_reward) {
      field.Name = "has_newbie_attend_reward";
      field.Type = TType.Bool;
      field.ID = 34;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Has_newbie_attend_reward);
      oprot.WriteFieldEnd();
    }
    // The last field written before the Stop field.
    if (__isset.has_newbie_attend_event) {
      field.Name = "has_newbie_attend_event";
      field.Type = TType.Bool;
      field.ID = 35;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Has_newbie_attend_event);
      oprot.WriteFieldEnd();
    }
    // WriteFieldStop ends the field list. The reader's loop stops on this Stop header and no
    // other.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Builds a one-line debug string in declaration order and ignores the __isset flags, so unset
  /// fields show their defaults. Nested messages print through their own ToString, or as
  /// "&lt;null&gt;". Lists are appended as objects, and because List&lt;T&gt; doesn't override
  /// ToString they show the list's type name, not their contents or count.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgAuthLogin2Response(");
    __sb.Append("Lord: ");
    __sb.Append(Lord== null ? "<null>" : Lord.ToString());
    __sb.Append(",Heroes: ");
    // StringBuilder.Append(object) appends nothing for a null list, so an unset Heroes leaves
    // nothing between "Heroes: " and the next separator.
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
    // Ints print as decimal numbers and bools print as True or False. These values are printed
    // whether or not their flags are set.
    __sb.Append(Channel_id);
    __sb.Append(",Chaos_cube_on_sale: ");
    __sb.Append(Chaos_cube_on_sale);
    __sb.Append(",Rune_event_expires_in: ");
    __sb.Append(Rune_event_expires_in);
    __sb.Append(",Has_attend_reward: ");
    __sb.Append(Has_attend_reward);
    __sb.Append(",Has_attend_event: ");
    __sb.Append(Has_attend_event);
    __sb.Append(",Productions: ");
    __sb.Append(Productions);
    __sb.Append(",Rescue_heroes: ");
    __sb.Append(Rescue_heroes);
    __sb.Append(",Quests: ");
    __sb.Append(Quests);
    __sb.Append(",Legion: ");
    __sb.Append(Legion== null ? "<null>" : Legion.ToString());
    __sb.Append(",Popups: ");
    __sb.Append(Popups);
    __sb.Append(",Status_review: ");
    // A null Status_review appends nothing, so the output reads "Status_review: ,Shop_labels: "
    // instead of showing "<null>".
    __sb.Append(Status_review);
    __sb.Append(",Shop_labels: ");
    __sb.Append(Shop_labels);
    __sb.Append(",Mission_quest_simple: ");
    __sb.Append(Mission_quest_simple== null ? "<null>" : Mission_quest_simple.ToString());
    __sb.Append(",Main_quest: ");
    __sb.Append(Main_quest== null ? "<null>" : Main_quest.ToString());
    __sb.Append(",Head_hero_changed: ");
    __sb.Append(Head_hero_changed);
    __sb.Append(",Need_to_sync_social_types: ");
    __sb.Append(Need_to_sync_social_types);
    __sb.Append(",Time_box_infos: ");
    __sb.Append(Time_box_infos);
    __sb.Append(",Bob_lord: ");
    __sb.Append(Bob_lord== null ? "<null>" : Bob_lord.ToString());
    __sb.Append(",Has_newbie_attend_reward: ");
    __sb.Append(Has_newbie_attend_reward);
    __sb.Append(",Has_newbie_attend_event: ");
    __sb.Append(Has_newbie_attend_event);
    // Closes the parenthesis opened by the "MsgAuthLogin2Response(" prefix given to the
    // StringBuilder constructor.
    __sb.Append(")");
    return __sb.ToString();
  }

}
