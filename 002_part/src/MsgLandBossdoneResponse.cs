using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

#if !SILVERLIGHT
[Serializable]
#endif
public class MsgLandBossdoneResponse : TBase
{
  private MsgLord _lord_simple;
  private string _report_id;
  private MsgBattleReport _report;
  private MsgReward _round_clear_reward;
  private List<MsgHero> _party_heroes;
  private MsgPickResult _pick_result;
  private List<MsgRewardGain> _boss_kill_rewards;
  private List<MsgParty> _parties;
  private MsgScene _scene;
  private MsgPrisonInfo _prison_info;
  private MsgReward _rescue_reward;
  private MsgQuest _main_quest;
  private MsgQuest _cleared_main_quest;
  private bool _is_field_mission_clear;
  private List<MsgReward> _random_rewards;
  private int _received_random_reward_index;
  private MsgRewardGain _received_random_reward;
  private MsgMissionQuestSimple _mission_quest_simple;

  public MsgLord Lord_simple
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

  public string Report_id
  {
    get
    {
      return _report_id;
    }
    set
    {
      __isset.report_id = true;
      this._report_id = value;
    }
  }

  public MsgBattleReport Report
  {
    get
    {
      return _report;
    }
    set
    {
      __isset.report = true;
      this._report = value;
    }
  }

  public MsgReward Round_clear_reward
  {
    get
    {
      return _round_clear_reward;
    }
    set
    {
      __isset.round_clear_reward = true;
      this._round_clear_reward = value;
    }
  }

  public List<MsgHero> Party_heroes
  {
    get
    {
      return _party_heroes;
    }
    set
    {
      __isset.party_heroes = true;
      this._party_heroes = value;
    }
  }

  public MsgPickResult Pick_result
  {
    get
    {
      return _pick_result;
    }
    set
    {
      __isset.pick_result = true;
      this._pick_result = value;
    }
  }

