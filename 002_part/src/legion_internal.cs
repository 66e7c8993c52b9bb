using System;
using System.Text;
using Thrift;
using Thrift.Protocol;
using System.Collections.Generic;

[Serializable]
public class MsgLegionIndexResponse : TBase
{
  private MsgLegionPair _legion_pair;
  private string _status_raid;
  private MsgDevanElite _devan_elite;
  private int _guild_battle_win_count;
  private int _guild_battle_win_count_max;
  private int _guild_battle_resets_in;
  private string _type_guild_battle;
  private int _guild_battle_hard_win_count;
  private int _guild_battle_hard_lose_count;
  private MsgConquest _conquest;
  private Dictionary<string, List<MsgFort>> _current_forts;


  [Serializable]
  public struct Isset {
    public bool legion_pair;
    public bool status_raid;
    public bool devan_elite;
    public bool guild_battle_win_count;
    public bool guild_battle_win_count_max;
    public bool guild_battle_resets_in;
    public bool type_guild_battle;
    public bool guild_battle_hard_win_count;
    public bool guild_battle_hard_lose_count;
    public bool conquest;
    public bool current_forts;
  }
  public Isset __isset;

  public MsgLegionPair Legion_pair {
    get {
      return _legion_pair;
    }
    set {
      __isset.legion_pair = true;
      this._legion_pair = value;
    }
  }

