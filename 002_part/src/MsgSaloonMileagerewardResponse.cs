/*
 * Holds a reward gain and a mileage figure, and converts them between objects, LitJson data and a
 * Thrift protocol stream. Setters and both Read methods raise __isset flags, and Write emits only
 * flagged fields; the struct field must also be non-null. Field 1 is the nested MsgRewardGain,
 * which reads and writes itself, and field 2 is a 32-bit integer.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

[Serializable]
public class MsgSaloonMileagerewardResponse : TBase
{
  private MsgRewardGain _reward_bonus;
  private int _mileage;

  public MsgRewardGain Reward_bonus
  {
    get
    {
      return _reward_bonus;
    }
    set
    {
      __isset.reward_bonus = true;
      this._reward_bonus = value;
    }
  }

  public int Mileage
  {
    get
    {
      return _mileage;
    }
    set
    {
      __isset.mileage = true;
      this._mileage = value;
    }
  }


  /// <summary>
  /// The flags are never cleared in this class, so an instance reused for several reads keeps the
  /// flags from earlier data.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool reward_bonus;
    public bool mileage;
  }

  /// <summary>
  /// With use_schema true the keys are "1" and "2", otherwise "reward_bonus" and "mileage". For
  /// example, {"mileage": 40} read without the schema sets Mileage to 40 and leaves Reward_bonus as
  /// it was.
  /// </summary>
  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
    string _v_n_a_m_e_;

    if( use_schema == true )
    {
      _v_n_a_m_e_ = @"1";
    }
    else
    {
      _v_n_a_m_e_ = @"reward_bonus";
    }
    if( (object)_v_a_l_u_e[_v_n_a_m_e_] != null )
    {
      __isset.reward_bonus = true;
      _reward_bonus = new MsgRewardGain();
      _reward_bonus.Read( _v_a_l_u_e[_v_n_a_m_e_], use_schema );
    }
    if( use_schema == true )
    {
      _v_n_a_m_e_ = @"2";
    }
    else
    {
      _v_n_a_m_e_ = @"mileage";
    }
    if( (object)_v_a_l_u_e[_v_n_a_m_e_] != null )
    {
      __isset.mileage = true;
      _mileage = (int)_v_a_l_u_e[_v_n_a_m_e_];
    }
  }

  /// <summary>
  /// Each recognised field goes through its property, which raises the flag. A field with the right
  /// ID but the wrong type is skipped and left unchanged.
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
          if (field.Type == TType.Struct) {
            Reward_bonus = new MsgRewardGain();
            Reward_bonus.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Mileage = iprot.ReadI32();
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
    TStruct struc = new TStruct("MsgSaloonMileagerewardResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Reward_bonus != null && __isset.reward_bonus) {
      field.Name = "reward_bonus";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Reward_bonus.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // Mileage is written whenever its flag is set, even when it is 0, so an explicitly assigned
    // zero still reaches the reader.
    if (__isset.mileage) {
      field.Name = "mileage";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Mileage);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// The values are printed without checking the flags, so an unset Mileage shows as 0 and an unset
  /// Reward_bonus as &lt;null&gt;.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgSaloonMileagerewardResponse(");
    __sb.Append("Reward_bonus: ");
    __sb.Append(Reward_bonus== null ? "<null>" : Reward_bonus.ToString());
    __sb.Append(",Mileage: ");
    __sb.Append(Mileage);
    __sb.Append(")");
    return __sb.ToString();
  }

}
