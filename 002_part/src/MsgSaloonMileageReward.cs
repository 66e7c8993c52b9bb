/*
 * Holds a mileage threshold and its MsgReward, and converts them between objects, LitJson data and
 * a Thrift protocol stream. Each property setter raises the matching __isset flag, and both Read
 * methods raise the flags for the fields they find. Write sends only flagged fields, so what was
 * set or read is what goes back out. The nested reward reads and writes itself through its own
 * Read and Write.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

[Serializable]
public class MsgSaloonMileageReward : TBase, ICloneable
{
  private int _mileage_limit;
  private MsgReward _reward;

  public int Mileage_limit
  {
    get
    {
      return _mileage_limit;
    }
    set
    {
      __isset.mileage_limit = true;
      this._mileage_limit = value;
    }
  }

  public MsgReward Reward
  {
    get
    {
      return _reward;
    }
    set
    {
      __isset.reward = true;
      this._reward = value;
    }
  }


  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool mileage_limit;
    public bool reward;
  }

  /// <summary>
  /// Keys are the field IDs as text ("1", "2") when use_schema is true, otherwise the field names.
  /// For example, {"1": 300} read with use_schema gives Mileage_limit 300 and sets its flag. A key
  /// whose lookup yields null leaves the old value and flag alone.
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
      _v_n_a_m_e_ = @"mileage_limit";
    }
    if( (object)_v_a_l_u_e[_v_n_a_m_e_] != null )
    {
      __isset.mileage_limit = true;
      _mileage_limit = (int)_v_a_l_u_e[_v_n_a_m_e_];
    }
    if( use_schema == true )
    {
      _v_n_a_m_e_ = @"2";
    }
    else
    {
      _v_n_a_m_e_ = @"reward";
    }
    if( (object)_v_a_l_u_e[_v_n_a_m_e_] != null )
    {
      __isset.reward = true;
      _reward = new MsgReward();
      // The nested reward is read with the same use_schema, so its keys follow the same naming
      // mode.
      _reward.Read( _v_a_l_u_e[_v_n_a_m_e_], use_schema );
    }
  }

  public void Read (TProtocol iprot)
  {
    TField field;
    iprot.ReadStructBegin();
    // Loops until the Stop marker, skipping unknown IDs and fields whose type is not the expected
    // one. Fields missing from the stream keep their previous values.
    while (true)
    {
      field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.I32) {
            Mileage_limit = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Reward = new MsgReward();
            Reward.Read(iprot);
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
    TStruct struc = new TStruct("MsgSaloonMileageReward");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (__isset.mileage_limit) {
      field.Name = "mileage_limit";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Mileage_limit);
      oprot.WriteFieldEnd();
    }
    // Reward needs a non-null value as well as its flag. Assigning null through the property still
    // raises the flag, but nothing is written.
    if (Reward != null && __isset.reward) {
      field.Name = "reward";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Reward.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgSaloonMileageReward(");
    __sb.Append("Mileage_limit: ");
    __sb.Append(Mileage_limit);
    __sb.Append(",Reward: ");
    __sb.Append(Reward== null ? "<null>" : Reward.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }

  public object Clone()
  {
    // This is a shallow copy: the clone shares the same MsgReward instance, while the __isset
    // struct is copied by value.
    return MemberwiseClone();
  }

}