  public string Status_raid {
    get {
      return _status_raid;
    }
    set {
      __isset.status_raid = true;
      this._status_raid = value;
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

  public int Guild_battle_win_count {
    get {
      return _guild_battle_win_count;
    }
    set {
      __isset.guild_battle_win_count = true;
      this._guild_battle_win_count = value;
    }
  }

  public int Guild_battle_win_count_max {
    get {
      return _guild_battle_win_count_max;
    }
    set {
      __isset.guild_battle_win_count_max = true;
      this._guild_battle_win_count_max = value;
    }
  }

  public int Guild_battle_resets_in {
    get {
      return _guild_battle_resets_in;
    }
    set {
      __isset.guild_battle_resets_in = true;
      this._guild_battle_resets_in = value;
    }
  }

  public string Type_guild_battle {
    get {
      return _type_guild_battle;
    }
    set {
      __isset.type_guild_battle = true;
      this._type_guild_battle = value;
    }
  }

  public int Guild_battle_hard_win_count {
    get {
      return _guild_battle_hard_win_count;
    }
    set {
      __isset.guild_battle_hard_win_count = true;
      this._guild_battle_hard_win_count = value;
    }
  }

  public int Guild_battle_hard_lose_count {
    get {
      return _guild_battle_hard_lose_count;
    }
    set {
      __isset.guild_battle_hard_lose_count = true;
      this._guild_battle_hard_lose_count = value;
    }
  }

  public MsgConquest Conquest {
    get {
      return _conquest;
    }
    set {
      __isset.conquest = true;
      this._conquest = value;
    }
  }



  public Dictionary<string, List<MsgFort>> Current_forts
  {
    get
    {
      return _current_forts;
    }
    set
    {
      __isset.current_forts = true;
      this._current_forts = value;
    }
  }


  public void Read (LitJson.JsonData _value, bool use_schema)
  {
    string _key_1;
    if (use_schema) {
      _key_1 = "1";
    }
    else {
      _key_1 = "legion_pair";
    }
    if (_value[_key_1] != null) {
      this.__isset.legion_pair = true;
      this.Legion_pair = new MsgLegionPair();
      this.Legion_pair.Read(_value[_key_1], use_schema);
    }

    string _key_2;
    if (use_schema) {
      _key_2 = "2";
    }
    else {
      _key_2 = "status_raid";
    }
    if (_value[_key_2] != null) {
      this.__isset.status_raid = true;
      this.Status_raid = (string)_value[_key_2];
    }

    string _key_3;
    if (use_schema) {
      _key_3 = "3";
    }
    else {
      _key_3 = "devan_elite";
    }
    if (_value[_key_3] != null) {
      this.__isset.devan_elite = true;
      this.Devan_elite = new MsgDevanElite();
      this.Devan_elite.Read(_value[_key_3], use_schema);
    }

    string _key_4;
    if (use_schema) {
      _key_4 = "4";
    }
    else {
      _key_4 = "guild_battle_win_count";
    }
    if (_value[_key_4] != null) {
      this.__isset.guild_battle_win_count = true;
      this.Guild_battle_win_count = (int)_value[_key_4];
    }

    string _key_5;
    if (use_schema) {
      _key_5 = "5";
    }
    else {
      _key_5 = "guild_battle_win_count_max";
    }
    if (_value[_key_5] != null) {
      this.__isset.guild_battle_win_count_max = true;
      this.Guild_battle_win_count_max = (int)_value[_key_5];
    }

    string _key_6;
    if (use_schema) {
      _key_6 = "6";
    }
    else {
      _key_6 = "guild_battle_resets_in";
    }
    if (_value[_key_6] != null) {
      this.__isset.guild_battle_resets_in = true;
      this.Guild_battle_resets_in = (int)_value[_key_6];
    }

    string _key_7;
    if (use_schema) {
      _key_7 = "7";
    }
    else {
      _key_7 = "type_guild_battle";
    }
    if (_value[_key_7] != null) {
      this.__isset.type_guild_battle = true;
      this.Type_guild_battle = (string)_value[_key_7];
    }

    string _key_8;
    if (use_schema) {
      _key_8 = "8";
    }
    else {
      _key_8 = "guild_battle_hard_win_count";
    }
    if (_value[_key_8] != null) {
      this.__isset.guild_battle_hard_win_count = true;
      this.Guild_battle_hard_win_count = (int)_value[_key_8];
    }

    string _key_9;
    if (use_schema) {
      _key_9 = "9";
    }
    else {
      _key_9 = "guild_battle_hard_lose_count";
    }
    if (_value[_key_9] != null) {
      this.__isset.guild_battle_hard_lose_count = true;
      this.Guild_battle_hard_lose_count = (int)_value[_key_9];
    }

    string _key_10;
    if (use_schema) {
      _key_10 = "10";
    }
    else {
      _key_10 = "conquest";
    }
    if (_value[_key_10] != null) {
      this.__isset.conquest = true;
      this.Conquest = new MsgConquest();
      this.Conquest.Read(_value[_key_10], use_schema);
    }

    string key_current_forts = null;
    if (use_schema) {
      key_current_forts = "11";
    }else {
      key_current_forts = "current_forts";
    }
    if (_value[key_current_forts] != null) {
      this.__isset.current_forts = true;
      Current_forts = new Dictionary<string, List<MsgFort>>();
      LitJson.JsonData _map1 = _value[key_current_forts];
      foreach (string _key2 in _map1.Keys) {
        List<MsgFort> _val3;
        _val3 = new List<MsgFort>();
        LitJson.JsonData _list4 = _map1[_key2];
        for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
          MsgFort _elem6;
          _elem6 = new MsgFort();
          _elem6.Read(_list4[_i5], use_schema);
          _val3.Add(_elem6);
        }
        Current_forts[_key2] = _val3;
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
            Legion_pair = new MsgLegionPair();
            Legion_pair.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Status_raid = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Struct) {
            Devan_elite = new MsgDevanElite();
            Devan_elite.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Guild_battle_win_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Guild_battle_win_count_max = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.I32) {
            Guild_battle_resets_in = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.String) {
            Type_guild_battle = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.I32) {
            Guild_battle_hard_win_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.I32) {
            Guild_battle_hard_lose_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.Struct) {
            Conquest = new MsgConquest();
            Conquest.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.Map) {
            {
              Current_forts = new Dictionary<string, List<MsgFort>>();
              TMap _map7 = iprot.ReadMapBegin();
              for( int _i8 = 0; _i8 < _map7.Count; ++_i8)
              {
                string _key9;
                List<MsgFort> _val10;
                _key9 = iprot.ReadString();
                {
                  _val10 = new List<MsgFort>();
                  TList _list11 = iprot.ReadListBegin();
                  for( int _i12 = 0; _i12 < _list11.Count; ++_i12)
                  {
                    MsgFort _elem13;
                    _elem13 = new MsgFort();
                    _elem13.Read(iprot);
                    _val10.Add(_elem13);
                  }
                  iprot.ReadListEnd();
                }
                Current_forts[_key9] = _val10;
              }
              iprot.ReadMapEnd();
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
    TStruct struc = new TStruct("MsgLegionIndexResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Legion_pair != null && __isset.legion_pair) {
      field.Name = "legion_pair";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Legion_pair.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Status_raid != null && __isset.status_raid) {
      field.Name = "status_raid";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Status_raid);
      oprot.WriteFieldEnd();
    }
    if (Devan_elite != null && __isset.devan_elite) {
      field.Name = "devan_elite";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Devan_elite.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (__isset.guild_battle_win_count) {
      field.Name = "guild_battle_win_count";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Guild_battle_win_count);
      oprot.WriteFieldEnd();
    }
    if (__isset.guild_battle_win_count_max) {
      field.Name = "guild_battle_win_count_max";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Guild_battle_win_count_max);
      oprot.WriteFieldEnd();
    }
    if (__isset.guild_battle_resets_in) {
      field.Name = "guild_battle_resets_in";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Guild_battle_resets_in);
      oprot.WriteFieldEnd();
    }
    if (Type_guild_battle != null && __isset.type_guild_battle) {
      field.Name = "type_guild_battle";
      field.Type = TType.String;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_guild_battle);
      oprot.WriteFieldEnd();
    }
    if (__isset.guild_battle_hard_win_count) {
      field.Name = "guild_battle_hard_win_count";
      field.Type = TType.I32;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Guild_battle_hard_win_count);
      oprot.WriteFieldEnd();
    }
    if (__isset.guild_battle_hard_lose_count) {
      field.Name = "guild_battle_hard_lose_count";
      field.Type = TType.I32;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Guild_battle_hard_lose_count);
      oprot.WriteFieldEnd();
    }
    if (Conquest != null && __isset.conquest) {
      field.Name = "conquest";
      field.Type = TType.Struct;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      Conquest.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Current_forts != null && __isset.current_forts) {
      field.Name = "current_forts";
      field.Type = TType.Map;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteMapBegin(new TMap(TType.String, TType.List, Current_forts.Count));
        foreach (string _iter14 in Current_forts.Keys)
        {
          oprot.WriteString(_iter14);
          {
            oprot.WriteListBegin(new TList(TType.Struct, Current_forts[_iter14].Count));
            foreach (MsgFort _iter15 in Current_forts[_iter14])
            {
              _iter15.Write(oprot);
            }
            oprot.WriteListEnd();
          }
        }
        oprot.WriteMapEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLegionIndexResponse(");
    __sb.Append("Legion_pair: ");
    __sb.Append(Legion_pair== null ? "<null>" : Legion_pair.ToString());
    __sb.Append(",Status_raid: ");
    __sb.Append(Status_raid);
    __sb.Append(",Devan_elite: ");
    __sb.Append(Devan_elite== null ? "<null>" : Devan_elite.ToString());
    __sb.Append(",Guild_battle_win_count: ");
    __sb.Append(Guild_battle_win_count);
    __sb.Append(",Guild_battle_win_count_max: ");
    __sb.Append(Guild_battle_win_count_max);
    __sb.Append(",Guild_battle_resets_in: ");
    __sb.Append(Guild_battle_resets_in);
    __sb.Append(",Type_guild_battle: ");
    __sb.Append(Type_guild_battle);
    __sb.Append(",Guild_battle_hard_win_count: ");
    __sb.Append(Guild_battle_hard_win_count);
    __sb.Append(",Guild_battle_hard_lose_count: ");
    __sb.Append(Guild_battle_hard_lose_count);
    __sb.Append(",Conquest: ");
    __sb.Append(Conquest== null ? "<null>" : Conquest.ToString());
    __sb.Append(",Current_forts: ");
    __sb.Append(Current_forts);
    __sb.Append(")");
    return __sb.ToString();
  }

}

