using System;
using System.Collections.Generic;
using System.Text;
using LitJson;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;

#if !SILVERLIGHT

[Serializable]
#endif
public class MsgGemCombineResponse : TBase
{
  private MsgLord _lord;
  private List<MsgGem> _gems;
  private bool _is_success;

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool lord;
    public bool gems;
    public bool is_success;
  }

  public MsgGemCombineResponse() {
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

  public List<MsgGem> Gems {
    get {
      return _gems;
    }
    set {
      __isset.gems = true;
      this._gems = value;
    }
  }

  public bool Is_success {
    get {
      return _is_success;
    }
    set {
      __isset.is_success = true;
      this._is_success = value;
    }
  }

  public void Read (JsonData _v_a_l_u_e,bool use_schema) {
    string _v_f_i_e_l_d = null;
    if (use_schema) {
      _v_f_i_e_l_d="1";
    }
    else {
      _v_f_i_e_l_d="lord";
    }
    if (_v_a_l_u_e[_v_f_i_e_l_d] != null) {
      __isset.lord = true;
      this._lord = new MsgLord();
      this._lord.Read(_v_a_l_u_e[_v_f_i_e_l_d],use_schema);
    }
    if (use_schema) {
      _v_f_i_e_l_d="2";
    }
    else {
      _v_f_i_e_l_d="gems";
    }
    if (_v_a_l_u_e[_v_f_i_e_l_d] != null) {
      __isset.gems = true;
      this._gems = new List<MsgGem>();
      JsonData _v___t_m_p_2=_v_a_l_u_e[_v_f_i_e_l_d];
      for (int _i_3 = 0; _i_3 < _v___t_m_p_2.Count; ++_i_3) {
        MsgGem _v___t_m_p_4 = new MsgGem();
        _v___t_m_p_4.Read(_v___t_m_p_2[_i_3],use_schema);
        this._gems.Add(_v___t_m_p_4);
      }
    }
    if (use_schema) {
      _v_f_i_e_l_d="3";
    }
    else {
      _v_f_i_e_l_d="is_success";
    }
    if (_v_a_l_u_e[_v_f_i_e_l_d] != null) {
      __isset.is_success = true;
      this._is_success = (bool)_v_a_l_u_e[_v_f_i_e_l_d];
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
            Lord = new MsgLord();
            Lord.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot,field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              Gems = new List<MsgGem>();
              TList _list8 = iprot.ReadListBegin();
              for( int _i9 = 0; _i9 < _list8.Count; ++_i9)
              {
                MsgGem _elem10 = new MsgGem();
                _elem10 = new MsgGem();
                _elem10.Read(iprot);
                Gems.Add(_elem10);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot,field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Bool) {
            Is_success = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot,field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip(iprot,field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgGemCombineResponse");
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
    if (Gems != null && __isset.gems) {
      field.Name = "gems";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Gems.Count));
        foreach (MsgGem _iter11 in Gems)
        {
          _iter11.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (__isset.is_success) {
      field.Name = "is_success";
      field.Type = TType.Bool;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_success);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgGemCombineResponse(");
    __sb.Append("Lord: ");
    __sb.Append(Lord== null ? "<null>" : Lord.ToString());
    __sb.Append(",Gems: ");
    __sb.Append(Gems);
    __sb.Append(",Is_success: ");
    __sb.Append(Is_success);
    __sb.Append(")");
    return __sb.ToString();
  }

}
#if !SILVERLIGHT
[Serializable]
#endif
public class MsgGemDisarmRequest : TBase
{
  private string _equip_id;
  private string _slot_id;

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool equip_id;
    public bool slot_id;
  }

  public MsgGemDisarmRequest() {
  }

  public string Equip_id {
    get {
      return _equip_id;
    }
    set {
      __isset.equip_id = true;
      this._equip_id = value;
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

  public void Read (JsonData _v_a_l_u_e,bool use_schema) {
    string _v_f_i_e_l_d = null;
    if (use_schema) {
      _v_f_i_e_l_d="1";
    }
    else {
      _v_f_i_e_l_d="equip_id";
    }
    if (_v_a_l_u_e[_v_f_i_e_l_d] != null) {
      __isset.equip_id = true;
      this._equip_id = (string)_v_a_l_u_e[_v_f_i_e_l_d];
    }
    if (use_schema) {
      _v_f_i_e_l_d="2";
    }
    else {
      _v_f_i_e_l_d="slot_id";
    }
    if (_v_a_l_u_e[_v_f_i_e_l_d] != null) {
      __isset.slot_id = true;
      this._slot_id = (string)_v_a_l_u_e[_v_f_i_e_l_d];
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
            Equip_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot,field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Slot_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot,field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip(iprot,field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgGemDisarmRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Equip_id != null && __isset.equip_id) {
      field.Name = "equip_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Equip_id);
      oprot.WriteFieldEnd();
    }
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

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgGemDisarmRequest(");
    __sb.Append("Equip_id: ");
    __sb.Append(Equip_id);
    __sb.Append(",Slot_id: ");
    __sb.Append(Slot_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
#if !SILVERLIGHT
[Serializable]
#endif
public class MsgGemDisarmResponse : TBase
{
  private MsgLord _lord;
  private MsgEquip _equip;
  private MsgHero _hero;
  private List<MsgGem> _gems;

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool lord;
    public bool equip;
    public bool hero;
    public bool gems;
  }

  public MsgGemDisarmResponse() {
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

  public MsgEquip Equip {
    get {
      return _equip;
    }
    set {
      __isset.equip = true;
      this._equip = value;
    }
  }

  public MsgHero Hero {
    get {
      return _hero;
    }
    set {
      __isset.hero = true;
      this._hero = value;
    }
  }

  public List<MsgGem> Gems {
    get {
      return _gems;
    }
    set {
      __isset.gems = true;
      this._gems = value;
    }
  }

  public void Read (JsonData _v_a_l_u_e,bool use_schema) {
    string _v_f_i_e_l_d = null;
    if (use_schema) {
      _v_f_i_e_l_d="1";
    }
    else {
      _v_f_i_e_l_d="lord";
    }
    if (_v_a_l_u_e[_v_f_i_e_l_d] != null) {
      __isset.lord = true;
      this._lord = new MsgLord();
      this._lord.Read(_v_a_l_u_e[_v_f_i_e_l_d],use_schema);
    }
    if (use_schema) {
      _v_f_i_e_l_d="2";
    }
    else {
      _v_f_i_e_l_d="equip";
    }
    if (_v_a_l_u_e[_v_f_i_e_l_d] != null) {
      __isset.equip = true;
      this._equip = new MsgEquip();
      this._equip.Read(_v_a_l_u_e[_v_f_i_e_l_d],use_schema);
    }
    if (use_schema) {
      _v_f_i_e_l_d="3";
    }
    else {
      _v_f_i_e_l_d="hero";
    }
    if (_v_a_l_u_e[_v_f_i_e_l_d] != null) {
      __isset.hero = true;
      this._hero = new MsgHero();
      this._hero.Read(_v_a_l_u_e[_v_f_i_e_l_d],use_schema);
    }
    if (use_schema) {
      _v_f_i_e_l_d="4";
    }
    else {
      _v_f_i_e_l_d="gems";
    }
    if (_v_a_l_u_e[_v_f_i_e_l_d] != null) {
      __isset.gems = true;
      this._gems = new List<MsgGem>();
      JsonData _v___t_m_p_2=_v_a_l_u_e[_v_f_i_e_l_d];
      for (int _i_3 = 0; _i_3 < _v___t_m_p_2.Count; ++_i_3) {
        MsgGem _v___t_m_p_4 = new MsgGem();
        _v___t_m_p_4.Read(_v___t_m_p_2[_i_3],use_schema);
        this._gems.Add(_v___t_m_p_4);
      }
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
            Lord = new MsgLord();
            Lord.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot,field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Equip = new MsgEquip();
            Equip.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot,field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Struct) {
            Hero = new MsgHero();
            Hero.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot,field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.List) {
            {
              Gems = new List<MsgGem>();
              TList _list12 = iprot.ReadListBegin();
              for( int _i13 = 0; _i13 < _list12.Count; ++_i13)
              {
                MsgGem _elem14 = new MsgGem();
                _elem14 = new MsgGem();
                _elem14.Read(iprot);
                Gems.Add(_elem14);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot,field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip(iprot,field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgGemDisarmResponse");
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
    if (Equip != null && __isset.equip) {
      field.Name = "equip";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Equip.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Hero != null && __isset.hero) {
      field.Name = "hero";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Hero.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Gems != null && __isset.gems) {
      field.Name = "gems";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Gems.Count));
        foreach (MsgGem _iter15 in Gems)
        {
          _iter15.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgGemDisarmResponse(");
    __sb.Append("Lord: ");
    __sb.Append(Lord== null ? "<null>" : Lord.ToString());
    __sb.Append(",Equip: ");
    __sb.Append(Equip== null ? "<null>" : Equip.ToString());
    __sb.Append(",Hero: ");
    __sb.Append(Hero== null ? "<null>" : Hero.ToString());
    __sb.Append(",Gems: ");
    __sb.Append(Gems);
    __sb.Append(")");
    return __sb.ToString();
  }

}
#if !SILVERLIGHT
[Serializable]
#endif
public class MsgGemDivideRequest : TBase
{
  private string _gem_id;

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool gem_id;
  }

  public MsgGemDivideRequest() {
  }

  public string Gem_id {
    get {
      return _gem_id;
    }
    set {
      __isset.gem_id = true;
      this._gem_id = value;
    }
  }

  public void Read (JsonData _v_a_l_u_e,bool use_schema) {
    string _v_f_i_e_l_d = null;
    if (use_schema) {
      _v_f_i_e_l_d="1";
    }
    else {
      _v_f_i_e_l_d="gem_id";
    }
    if (_v_a_l_u_e[_v_f_i_e_l_d] != null) {
      __isset.gem_id = true;
      this._gem_id = (string)_v_a_l_u_e[_v_f_i_e_l_d];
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
            Gem_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot,field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip(iprot,field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgGemDivideRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Gem_id != null && __isset.gem_id) {
      field.Name = "gem_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Gem_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgGemDivideRequest(");
    __sb.Append("Gem_id: ");
    __sb.Append(Gem_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
#if !SILVERLIGHT
[Serializable]
#endif
public class MsgGemDivideResponse : TBase
{
  private MsgLord _lord;
  private List<MsgGem> _gems;

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool lord;
    public bool gems;
  }

  public MsgGemDivideResponse() {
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

  public List<MsgGem> Gems {
    get {
      return _gems;
    }
    set {
      __isset.gems = true;
      this._gems = value;
    }
  }

  public void Read (JsonData _v_a_l_u_e,bool use_schema) {
    string _v_f_i_e_l_d = null;
    if (use_schema) {
      _v_f_i_e_l_d="1";
    }
    else {
      _v_f_i_e_l_d="lord";
    }
    if (_v_a_l_u_e[_v_f_i_e_l_d] != null) {
      __isset.lord = true;
      this._lord = new MsgLord();
      this._lord.Read(_v_a_l_u_e[_v_f_i_e_l_d],use_schema);
    }
    if (use_schema) {
      _v_f_i_e_l_d="2";
    }
    else {
      _v_f_i_e_l_d="gems";
    }
    if (_v_a_l_u_e[_v_f_i_e_l_d] != null) {
      __isset.gems = true;
      this._gems = new List<MsgGem>();
      JsonData _v___t_m_p_2=_v_a_l_u_e[_v_f_i_e_l_d];
      for (int _i_3 = 0; _i_3 < _v___t_m_p_2.Count; ++_i_3) {
        MsgGem _v___t_m_p_4 = new MsgGem();
        _v___t_m_p_4.Read(_v___t_m_p_2[_i_3],use_schema);
        this._gems.Add(_v___t_m_p_4);
      }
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
            Lord = new MsgLord();
            Lord.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot,field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              Gems = new List<MsgGem>();
              TList _list16 = iprot.ReadListBegin();
              for( int _i17 = 0; _i17 < _list16.Count; ++_i17)
              {
                MsgGem _elem18 = new MsgGem();
                _elem18 = new MsgGem();
                _elem18.Read(iprot);
                Gems.Add(_elem18);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot,field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip(iprot,field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgGemDivideResponse");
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
    if (Gems != null && __isset.gems) {
      field.Name = "gems";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Gems.Count));
        foreach (MsgGem _iter19 in Gems)
        {
          _iter19.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgGemDivideResponse(");
    __sb.Append("Lord: ");
    __sb.Append(Lord== null ? "<null>" : Lord.ToString());
    __sb.Append(",Gems: ");
    __sb.Append(Gems);
    __sb.Append(")");
    return __sb.ToString();
  }

}
#if !SILVERLIGHT
[Serializable]
#endif
public class MsgGemSlot : TBase, ICloneable
{
  private string _slot_id;
  private MsgGem _gem;

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool slot_id;
    public bool gem;
  }

  public MsgGemSlot() {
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

  public MsgGem Gem {
    get {
      return _gem;
    }
    set {
      __isset.gem = true;
      this._gem = value;
    }
  }

  public void Read (JsonData _v_a_l_u_e,bool use_schema) {
    string _v_f_i_e_l_d = null;
    if (use_schema) {
      _v_f_i_e_l_d="1";
    }
    else {
      _v_f_i_e_l_d="slot_id";
    }
    if (_v_a_l_u_e[_v_f_i_e_l_d] != null) {
      __isset.slot_id = true;
      this._slot_id = (string)_v_a_l_u_e[_v_f_i_e_l_d];
    }
    if (use_schema) {
      _v_f_i_e_l_d="2";
    }
    else {
      _v_f_i_e_l_d="gem";
    }
    if (_v_a_l_u_e[_v_f_i_e_l_d] != null) {
      __isset.gem = true;
      this._gem = new MsgGem();
      this._gem.Read(_v_a_l_u_e[_v_f_i_e_l_d],use_schema);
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
            Slot_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot,field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Gem = new MsgGem();
            Gem.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot,field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip(iprot,field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgGemSlot");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Slot_id != null && __isset.slot_id) {
      field.Name = "slot_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Slot_id);
      oprot.WriteFieldEnd();
    }
    if (Gem != null && __isset.gem) {
      field.Name = "gem";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Gem.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgGemSlot(");
    __sb.Append("Slot_id: ");
    __sb.Append(Slot_id);
    __sb.Append(",Gem: ");
    __sb.Append(Gem== null ? "<null>" : Gem.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }

  public object Clone() {
    return MemberwiseClone();
  }

}