  public List<MsgRewardGain> Boss_kill_rewards
  {
    get
    {
      return _boss_kill_rewards;
    }
    set
    {
      __isset.boss_kill_rewards = true;
      this._boss_kill_rewards = value;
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

  public MsgScene Scene
  {
    get
    {
      return _scene;
    }
    set
    {
      __isset.scene = true;
      this._scene = value;
    }
  }

  public MsgPrisonInfo Prison_info
  {
    get
    {
      return _prison_info;
    }
    set
    {
      __isset.prison_info = true;
      this._prison_info = value;
    }
  }

  public MsgReward Rescue_reward
  {
    get
    {
      return _rescue_reward;
    }
    set
    {
      __isset.rescue_reward = true;
      this._rescue_reward = value;
    }
  }

  public MsgQuest Main_quest
  {
    get
    {
      return _main_quest;
    }
    set
    {
      __isset.main_quest = true;
      this._main_quest = value;
    }
  }

  public MsgQuest Cleared_main_quest
  {
    get
    {
      return _cleared_main_quest;
    }
    set
    {
      __isset.cleared_main_quest = true;
      this._cleared_main_quest = value;
    }
  }

  public bool Is_field_mission_clear
  {
    get
    {
      return _is_field_mission_clear;
    }
    set
    {
      __isset.is_field_mission_clear = true;
      this._is_field_mission_clear = value;
    }
  }

  public List<MsgReward> Random_rewards
  {
    get
    {
      return _random_rewards;
    }
    set
    {
      __isset.random_rewards = true;
      this._random_rewards = value;
    }
  }

  public int Received_random_reward_index
  {
    get
    {
      return _received_random_reward_index;
    }
    set
    {
      __isset.received_random_reward_index = true;
      this._received_random_reward_index = value;
    }
  }

  public MsgRewardGain Received_random_reward
  {
    get
    {
      return _received_random_reward;
    }
    set
    {
      __isset.received_random_reward = true;
      this._received_random_reward = value;
    }
  }

  public MsgMissionQuestSimple Mission_quest_simple
  {
    get
    {
      return _mission_quest_simple;
    }
    set
    {
      __isset.mission_quest_simple = true;
      this._mission_quest_simple = value;
    }
  }


  public Isset __isset;
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public struct Isset {
    public bool lord_simple;
    public bool report_id;
    public bool report;
    public bool round_clear_reward;
    public bool party_heroes;
    public bool pick_result;
    public bool boss_kill_rewards;
    public bool parties;
    public bool scene;
    public bool prison_info;
    public bool rescue_reward;
    public bool main_quest;
    public bool cleared_main_quest;
    public bool is_field_mission_clear;
    public bool random_rewards;
    public bool received_random_reward_index;
    public bool received_random_reward;
    public bool mission_quest_simple;
  }

  public MsgLandBossdoneResponse() {
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string fieldName = null;
    if (use_schema)
    {
      fieldName = "1";
    }
    else
    {
      fieldName = "lord_simple";
    }
    if (_value[fieldName] != null)
    {
      __isset.lord_simple = true;
      Lord_simple = new MsgLord();
      Lord_simple.Read(_value[fieldName], use_schema);
    }
    if (use_schema)
    {
      fieldName = "2";
    }
    else
    {
      fieldName = "report_id";
    }
    if (_value[fieldName] != null)
    {
      __isset.report_id = true;
      Report_id = (string)_value[fieldName];
    }
    if (use_schema)
    {
      fieldName = "3";
    }
    else
    {
      fieldName = "report";
    }
    if (_value[fieldName] != null)
    {
      __isset.report = true;
      Report = new MsgBattleReport();
      Report.Read(_value[fieldName], use_schema);
    }
    if (use_schema)
    {
      fieldName = "4";
    }
    else
    {
      fieldName = "round_clear_reward";
    }
    if (_value[fieldName] != null)
    {
      __isset.round_clear_reward = true;
      Round_clear_reward = new MsgReward();
      Round_clear_reward.Read(_value[fieldName], use_schema);
    }
    if (use_schema)
    {
      fieldName = "5";
    }
    else
    {
      fieldName = "party_heroes";
    }
    if (_value[fieldName] != null)
    {
      __isset.party_heroes = true;
      this.Party_heroes = new List<MsgHero>();
      JsonData _list_value_11 = _value[fieldName];
      for (int _i_12 = 0; _i_12 < _list_value_11.Count; ++_i_12)
      {
        MsgHero _list_item_11 = new MsgHero();
        _list_item_11.Read(_list_value_11[_i_12], use_schema);
        this.Party_heroes.Add(_list_item_11);
      }
    }
    if (use_schema)
    {
      fieldName = "6";
    }
    else
    {
      fieldName = "pick_result";
    }
    if (_value[fieldName] != null)
    {
      __isset.pick_result = true;
      Pick_result = new MsgPickResult();
      Pick_result.Read(_value[fieldName], use_schema);
    }
    if (use_schema)
    {
      fieldName = "7";
    }
    else
    {
      fieldName = "boss_kill_rewards";
    }
    if (_value[fieldName] != null)
    {
      __isset.boss_kill_rewards = true;
      this.Boss_kill_rewards = new List<MsgRewardGain>();
      JsonData _list_value_13 = _value[fieldName];
      for (int _i_14 = 0; _i_14 < _list_value_13.Count; ++_i_14)
      {
        MsgRewardGain _list_item_13 = new MsgRewardGain();
        _list_item_13.Read(_list_value_13[_i_14], use_schema);
        this.Boss_kill_rewards.Add(_list_item_13);
      }
    }
    if (use_schema)
    {
      fieldName = "8";
    }
    else
    {
      fieldName = "parties";
    }
    if (_value[fieldName] != null)
    {
      __isset.parties = true;
      this.Parties = new List<MsgParty>();
      JsonData _list_value_15 = _value[fieldName];
      for (int _i_16 = 0; _i_16 < _list_value_15.Count; ++_i_16)
      {
        MsgParty _list_item_15 = new MsgParty();
        _list_item_15.Read(_list_value_15[_i_16], use_schema);
        this.Parties.Add(_list_item_15);
      }
    }
    if (use_schema)
    {
      fieldName = "9";
    }
    else
    {
      fieldName = "scene";
    }
    if (_value[fieldName] != null)
    {
      __isset.scene = true;
      Scene = new MsgScene();
      Scene.Read(_value[fieldName], use_schema);
    }
    if (use_schema)
    {
      fieldName = "10";
    }
    else
    {
      fieldName = "prison_info";
    }
    if (_value[fieldName] != null)
    {
      __isset.prison_info = true;
      Prison_info = new MsgPrisonInfo();
      Prison_info.Read(_value[fieldName], use_schema);
    }
    if (use_schema)
    {
      fieldName = "11";
    }
    else
    {
      fieldName = "rescue_reward";
    }
    if (_value[fieldName] != null)
    {
      __isset.rescue_reward = true;
      Rescue_reward = new MsgReward();
      Rescue_reward.Read(_value[fieldName], use_schema);
    }
    if (use_schema)
    {
      fieldName = "12";
    }
    else
    {
      fieldName = "main_quest";
    }
    if (_value[fieldName] != null)
    {
      __isset.main_quest = true;
      Main_quest = new MsgQuest();
      Main_quest.Read(_value[fieldName], use_schema);
    }
    if (use_schema)
    {
      fieldName = "13";
    }
    else
    {
      fieldName = "cleared_main_quest";
    }
    if (_value[fieldName] != null)
    {
      __isset.cleared_main_quest = true;
      Cleared_main_quest = new MsgQuest();
      Cleared_main_quest.Read(_value[fieldName], use_schema);
    }
    if (use_schema)
    {
      fieldName = "14";
    }
    else
    {
      fieldName = "is_field_mission_clear";
    }
    if (_value[fieldName] != null)
    {
      __isset.is_field_mission_clear = true;
      Is_field_mission_clear = (bool)_value[fieldName];
    }
    if (use_schema)
    {
      fieldName = "15";
    }
    else
    {
      fieldName = "random_rewards";
    }
    if (_value[fieldName] != null)
    {
      __isset.random_rewards = true;
      this.Random_rewards = new List<MsgReward>();
      JsonData _list_value_17 = _value[fieldName];
      for (int _i_18 = 0; _i_18 < _list_value_17.Count; ++_i_18)
      {
        MsgReward _list_item_17 = new MsgReward();
        _list_item_17.Read(_list_value_17[_i_18], use_schema);
        this.Random_rewards.Add(_list_item_17);
      }
    }
    if (use_schema)
    {
      fieldName = "16";
    }
    else
    {
      fieldName = "received_random_reward_index";
    }
    if (_value[fieldName] != null)
    {
      __isset.received_random_reward_index = true;
      Received_random_reward_index = (int)_value[fieldName];
    }
    if (use_schema)
    {
      fieldName = "17";
    }
    else
    {
      fieldName = "received_random_reward";
    }
    if (_value[fieldName] != null)
    {
      __isset.received_random_reward = true;
      Received_random_reward = new MsgRewardGain();
      Received_random_reward.Read(_value[fieldName], use_schema);
    }
    if (use_schema)
    {
      fieldName = "18";
    }
    else
    {
      fieldName = "mission_quest_simple";
    }
    if (_value[fieldName] != null)
    {
      __isset.mission_quest_simple = true;
      Mission_quest_simple = new MsgMissionQuestSimple();
      Mission_quest_simple.Read(_value[fieldName], use_schema);
    }
  }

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
            Lord_simple = new MsgLord();
            Lord_simple.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Report_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Struct) {
            Report = new MsgBattleReport();
            Report.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.Struct) {
            Round_clear_reward = new MsgReward();
            Round_clear_reward.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.List) {
            {
              Party_heroes = new List<MsgHero>();
              TList _list19 = iprot.ReadListBegin();
              for( int _i20 = 0; _i20 < _list19.Count; ++_i20)
              {
                MsgHero _elem21 = new MsgHero();
                _elem21 = new MsgHero();
                _elem21.Read(iprot);
                Party_heroes.Add(_elem21);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.Struct) {
            Pick_result = new MsgPickResult();
            Pick_result.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.List) {
            {
              Boss_kill_rewards = new List<MsgRewardGain>();
              TList _list22 = iprot.ReadListBegin();
              for( int _i23 = 0; _i23 < _list22.Count; ++_i23)
              {
                MsgRewardGain _elem24 = new MsgRewardGain();
                _elem24 = new MsgRewardGain();
                _elem24.Read(iprot);
                Boss_kill_rewards.Add(_elem24);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.List) {
            {
              Parties = new List<MsgParty>();
              TList _list25 = iprot.ReadListBegin();
              for( int _i26 = 0; _i26 < _list25.Count; ++_i26)
              {
                MsgParty _elem27 = new MsgParty();
                _elem27 = new MsgParty();
                _elem27.Read(iprot);
                Parties.Add(_elem27);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.Struct) {
            Scene = new MsgScene();
            Scene.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.Struct) {
            Prison_info = new MsgPrisonInfo();
            Prison_info.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.Struct) {
            Rescue_reward = new MsgReward();
            Rescue_reward.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 12:
          if (field.Type == TType.Struct) {
            Main_quest = new MsgQuest();
            Main_quest.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 13:
          if (field.Type == TType.Struct) {
            Cleared_main_quest = new MsgQuest();
            Cleared_main_quest.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 14:
          if (field.Type == TType.Bool) {
            Is_field_mission_clear = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 15:
          if (field.Type == TType.List) {
            {
              Random_rewards = new List<MsgReward>();
              TList _list28 = iprot.ReadListBegin();
              for( int _i29 = 0; _i29 < _list28.Count; ++_i29)
              {
                MsgReward _elem30 = new MsgReward();
                _elem30 = new MsgReward();
                _elem30.Read(iprot);
                Random_rewards.Add(_elem30);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 16:
          if (field.Type == TType.I32) {
            Received_random_reward_index = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 17:
          if (field.Type == TType.Struct) {
            Received_random_reward = new MsgRewardGain();
            Received_random_reward.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 18:
          if (field.Type == TType.Struct) {
            Mission_quest_simple = new MsgMissionQuestSimple();
            Mission_quest_simple.Read(iprot);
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
    TStruct struc = new TStruct("MsgLandBossdoneResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Lord_simple != null && __isset.lord_simple) {
      field.Name = "lord_simple";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Lord_simple.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Report_id != null && __isset.report_id) {
      field.Name = "report_id";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Report_id);
      oprot.WriteFieldEnd();
    }
    if (Report != null && __isset.report) {
      field.Name = "report";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Report.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Round_clear_reward != null && __isset.round_clear_reward) {
      field.Name = "round_clear_reward";
      field.Type = TType.Struct;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      Round_clear_reward.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Party_heroes != null && __isset.party_heroes) {
      field.Name = "party_heroes";
      field.Type = TType.List;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Party_heroes.Count));
        foreach (MsgHero _iter31 in Party_heroes)
        {
          _iter31.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Pick_result != null && __isset.pick_result) {
      field.Name = "pick_result";
      field.Type = TType.Struct;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      Pick_result.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Boss_kill_rewards != null && __isset.boss_kill_rewards) {
      field.Name = "boss_kill_rewards";
      field.Type = TType.List;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Boss_kill_rewards.Count));
        foreach (MsgRewardGain _iter32 in Boss_kill_rewards)
        {
          _iter32.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Parties != null && __isset.parties) {
      field.Name = "parties";
      field.Type = TType.List;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Parties.Count));
        foreach (MsgParty _iter33 in Parties)
        {
          _iter33.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Scene != null && __isset.scene) {
      field.Name = "scene";
      field.Type = TType.Struct;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      Scene.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Prison_info != null && __isset.prison_info) {
      field.Name = "prison_info";
      field.Type = TType.Struct;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      Prison_info.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Rescue_reward != null && __isset.rescue_reward) {
      field.Name = "rescue_reward";
      field.Type = TType.Struct;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      Rescue_reward.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Main_quest != null && __isset.main_quest) {
      field.Name = "main_quest";
      field.Type = TType.Struct;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      Main_quest.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Cleared_main_quest != null && __isset.cleared_main_quest) {
      field.Name = "cleared_main_quest";
      field.Type = TType.Struct;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      Cleared_main_quest.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (__isset.is_field_mission_clear) {
      field.Name = "is_field_mission_clear";
      field.Type = TType.Bool;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_field_mission_clear);
      oprot.WriteFieldEnd();
    }
    if (Random_rewards != null && __isset.random_rewards) {
      field.Name = "random_rewards";
      field.Type = TType.List;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Random_rewards.Count));
        foreach (MsgReward _iter34 in Random_rewards)
        {
          _iter34.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (__isset.received_random_reward_index) {
      field.Name = "received_random_reward_index";
      field.Type = TType.I32;
      field.ID = 16;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Received_random_reward_index);
      oprot.WriteFieldEnd();
    }
    if (Received_random_reward != null && __isset.received_random_reward) {
      field.Name = "received_random_reward";
      field.Type = TType.Struct;
      field.ID = 17;
      oprot.WriteFieldBegin(field);
      Received_random_reward.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Mission_quest_simple != null && __isset.mission_quest_simple) {
      field.Name = "mission_quest_simple";
      field.Type = TType.Struct;
      field.ID = 18;
      oprot.WriteFieldBegin(field);
      Mission_quest_simple.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLandBossdoneResponse(");
    __sb.Append("Lord_simple: ");
    __sb.Append(Lord_simple);
    __sb.Append(",Report_id: ");
    __sb.Append(Report_id);
    __sb.Append(",Report: ");
    __sb.Append(Report != null ? Report.ToString() : "<null>");
    __sb.Append(",Round_clear_reward: ");
    __sb.Append(Round_clear_reward != null ? Round_clear_reward.ToString() : "<null>");
    __sb.Append(",Party_heroes: ");
    __sb.Append(Party_heroes);
    __sb.Append(",Pick_result: ");
    __sb.Append(Pick_result != null ? Pick_result.ToString() : "<null>");
    __sb.Append(",Boss_kill_rewards: ");
    __sb.Append(Boss_kill_rewards);
    __sb.Append(",Parties: ");
    __sb.Append(Parties);
    __sb.Append(",Scene: ");
    __sb.Append(Scene != null ? Scene.ToString() : "<null>");
    __sb.Append(",Prison_info: ");
    __sb.Append(Prison_info != null ? Prison_info.ToString() : "<null>");
    __sb.Append(",Rescue_reward: ");
    __sb.Append(Rescue_reward != null ? Rescue_reward.ToString() : "<null>");
    __sb.Append(",Main_quest: ");
    __sb.Append(Main_quest != null ? Main_quest.ToString() : "<null>");
    __sb.Append(",Cleared_main_quest: ");
    __sb.Append(Cleared_main_quest != null ? Cleared_main_quest.ToString() : "<null>");
    __sb.Append(",Is_field_mission_clear: ");
    __sb.Append(Is_field_mission_clear);
    __sb.Append(",Random_rewards: ");
    __sb.Append(Random_rewards);
    __sb.Append(",Received_random_reward_index: ");
    __sb.Append(Received_random_reward_index);
    __sb.Append(",Received_random_reward: ");
    __sb.Append(Received_random_reward != null ? Received_random_reward.ToString() : "<null>");
    __sb.Append(",Mission_quest_simple: ");
    __sb.Append(Mission_quest_simple != null ? Mission_quest_simple.ToString() : "<null>");
    __sb.Append(")");
    return __sb.ToString();
  }

}
