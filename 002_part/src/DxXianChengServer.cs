/*
 * Four message classes, each holding a few optional fields, that move those fields between C#
 * properties, a Thrift protocol stream and a LitJson JsonData tree. Every property setter raises a
 * matching flag in the class's public Isset struct. Write consults those flags to decide which
 * fields to emit. Read(TProtocol) fills the properties through those same setters, so a decoded
 * object can be written straight back out. Read(JsonData, bool) looks fields up either by their
 * numeric field id or by their snake_case name. Nested message types are read and written by
 * calling their own Read and Write methods recursively.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

using LitJson;

/// <summary>
/// Message with one optional string field, spot_id, carried as Thrift field id 1 with type String.
/// </summary>
[Serializable]
public class MsgPortalHarvestRequest : TBase
{
  /// <summary>
  /// Backing store for Spot_id; it stays null until a setter or a Read call assigns it.
  /// </summary>
  private string _spot_id;

  /// <summary>
  /// One flag per field, raised by the setters. It is public, so callers can also clear or raise a
  /// flag directly and change what Write emits.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool spot_id;
  }

  /// <summary>
  /// Leaves Spot_id null and its flag false, so a fresh instance writes only the Stop marker.
  /// </summary>
  public MsgPortalHarvestRequest() {
  }

  public string Spot_id {
    get {
      return _spot_id;
    }
    // The flag is raised even when the value assigned is null. Write still omits the field in that
    // case because it also tests for null.
    set {
      __isset.spot_id = true;
      this._spot_id = value;
    }
  }

  /// <summary>
  /// The use_schema argument picks the lookup key. When it is true the key is the field id as a
  /// string, so {"1":"abc"} sets Spot_id to "abc". When it is false the key is the field name, so
  /// {"spot_id":"abc"} gives the same result.
  /// </summary>
  public void Read (JsonData _v_a_l_u_e,bool use_schema)
  {
    string _v_a_l_u_e_index_field;
    if(use_schema)
      _v_a_l_u_e_index_field = "1";
    else
      _v_a_l_u_e_index_field = "spot_id";
    // The property is assigned only when the lookup returns a non-null entry. Otherwise Spot_id
    // and its flag keep whatever values they held before the call.
    if(_v_a_l_u_e[_v_a_l_u_e_index_field]!=null)
    {
      __isset.spot_id = true;
      // Uses LitJson's explicit string conversion on the JsonData entry.
      this.Spot_id = (string)_v_a_l_u_e[_v_a_l_u_e_index_field];
    }
  }


  /// <summary>
  /// Consumes one struct from the protocol, field by field, until the Stop marker. Nothing is
  /// cleared first, so any field that does not appear in the stream keeps its previous value on a
  /// reused instance.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      // The Stop marker written by Write ends the field list. Without this break the loop would
      // keep reading past the struct.
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          // The value is read only when both the id and the wire type match. On a type mismatch
          // the value is skipped, so the stream stays aligned for the next field and Spot_id is
          // left unchanged.
          if (field.Type == TType.String) {
            Spot_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Ids this class does not define are skipped over by type. A stream that carries extra
        // fields therefore still parses, and those extra values are dropped.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Runs for every field, including skipped ones, to balance the ReadFieldBegin above.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Emits the struct header, then only the fields whose flag is raised and whose value is
  /// non-null, then the Stop marker that Read waits for.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgPortalHarvestRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Both tests are needed. An unassigned field has a false flag, and an assigned null would make
    // WriteString fail.
    if (Spot_id != null && __isset.spot_id) {
      field.Name = "spot_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Spot_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// A null Spot_id appends nothing, so the result is "MsgPortalHarvestRequest(Spot_id: )".
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgPortalHarvestRequest(");
    __sb.Append("Spot_id: ");
    __sb.Append(Spot_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}

/// <summary>
/// Message with three optional nested structs: lord as id 1, reward as id 2 and spot as id 3. Each
/// is encoded by the nested type's own Read and Write methods.
/// </summary>
[Serializable]
public class MsgPortalHarvestResponse : TBase
{
  private MsgLord _lord;
  private MsgRewardGain _reward;
  private MsgPortalSpot _spot;

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool lord;
    public bool reward;
    public bool spot;
  }

  public MsgPortalHarvestResponse() {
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

  public MsgRewardGain Reward {
    get {
      return _reward;
    }
    set {
      __isset.reward = true;
      this._reward = value;
    }
  }

  public MsgPortalSpot Spot {
    get {
      return _spot;
    }
    set {
      __isset.spot = true;
      this._spot = value;
    }
  }

  /// <summary>
  /// Each key present produces a new nested object that reads its own sub-tree. The same use_schema
  /// value is passed down, so keys at every depth follow one convention: numeric keys throughout,
  /// or names throughout.
  /// </summary>
  public void Read (JsonData _v_a_l_u_e,bool use_schema)
  {
    string _v_a_l_u_e_index_field;
    if(use_schema)
      _v_a_l_u_e_index_field = "1";
    else
      _v_a_l_u_e_index_field = "lord";
    // Lord is replaced only when the entry is non-null. A missing lord leaves any earlier Lord
    // object in place.
    if(_v_a_l_u_e[_v_a_l_u_e_index_field]!=null)
    {
      __isset.lord = true;
      this.Lord = new MsgLord();
      this.Lord.Read(_v_a_l_u_e[_v_a_l_u_e_index_field],use_schema);
    }
    if(use_schema)
      _v_a_l_u_e_index_field = "2";
    else
      _v_a_l_u_e_index_field = "reward";
    if(_v_a_l_u_e[_v_a_l_u_e_index_field]!=null)
    {
      __isset.reward = true;
      this.Reward = new MsgRewardGain();
      this.Reward.Read(_v_a_l_u_e[_v_a_l_u_e_index_field],use_schema);
    }
    if(use_schema)
      _v_a_l_u_e_index_field = "3";
    else
      _v_a_l_u_e_index_field = "spot";
    if(_v_a_l_u_e[_v_a_l_u_e_index_field]!=null)
    {
      __isset.spot = true;
      this.Spot = new MsgPortalSpot();
      this.Spot.Read(_v_a_l_u_e[_v_a_l_u_e_index_field],use_schema);
    }
  }


  /// <summary>
  /// Each struct-typed case builds a fresh nested object before reading into it. If the same id
  /// appears twice in one stream, the later value replaces the earlier one.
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
          // If id 2 arrives with a non-struct type, for example I32, the case skips that value and
          // Reward stays as it was.
          if (field.Type == TType.Struct) {
            Lord = new MsgLord();
            Lord.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Reward = new MsgRewardGain();
            Reward.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Struct) {
            Spot = new MsgPortalSpot();
            Spot.Read(iprot);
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
  /// Fields are written in id order 1, 2, 3. Each nested object writes its own struct body between
  /// this field's begin and end markers.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgPortalHarvestResponse");
    oprot.WriteStructBegin(struc);
    // A single TField instance is reused for all three fields. Each block overwrites Name, Type
    // and ID before WriteFieldBegin, so no stale id carries over to the next field.
    TField field = new TField();
    if (Lord != null && __isset.lord) {
      field.Name = "lord";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Lord.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Reward != null && __isset.reward) {
      field.Name = "reward";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Reward.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Spot != null && __isset.spot) {
      field.Name = "spot";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Spot.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Null nested objects print as "&lt;null&gt;". Non-null ones contribute their own ToString text.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgPortalHarvestResponse(");
    __sb.Append("Lord: ");
    __sb.Append(Lord== null ? "<null>" : Lord.ToString());
    __sb.Append(",Reward: ");
    __sb.Append(Reward== null ? "<null>" : Reward.ToString());
    __sb.Append(",Spot: ");
    __sb.Append(Spot== null ? "<null>" : Spot.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }

}

/// <summary>
/// Message carrying several lists of nested structs, three single nested structs and one int, with
/// field ids 1 through 9 in declaration order.
/// </summary>
[Serializable]
public class MsgPortalIndexResponse : TBase
{
  private List<MsgPortalSpot> _spots;
  private MsgDevanElite _devan_elite;
  private List<MsgPortalWarfog> _warfogs;
  private List<MsgPortalTradeShip> _trade_ships;
  private MsgPortalTrade _trade;
  private List<MsgLegion> _legions;
  private List<MsgPortalTreasure> _treasures;
  private MsgPortal _portal;
  /// <summary>
  /// Because this field is a value type it defaults to 0. The flag is the only way to tell "never
  /// set" apart from an explicit 0.
  /// </summary>
  private int _neutral_spot_lv_up_enable_num;

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool spots;
    public bool devan_elite;
    public bool warfogs;
    public bool trade_ships;
    public bool trade;
    public bool legions;
    public bool treasures;
    public bool portal;
    public bool neutral_spot_lv_up_enable_num;
  }

  public MsgPortalIndexResponse() {
  }

  public List<MsgPortalSpot> Spots {
    get {
      return _spots;
    }
    set {
      __isset.spots = true;
      this._spots = value;
    }
  }

  public MsgDevanElite Devan_elite {
    get {
      return _devan_elite;
    }
    set {
      __isset.devan_elite = true;
      this._devan_elite = value;
    }
  }

  public List<MsgPortalWarfog> Warfogs {
    get {
      return _warfogs;
    }
    set {
      __isset.warfogs = true;
      this._warfogs = value;
    }
  }

  public List<MsgPortalTradeShip> Trade_ships {
    get {
      return _trade_ships;
    }
    set {
      __isset.trade_ships = true;
      this._trade_ships = value;
    }
  }

  public MsgPortalTrade Trade {
    get {
      return _trade;
    }
    set {
      __isset.trade = true;
      this._trade = value;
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

  public List<MsgPortalTreasure> Treasures {
    get {
      return _treasures;
    }
    set {
      __isset.treasures = true;
      this._treasures = value;
    }
  }

  public MsgPortal Portal {
    get {
      return _portal;
    }
    set {
      __isset.portal = true;
      this._portal = value;
    }
  }

  /// <summary>
  /// Assigning any value, including 0, raises the flag, and Write then emits the field.
  /// </summary>
  public int Neutral_spot_lv_up_enable_num {
    get {
      return _neutral_spot_lv_up_enable_num;
    }
    set {
      __isset.neutral_spot_lv_up_enable_num = true;
      this._neutral_spot_lv_up_enable_num = value;
    }
  }

  /// <summary>
  /// Scalar and struct fields are handled as in the other Read methods. Each list field is rebuilt
  /// from the JSON array in element order, with each element read by a new nested object using the
  /// same use_schema value.
  /// </summary>
  public void Read (JsonData _v_a_l_u_e,bool use_schema)
  {
    string _v_a_l_u_e_index_field;
    if(use_schema)
      _v_a_l_u_e_index_field = "1";
    else
      _v_a_l_u_e_index_field = "spots";
    // An empty JSON array still passes this check. Spots then becomes an empty list rather than
    // null, and its flag is raised.
    if(_v_a_l_u_e[_v_a_l_u_e_index_field]!=null)
    {
      __isset.spots = true;
      this.Spots = new List<MsgPortalSpot>();
      JsonData _v_a_l_u_e__v_a_l_u_e_spots_list_data = _v_a_l_u_e[_v_a_l_u_e_index_field];
      // Iterates by index up to the array's Count. With use_schema true, a "1" entry holding two
      // objects yields a Spots list of exactly two items in the same order.
      for(var _v_a_l_u_e__v_a_l_u_e_spots_list_data_index=0 ;_v_a_l_u_e__v_a_l_u_e_spots_list_data_index<_v_a_l_u_e__v_a_l_u_e_spots_list_data.Count ; _v_a_l_u_e__v_a_l_u_e_spots_list_data_index++)
      {
        MsgPortalSpot _v_a_l_u_e__v_a_l_u_e_spots_list_data__v_t_m_p_;
        _v_a_l_u_e__v_a_l_u_e_spots_list_data__v_t_m_p_ = new MsgPortalSpot();
        _v_a_l_u_e__v_a_l_u_e_spots_list_data__v_t_m_p_.Read(_v_a_l_u_e__v_a_l_u_e_spots_list_data[_v_a_l_u_e__v_a_l_u_e_spots_list_data_index],use_schema);
        this.Spots.Add(_v_a_l_u_e__v_a_l_u_e_spots_list_data__v_t_m_p_);
      }
    }
    if(use_schema)
      _v_a_l_u_e_index_field = "2";
    else
      _v_a_l_u_e_index_field = "devan_elite";
    if(_v_a_l_u_e[_v_a_l_u_e_index_field]!=null)
    {
      __isset.devan_elite = true;
      this.Devan_elite = new MsgDevanElite();
      this.Devan_elite.Read(_v_a_l_u_e[_v_a_l_u_e_index_field],use_schema);
    }
    if(use_schema)
      _v_a_l_u_e_index_field = "3";
    else
      _v_a_l_u_e_index_field = "warfogs";
    if(_v_a_l_u_e[_v_a_l_u_e_index_field]!=null)
    {
      __isset.warfogs = true;
      // Any earlier Warfogs list is replaced by this new one, not appended to.
      this.Warfogs = new List<MsgPortalWarfog>();
      JsonData _v_a_l_u_e__v_a_l_u_e_warfogs_list_data = _v_a_l_u_e[_v_a_l_u_e_index_field];
      for(var _v_a_l_u_e__v_a_l_u_e_warfogs_list_data_index=0 ;_v_a_l_u_e__v_a_l_u_e_warfogs_list_data_index<_v_a_l_u_e__v_a_l_u_e_warfogs_list_data.Count ; _v_a_l_u_e__v_a_l_u_e_warfogs_list_data_index++)
      {
        MsgPortalWarfog _v_a_l_u_e__v_a_l_u_e_warfogs_list_data__v_t_m_p_;
        _v_a_l_u_e__v_a_l_u_e_warfogs_list_data__v_t_m_p_ = new MsgPortalWarfog();
        _v_a_l_u_e__v_a_l_u_e_warfogs_list_data__v_t_m_p_.Read(_v_a_l_u_e__v_a_l_u_e_warfogs_list_data[_v_a_l_u_e__v_a_l_u_e_warfogs_list_data_index],use_schema);
        this.Warfogs.Add(_v_a_l_u_e__v_a_l_u_e_warfogs_list_data__v_t_m_p_);
      }
    }
    if(use_schema)
      _v_a_l_u_e_index_field = "4";
    else
      _v_a_l_u_e_index_field = "trade_ships";
    if(_v_a_l_u_e[_v_a_l_u_e_index_field]!=null)
    {
      __isset.trade_ships = true;
      this.Trade_ships = new List<MsgPortalTradeShip>();
      JsonData _v_a_l_u_e__v_a_l_u_e_trade_ships_list_data = _v_a_l_u_e[_v_a_l_u_e_index_field];
      for(var _v_a_l_u_e__v_a_l_u_e_trade_ships_list_data_index=0 ;_v_a_l_u_e__v_a_l_u_e_trade_ships_list_data_index<_v_a_l_u_e__v_a_l_u_e_trade_ships_list_data.Count ; _v_a_l_u_e__v_a_l_u_e_trade_ships_list_data_index++)
      {
        MsgPortalTradeShip _v_a_l_u_e__v_a_l_u_e_trade_ships_list_data__v_t_m_p_;
        _v_a_l_u_e__v_a_l_u_e_trade_ships_list_data__v_t_m_p_ = new MsgPortalTradeShip();
        _v_a_l_u_e__v_a_l_u_e_trade_ships_list_data__v_t_m_p_.Read(_v_a_l_u_e__v_a_l_u_e_trade_ships_list_data[_v_a_l_u_e__v_a_l_u_e_trade_ships_list_data_index],use_schema);
        this.Trade_ships.Add(_v_a_l_u_e__v_a_l_u_e_trade_ships_list_data__v_t_m_p_);
      }
    }
    if(use_schema)
      _v_a_l_u_e_index_field = "5";
    else
      _v_a_l_u_e_index_field = "trade";
    if(_v_a_l_u_e[_v_a_l_u_e_index_field]!=null)
    {
      __isset.trade = true;
      this.Trade = new MsgPortalTrade();
      this.Trade.Read(_v_a_l_u_e[_v_a_l_u_e_index_field],use_schema);
    }
    if(use_schema)
      _v_a_l_u_e_index_field = "6";
    else
      _v_a_l_u_e_index_field = "legions";
    if(_v_a_l_u_e[_v_a_l_u_e_index_field]!=null)
    {
      __isset.legions = true;
      this.Legions = new List<MsgLegion>();
      JsonData _v_a_l_u_e__v_a_l_u_e_legions_list_data = _v_a_l_u_e[_v_a_l_u_e_index_field];
      for(var _v_a_l_u_e__v_a_l_u_e_legions_list_data_index=0 ;_v_a_l_u_e__v_a_l_u_e_legions_list_data_index<_v_a_l_u_e__v_a_l_u_e_legions_list_data.Count ; _v_a_l_u_e__v_a_l_u_e_legions_list_data_index++)
      {
        MsgLegion _v_a_l_u_e__v_a_l_u_e_legions_list_data__v_t_m_p_;
        _v_a_l_u_e__v_a_l_u_e_legions_list_data__v_t_m_p_ = new MsgLegion();
        _v_a_l_u_e__v_a_l_u_e_legions_list_data__v_t_m_p_.Read(_v_a_l_u_e__v_a_l_u_e_legions_list_data[_v_a_l_u_e__v_a_l_u_e_legions_list_data_index],use_schema);
        this.Legions.Add(_v_a_l_u_e__v_a_l_u_e_legions_list_data__v_t_m_p_);
      }
    }
    if(use_schema)
      _v_a_l_u_e_index_field = "7";
    else
      _v_a_l_u_e_index_field = "treasures";
    if(_v_a_l_u_e[_v_a_l_u_e_index_field]!=null)
    {
      __isset.treasures = true;
      this.Treasures = new List<MsgPortalTreasure>();
      JsonData _v_a_l_u_e__v_a_l_u_e_treasures_list_data = _v_a_l_u_e[_v_a_l_u_e_index_field];
      for(var _v_a_l_u_e__v_a_l_u_e_treasures_list_data_index=0 ;_v_a_l_u_e__v_a_l_u_e_treasures_list_data_index<_v_a_l_u_e__v_a_l_u_e_treasures_list_data.Count ; _v_a_l_u_e__v_a_l_u_e_treasures_list_data_index++)
      {
        MsgPortalTreasure _v_a_l_u_e__v_a_l_u_e_treasures_list_data__v_t_m_p_;
        _v_a_l_u_e__v_a_l_u_e_treasures_list_data__v_t_m_p_ = new MsgPortalTreasure();
        _v_a_l_u_e__v_a_l_u_e_treasures_list_data__v_t_m_p_.Read(_v_a_l_u_e__v_a_l_u_e_treasures_list_data[_v_a_l_u_e__v_a_l_u_e_treasures_list_data_index],use_schema);
        this.Treasures.Add(_v_a_l_u_e__v_a_l_u_e_treasures_list_data__v_t_m_p_);
      }
    }
    if(use_schema)
      _v_a_l_u_e_index_field = "8";
    else
      _v_a_l_u_e_index_field = "portal";
    if(_v_a_l_u_e[_v_a_l_u_e_index_field]!=null)
    {
      __isset.portal = true;
      this.Portal = new MsgPortal();
      this.Portal.Read(_v_a_l_u_e[_v_a_l_u_e_index_field],use_schema);
    }
    if(use_schema)
      _v_a_l_u_e_index_field = "9";
    else
      _v_a_l_u_e_index_field = "neutral_spot_lv_up_enable_num";
    if(_v_a_l_u_e[_v_a_l_u_e_index_field]!=null)
    {
      __isset.neutral_spot_lv_up_enable_num = true;
      // Uses LitJson's explicit int conversion on the JsonData entry for key "9" or
      // "neutral_spot_lv_up_enable_num".
      this.Neutral_spot_lv_up_enable_num = (int)_v_a_l_u_e[_v_a_l_u_e_index_field];
    }
  }


  /// <summary>
  /// Decodes in the same field loop as the other classes, with list handling added. Each list field
  /// replaces its property with a new list before filling it.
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
          if (field.Type == TType.List) {
            {
              Spots = new List<MsgPortalSpot>();
              // ReadListBegin supplies the element count. The loop reads exactly that many struct
              // bodies and then calls ReadListEnd, which keeps the stream positioned correctly for
              // the next field.
              TList _list0 = iprot.ReadListBegin();
              for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
              {
                MsgPortalSpot _elem2;
                _elem2 = new MsgPortalSpot();
                _elem2 = new MsgPortalSpot();
                _elem2.Read(iprot);
                // Elements are appended in wire order, so list order matches the order in which
                // the sender wrote them.
                Spots.Add(_elem2);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Devan_elite = new MsgDevanElite();
            Devan_elite.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.List) {
            {
              Warfogs = new List<MsgPortalWarfog>();
              TList _list3 = iprot.ReadListBegin();
              for( int _i4 = 0; _i4 < _list3.Count; ++_i4)
              {
                MsgPortalWarfog _elem5;
                _elem5 = new MsgPortalWarfog();
                _elem5 = new MsgPortalWarfog();
                _elem5.Read(iprot);
                Warfogs.Add(_elem5);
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
              Trade_ships = new List<MsgPortalTradeShip>();
              TList _list6 = iprot.ReadListBegin();
              for( int _i7 = 0; _i7 < _list6.Count; ++_i7)
              {
                MsgPortalTradeShip _elem8;
                _elem8 = new MsgPortalTradeShip();
                _elem8 = new MsgPortalTradeShip();
                _elem8.Read(iprot);
                Trade_ships.Add(_elem8);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.Struct) {
            Trade = new MsgPortalTrade();
            Trade.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          // Id 6 is decoded as a list of legion structs only when the wire type is List. Any other
          // type is skipped whole.
          if (field.Type == TType.List) {
            {
              Legions = new List<MsgLegion>();
              TList _list9 = iprot.ReadListBegin();
              for( int _i10 = 0; _i10 < _list9.Count; ++_i10)
              {
                MsgLegion _elem11;
                _elem11 = new MsgLegion();
                _elem11 = new MsgLegion();
                _elem11.Read(iprot);
                Legions.Add(_elem11);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.List) {
            {
              Treasures = new List<MsgPortalTreasure>();
              TList _list12 = iprot.ReadListBegin();
              for( int _i13 = 0; _i13 < _list12.Count; ++_i13)
              {
                MsgPortalTreasure _elem14;
                _elem14 = new MsgPortalTreasure();
                _elem14 = new MsgPortalTreasure();
                _elem14.Read(iprot);
                Treasures.Add(_elem14);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.Struct) {
            Portal = new MsgPortal();
            Portal.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          // Id 9 must arrive as I32. Any other wire type is skipped and leaves the current value
          // and flag alone.
          if (field.Type == TType.I32) {
            Neutral_spot_lv_up_enable_num = iprot.ReadI32();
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
  /// Emits the set fields in id order 1 to 9, then the Stop marker.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgPortalIndexResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Spots != null && __isset.spots) {
      field.Name = "spots";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The list header records Struct as the element type and the current Count. Every element
        // is then written with its own Write method, so a null element in the list would throw a
        // NullReferenceException part-way through the output.
        oprot.WriteListBegin(new TList(TType.Struct, Spots.Count));
        foreach (MsgPortalSpot _iter15 in Spots)
        {
          _iter15.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Devan_elite != null && __isset.devan_elite) {
      field.Name = "devan_elite";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Devan_elite.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Warfogs != null && __isset.warfogs) {
      field.Name = "warfogs";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Warfogs.Count));
        foreach (MsgPortalWarfog _iter16 in Warfogs)
        {
          _iter16.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Trade_ships != null && __isset.trade_ships) {
      field.Name = "trade_ships";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Trade_ships.Count));
        foreach (MsgPortalTradeShip _iter17 in Trade_ships)
        {
          _iter17.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Trade != null && __isset.trade) {
      field.Name = "trade";
      field.Type = TType.Struct;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      Trade.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Legions != null && __isset.legions) {
      field.Name = "legions";
      field.Type = TType.List;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Legions.Count));
        foreach (MsgLegion _iter18 in Legions)
        {
          _iter18.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Treasures != null && __isset.treasures) {
      field.Name = "treasures";
      field.Type = TType.List;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Treasures.Count));
        foreach (MsgPortalTreasure _iter19 in Treasures)
        {
          _iter19.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Portal != null && __isset.portal) {
      field.Name = "portal";
      field.Type = TType.Struct;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      Portal.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // Unlike the reference-typed fields, the int has no null test and is emitted on its flag
    // alone. For example, setting it to 0 writes id 9 with the value 0, while never setting it
    // omits id 9 entirely.
    if (__isset.neutral_spot_lv_up_enable_num) {
      field.Name = "neutral_spot_lv_up_enable_num";
      field.Type = TType.I32;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Neutral_spot_lv_up_enable_num);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// List fields are passed to Append as objects, so the output shows each list's ToString result
  /// rather than its elements, and a null list appends nothing. The int is always printed, showing
  /// 0 when it was never set.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgPortalIndexResponse(");
    __sb.Append("Spots: ");
    __sb.Append(Spots);
    __sb.Append(",Devan_elite: ");
    __sb.Append(Devan_elite== null ? "<null>" : Devan_elite.ToString());
    __sb.Append(",Warfogs: ");
    __sb.Append(Warfogs);
    __sb.Append(",Trade_ships: ");
    __sb.Append(Trade_ships);
    __sb.Append(",Trade: ");
    __sb.Append(Trade== null ? "<null>" : Trade.ToString());
    __sb.Append(",Legions: ");
    __sb.Append(Legions);
    __sb.Append(",Treasures: ");
    __sb.Append(Treasures);
    __sb.Append(",Portal: ");
    __sb.Append(Portal== null ? "<null>" : Portal.ToString());
    __sb.Append(",Neutral_spot_lv_up_enable_num: ");
    __sb.Append(Neutral_spot_lv_up_enable_num);
    __sb.Append(")");
    return __sb.ToString();
  }

}

/// <summary>
/// Same shape and encoding as MsgPortalHarvestRequest: one optional string, spot_id, as id 1. Write
/// emits this class's own struct name.
/// </summary>
[Serializable]
public class MsgPortalNegoinfoRequest : TBase
{
  private string _spot_id;

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool spot_id;
  }

  public MsgPortalNegoinfoRequest() {
  }

  public string Spot_id {
    get {
      return _spot_id;
    }
    set {
      __isset.spot_id = true;
      this._spot_id = value;
    }
  }

  /// <summary>
  /// Reads key "1" when use_schema is true, otherwise key "spot_id". A null entry leaves Spot_id
  /// and its flag unchanged.
  /// </summary>
  public void Read (JsonData _v_a_l_u_e,bool use_schema)
  {
    string _v_a_l_u_e_index_field;
    if(use_schema)
      _v_a_l_u_e_index_field = "1";
    else
      _v_a_l_u_e_index_field = "spot_id";
    if(_v_a_l_u_e[_v_a_l_u_e_index_field]!=null)
    {
      __isset.spot_id = true;
      this.Spot_id = (string)_v_a_l_u_e[_v_a_l_u_e_index_field];
    }
  }


  /// <summary>
  /// Reads only id 1 when it is typed String. Every other id or type is skipped until the Stop
  /// marker.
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
          if (field.Type == TType.String) {
            Spot_id = iprot.ReadString();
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
  /// Writes spot_id only when it is both flagged and non-null, and always finishes with the Stop
  /// marker.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgPortalNegoinfoRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Spot_id != null && __isset.spot_id) {
      field.Name = "spot_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Spot_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// A null Spot_id appends nothing after "Spot_id: ".
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgPortalNegoinfoRequest(");
    __sb.Append("Spot_id: ");
    __sb.Append(Spot_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
