/*
 * Holds a request with two string fields and one integer count, and converts it between a LitJson
 * tree and Thrift protocols. Setters raise the matching __isset flag. Readers assign only the
 * fields they find, so fields absent from the input keep their prior values and flags. Write
 * checks the flags, and the strings also need a non-null value. The count is sent whenever its
 * flag is set, because an int cannot be null.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

[Serializable]
public class MsgHeroSearchRequest : TBase
{
  private string _hero_id;
  private string _option_id;
  /// <summary>
  /// Defaults to 0; __isset.pick_count tells an assigned 0 from an unset one.
  /// </summary>
  private int _pick_count;

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool hero_id;
    public bool option_id;
    public bool pick_count;
  }

  public MsgHeroSearchRequest()
  {
  }

  public string Hero_id
  {
    get
    {
      return _hero_id;
    }
    set
    {
      __isset.hero_id = true;
      this._hero_id = value;
    }
  }

  public string Option_id
  {
    get
    {
      return _option_id;
    }
    set
    {
      __isset.option_id = true;
      this._option_id = value;
    }
  }

  public int Pick_count
  {
    get
    {
      return _pick_count;
    }
    set
    {
      __isset.pick_count = true;
      this._pick_count = value;
    }
  }

  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
    string _v_f_i_e_l_d = null;
    if (use_schema)
      _v_f_i_e_l_d = "1";
    else
      _v_f_i_e_l_d = "hero_id";
    if (_v_a_l_u_e[_v_f_i_e_l_d] != null)
    { 
      this.__isset.hero_id = true;
      // LitJson's explicit conversion expects a JSON string under this key.
      this.Hero_id = (string)_v_a_l_u_e[_v_f_i_e_l_d];
    }
    if (use_schema)
      _v_f_i_e_l_d = "2";
    else
      _v_f_i_e_l_d = "option_id";
    if (_v_a_l_u_e[_v_f_i_e_l_d] != null)
    { 
      this.__isset.option_id = true;
      this.Option_id = (string)_v_a_l_u_e[_v_f_i_e_l_d];
    }
    if (use_schema)
      _v_f_i_e_l_d = "3";
    else
      _v_f_i_e_l_d = "pick_count";
    if (_v_a_l_u_e[_v_f_i_e_l_d] != null)
    { 
      this.__isset.pick_count = true;
      // Likewise the cast expects a JSON integer. With use_schema true the value sits under key
      // "3", so {"3":5} sets Pick_count to 5 and raises its flag.
      this.Pick_count = (int)_v_a_l_u_e[_v_f_i_e_l_d];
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
            this.Hero_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            this.Option_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 3:
          // Only an I32 field is taken as the count; any other type with ID 3 is skipped and the
          // count keeps its earlier value.
          if (field.Type == TType.I32) {
            this.Pick_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip (iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgHeroSearchRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Hero_id != null && __isset.hero_id) {
      field.Name = "hero_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Hero_id);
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
    // There is no null check here, so a count set to 0 is still written as field 3, while an unset
    // count is left out.
    if (__isset.pick_count) {
      field.Name = "pick_count";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Pick_count);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroSearchRequest(");
    __sb.Append("Hero_id: ");
    __sb.Append(Hero_id);
    __sb.Append(",Option_id: ");
    __sb.Append(Option_id);
    __sb.Append(",Pick_count: ");
    // Pick_count prints as a number even when it was never set.
    __sb.Append(Pick_count);
    __sb.Append(")");
    return __sb.ToString();
  }

}