#if !SILVERLIGHT
[Serializable]
#endif
public class MsgLegionInfoRequest : TBase
{
  private string _legion_id;


  [Serializable]
  public struct Isset {
    public bool legion_id;
  }
  public Isset __isset;

  public string Legion_id {
    get {
      return _legion_id;
    }
    set {
      __isset.legion_id = true;
      this._legion_id = value;
    }
  }


  public void Read (LitJson.JsonData _value, bool use_schema)
  {
    string _key_1;
    if (use_schema) {
      _key_1 = "1";
    }
    else {
      _key_1 = "legion_id";
    }
    if (_value[_key_1] != null) {
      this.__isset.legion_id = true;
      this.Legion_id = (string)_value[_key_1];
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
          if (field.Type == TType.String) {
            Legion_id = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgLegionInfoRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Legion_id != null && __isset.legion_id) {
      field.Name = "legion_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Legion_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLegionInfoRequest(");
    __sb.Append("Legion_id: ");
    __sb.Append(Legion_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}

#if !SILVERLIGHT
[Serializable]
#endif
public class MsgLegionInfoResponse : TBase
{
  private MsgLegion _legion;


  [Serializable]
  public struct Isset {
    public bool legion;
  }
  public Isset __isset;

  public MsgLegion Legion {
    get {
      return _legion;
    }
    set {
      __isset.legion = true;
      this._legion = value;
    }
  }


  public void Read (LitJson.JsonData _value, bool use_schema)
  {
    string _key_1;
    if (use_schema) {
      _key_1 = "1";
    }
    else {
      _key_1 = "legion";
    }
    if (_value[_key_1] != null) {
      this.__isset.legion = true;
      this.Legion = new MsgLegion();
      this.Legion.Read(_value[_key_1], use_schema);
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
            Legion = new MsgLegion();
            Legion.Read(iprot);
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
    TStruct struc = new TStruct("MsgLegionInfoResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Legion != null && __isset.legion) {
      field.Name = "legion";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Legion.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLegionInfoResponse(");
    __sb.Append("Legion: ");
    __sb.Append(Legion== null ? "<null>" : Legion.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }

}

#if !SILVERLIGHT
[Serializable]
#endif
public class MsgLegionInvestRequest : TBase
{
  private string _visitor_id;
  private string _option_id;


  [Serializable]
  public struct Isset {
    public bool visitor_id;
    public bool option_id;
  }
  public Isset __isset;

  public string Visitor_id {
    get {
      return _visitor_id;
    }
    set {
      __isset.visitor_id = true;
      this._visitor_id = value;
    }
  }

  public string Option_id {
    get {
      return _option_id;
    }
    set {
      __isset.option_id = true;
      this._option_id = value;
    }
  }


  public void Read (LitJson.JsonData _value, bool use_schema)
  {
    string _key_1;
    if (use_schema) {
      _key_1 = "1";
    }
    else {
      _key_1 = "visitor_id";
    }
    if (_value[_key_1] != null) {
      this.__isset.visitor_id = true;
      this.Visitor_id = (string)_value[_key_1];
    }

    string _key_2;
    if (use_schema) {
      _key_2 = "2";
    }
    else {
      _key_2 = "option_id";
    }
    if (_value[_key_2] != null) {
      this.__isset.option_id = true;
      this.Option_id = (string)_value[_key_2];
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
          if (field.Type == TType.String) {
            Visitor_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Option_id = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgLegionInvestRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Visitor_id != null && __isset.visitor_id) {
      field.Name = "visitor_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Visitor_id);
      oprot.WriteFieldEnd();
    }
    if (Option_id != null && __isset.option_id) {
      field.Name = "option_id";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Option_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLegionInvestRequest(");
    __sb.Append("Visitor_id: ");
    __sb.Append(Visitor_id);
    __sb.Append(",Option_id: ");
    __sb.Append(Option_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}

#if !SILVERLIGHT
[Serializable]
#endif
public class MsgLegionInvestResponse : TBase
{
  private MsgLord _lord;
  private MsgVisitor _visitor;


  [Serializable]
  public struct Isset {
    public bool lord;
    public bool visitor;
  }
  public Isset __isset;

  public MsgLord Lord {
    get {
      return _lord;
    }
    set {
      __isset.lord = true;
      this._lord = value;
    }
  }

  public MsgVisitor Visitor {
    get {
      return _visitor;
    }
    set {
      __isset.visitor = true;
      this._visitor = value;
    }
  }


  public void Read (LitJson.JsonData _value, bool use_schema)
  {
    string _key_1;
    if (use_schema) {
      _key_1 = "1";
    }
    else {
      _key_1 = "lord";
    }
    if (_value[_key_1] != null) {
      this.__isset.lord = true;
      this.Lord = new MsgLord();
      this.Lord.Read(_value[_key_1], use_schema);
    }

    string _key_2;
    if (use_schema) {
      _key_2 = "2";
    }
    else {
      _key_2 = "visitor";
    }
    if (_value[_key_2] != null) {
      this.__isset.visitor = true;
      this.Visitor = new MsgVisitor();
      this.Visitor.Read(_value[_key_2], use_schema);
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
          if (field.Type == TType.Struct) {
            Visitor = new MsgVisitor();
            Visitor.Read(iprot);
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
    TStruct struc = new TStruct("MsgLegionInvestResponse");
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
    if (Visitor != null && __isset.visitor) {
      field.Name = "visitor";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Visitor.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLegionInvestResponse(");
    __sb.Append("Lord: ");
    __sb.Append(Lord== null ? "<null>" : Lord.ToString());
    __sb.Append(",Visitor: ");
    __sb.Append(Visitor== null ? "<null>" : Visitor.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }

}

#if !SILVERLIGHT
[Serializable]
#endif
public class MsgLegionInviteRequest : TBase
{
  private string _target_lord_id;


  [Serializable]
  public struct Isset {
    public bool target_lord_id;
  }
  public Isset __isset;

  public string Target_lord_id {
    get {
      return _target_lord_id;
    }
    set {
      __isset.target_lord_id = true;
      this._target_lord_id = value;
    }
  }


  public void Read (LitJson.JsonData _value, bool use_schema)
  {
    string _key_1;
    if (use_schema) {
      _key_1 = "1";
    }
    else {
      _key_1 = "target_lord_id";
    }
    if (_value[_key_1] != null) {
      this.__isset.target_lord_id = true;
      this.Target_lord_id = (string)_value[_key_1];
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
          if (field.Type == TType.String) {
            Target_lord_id = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgLegionInviteRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Target_lord_id != null && __isset.target_lord_id) {
      field.Name = "target_lord_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Target_lord_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLegionInviteRequest(");
    __sb.Append("Target_lord_id: ");
    __sb.Append(Target_lord_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}

#if !SILVERLIGHT
[Serializable]
#endif
public class MsgLegionInviteResponse : TBase
{
  private bool _is_invited;


  [Serializable]
  public struct Isset {
    public bool is_invited;
  }
  public Isset __isset;

  public bool Is_invited {
    get {
      return _is_invited;
    }
    set {
      __isset.is_invited = true;
      this._is_invited = value;
    }
  }


  public void Read (LitJson.JsonData _value, bool use_schema)
  {
    string _key_1;
    if (use_schema) {
      _key_1 = "1";
    }
    else {
      _key_1 = "is_invited";
    }
    if (_value[_key_1] != null) {
      this.__isset.is_invited = true;
      this.Is_invited = (bool)_value[_key_1];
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
          if (field.Type == TType.Bool) {
            Is_invited = iprot.ReadBool();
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
    TStruct struc = new TStruct("MsgLegionInviteResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (__isset.is_invited) {
      field.Name = "is_invited";
      field.Type = TType.Bool;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_invited);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLegionInviteResponse(");
    __sb.Append("Is_invited: ");
    __sb.Append(Is_invited);
    __sb.Append(")");
    return __sb.ToString();
  }

}
