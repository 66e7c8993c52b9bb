using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

#if !SILVERLIGHT
[Serializable]
#endif
public class MsgScene : TBase, ICloneable
{
  private string _scene_id;
  private string _type_reward;
  private string _reward_id;
  private int _reward_value;
  private string _reward_name;
  private string _reward_desc1;
  private string _reward_desc2;
  private string _reward_desc3;
  private string _main_hero_id;

  public Isset __isset;
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public struct Isset {
    public bool scene_id;
    public bool type_reward;
    public bool reward_id;
    public bool reward_value;
    public bool reward_name;
    public bool reward_desc1;
    public bool reward_desc2;
    public bool reward_desc3;
    public bool main_hero_id;
  }

  public MsgScene()
  {
  }

  public string Scene_id
  {
    get
    {
      return _scene_id;
    }
    set
    {
      __isset.scene_id = true;
      this._scene_id = value;
    }
  }

  public string Type_reward
  {
    get
    {
      return _type_reward;
    }
    set
    {
      __isset.type_reward = true;
      this._type_reward = value;
    }
  }

  public string Reward_id
  {
    get
    {
      return _reward_id;
    }
    set
    {
      __isset.reward_id = true;
      this._reward_id = value;
    }
  }

  public int Reward_value
  {
    get
    {
      return _reward_value;
    }
    set
    {
      __isset.reward_value = true;
      this._reward_value = value;
    }
  }

  public string Reward_name
  {
    get
    {
      return _reward_name;
    }
    set
    {
      __isset.reward_name = true;
      this._reward_name = value;
    }
  }

  public string Reward_desc1
  {
    get
    {
      return _reward_desc1;
    }
    set
    {
      __isset.reward_desc1 = true;
      this._reward_desc1 = value;
    }
  }

  public string Reward_desc2
  {
    get
    {
      return _reward_desc2;
    }
    set
    {
      __isset.reward_desc2 = true;
      this._reward_desc2 = value;
    }
  }

  public string Reward_desc3
  {
    get
    {
      return _reward_desc3;
    }
    set
    {
      __isset.reward_desc3 = true;
      this._reward_desc3 = value;
    }
  }

  public string Main_hero_id
  {
    get
    {
      return _main_hero_id;
    }
    set
    {
      __isset.main_hero_id = true;
      this._main_hero_id = value;
    }
  }


  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema) {
    string key = null;
    if (use_schema) { key = "1"; }
    else {
      key = "scene_id";
    }
    if (_v_a_l_u_e[key] != null) {
      this.__isset.scene_id = true;
      this._scene_id = (string)_v_a_l_u_e[key];
    }
    if (use_schema) { key = "2"; }
    else {
      key = "type_reward";
    }
    if (_v_a_l_u_e[key] != null) {
      this.__isset.type_reward = true;
      this._type_reward = (string)_v_a_l_u_e[key];
    }
    if (use_schema) { key = "3"; }
    else {
      key = "reward_id";
    }
    if (_v_a_l_u_e[key] != null) {
      this.__isset.reward_id = true;
      this._reward_id = (string)_v_a_l_u_e[key];
    }
    if (use_schema) { key = "4"; }
    else {
      key = "reward_value";
    }
    if (_v_a_l_u_e[key] != null) {
      this.__isset.reward_value = true;
      this._reward_value = (int)_v_a_l_u_e[key];
    }
    if (use_schema) { key = "5"; }
    else {
      key = "reward_name";
    }
    if (_v_a_l_u_e[key] != null) {
      this.__isset.reward_name = true;
      this._reward_name = (string)_v_a_l_u_e[key];
    }
    if (use_schema) { key = "6"; }
    else {
      key = "reward_desc1";
    }
    if (_v_a_l_u_e[key] != null) {
      this.__isset.reward_desc1 = true;
      this._reward_desc1 = (string)_v_a_l_u_e[key];
    }
    if (use_schema) { key = "7"; }
    else {
      key = "reward_desc2";
    }
    if (_v_a_l_u_e[key] != null) {
      this.__isset.reward_desc2 = true;
      this._reward_desc2 = (string)_v_a_l_u_e[key];
    }
    if (use_schema) { key = "8"; }
    else {
      key = "reward_desc3";
    }
    if (_v_a_l_u_e[key] != null) {
      this.__isset.reward_desc3 = true;
      this._reward_desc3 = (string)_v_a_l_u_e[key];
    }
    if (use_schema) { key = "9"; }
    else {
      key = "main_hero_id";
    }
    if (_v_a_l_u_e[key] != null) {
      this.__isset.main_hero_id = true;
      this._main_hero_id = (string)_v_a_l_u_e[key];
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
          if (field.Type == TType.String) {
            Scene_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Type_reward = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Reward_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Reward_value = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.String) {
            Reward_name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.String) {
            Reward_desc1 = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.String) {
            Reward_desc2 = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.String) {
            Reward_desc3 = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.String) {
            Main_hero_id = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgScene");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Scene_id != null && __isset.scene_id) {
      field.Name = "scene_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Scene_id);
      oprot.WriteFieldEnd();
    }
    if (Type_reward != null && __isset.type_reward) {
      field.Name = "type_reward";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_reward);
      oprot.WriteFieldEnd();
    }
    if (Reward_id != null && __isset.reward_id) {
      field.Name = "reward_id";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Reward_id);
      oprot.WriteFieldEnd();
    }
    if (__isset.reward_value) {
      field.Name = "reward_value";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Reward_value);
      oprot.WriteFieldEnd();
    }
    if (Reward_name != null && __isset.reward_name) {
      field.Name = "reward_name";
      field.Type = TType.String;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Reward_name);
      oprot.WriteFieldEnd();
    }
    if (Reward_desc1 != null && __isset.reward_desc1) {
      field.Name = "reward_desc1";
      field.Type = TType.String;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Reward_desc1);
      oprot.WriteFieldEnd();
    }
    if (Reward_desc2 != null && __isset.reward_desc2) {
      field.Name = "reward_desc2";
      field.Type = TType.String;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Reward_desc2);
      oprot.WriteFieldEnd();
    }
    if (Reward_desc3 != null && __isset.reward_desc3) {
      field.Name = "reward_desc3";
      field.Type = TType.String;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Reward_desc3);
      oprot.WriteFieldEnd();
    }
    if (Main_hero_id != null && __isset.main_hero_id) {
      field.Name = "main_hero_id";
      field.Type = TType.String;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Main_hero_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgScene(");
    __sb.Append("Scene_id: ");
    __sb.Append(Scene_id);
    __sb.Append(",Type_reward: ");
    __sb.Append(Type_reward);
    __sb.Append(",Reward_id: ");
    __sb.Append(Reward_id);
    __sb.Append(",Reward_value: ");
    __sb.Append(Reward_value);
    __sb.Append(",Reward_name: ");
    __sb.Append(Reward_name);
    __sb.Append(",Reward_desc1: ");
    __sb.Append(Reward_desc1);
    __sb.Append(",Reward_desc2: ");
    __sb.Append(Reward_desc2);
    __sb.Append(",Reward_desc3: ");
    __sb.Append(Reward_desc3);
    __sb.Append(",Main_hero_id: ");
    __sb.Append(Main_hero_id);
    __sb.Append(")");
    return __sb.ToString();
  }

  public object Clone() {
    return MemberwiseClone();
  }
}
