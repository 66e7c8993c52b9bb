/*
 * Carries a MsgLegionMember, a list of MsgReward values and a 32-bit rewarded_ago count, each
 * optional, and converts the record to and from LitJson objects and Thrift protocol streams.
 * Setters record presence in __isset, and both Read methods assign through the setters. Write
 * emits only fields that are flagged and, for the two reference fields, also non-null. Nested
 * values are handled by their own Read and Write, and field IDs 1 to 3 are shared by the binary
 * form and the schema-keyed JSON form.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

[Serializable]
public class MsgChaosCubeWinner : TBase, ICloneable
{
    private MsgLegionMember _member;
    private List<MsgReward> _rewards;
    private int _rewarded_ago;

    /// <summary>
    /// Flags are only ever raised by this class; a reused instance keeps flags from earlier reads
    /// or assignments.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
        public bool member;
        public bool rewards;
        public bool rewarded_ago;
    }
    public MsgLegionMember Member {
        get {
            return _member;
        }
        set {
            __isset.member = true;
            this._member = value;
        }
    }

    public List<MsgReward> Rewards {
        get {
            return _rewards;
        }
        set {
            __isset.rewards = true;
            this._rewards = value;
        }
    }

    public int Rewarded_ago {
        get {
            return _rewarded_ago;
        }
        set {
            __isset.rewarded_ago = true;
            this._rewarded_ago = value;
        }
    }

    /// <summary>
    /// Looks up each field under its ID string ("1", "2", "3") when use_schema is true and under
    /// its name otherwise, skipping keys whose value is null; for instance rewarded_ago comes from
    /// key "3" or from "rewarded_ago". The same flag is passed on to the nested member and reward
    /// reads.
    /// </summary>
    public void Read (JsonData _value, bool use_schema)
    {
        string J0 = null;
        if(use_schema){
          J0 = "1";
        } else {
          J0 = "member";
        }
        if(_value[J0] != null){
          __isset.member = true;
          Member = new MsgLegionMember();
          Member.Read(_value[J0], use_schema);
        }
        string J1 = null;
        if(use_schema){
          J1 = "2";
        } else {
          J1 = "rewards";
        }
        if(_value[J1] != null){
          __isset.rewards = true;
          // The list is replaced on every read, so rewards from a prior call are discarded, not
          // appended to.
          Rewards = new List<MsgReward>();
          JsonData tmp43 = (JsonData)_value[J1];
          for(int i_J1 = 0; i_J1 < tmp43.Count; ++i_J1){
            MsgReward tmpList44;
            tmpList44 = new MsgReward();
            tmpList44.Read(tmp43[i_J1], use_schema);
            Rewards.Add(tmpList44);
          }
        }
        string J2 = null;
        if(use_schema){
          J2 = "3";
        } else {
          J2 = "rewarded_ago";
        }
        if(_value[J2] != null){
          __isset.rewarded_ago = true;
          Rewarded_ago = (int)_value[J2];
        }
    }

    /// <summary>
    /// Reads headers until Stop, assigns a field only when its ID and wire type both match, and
    /// skips anything else by its wire type so the stream stays aligned.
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
                        Member = new MsgLegionMember();
                        Member.Read(iprot);
                    } else { 
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 2:
                    if (field.Type == TType.List) {
                        {
                            // The declared count drives the loop; each element is a full MsgReward
                            // struct read by that type's own Read.
                            Rewards = new List<MsgReward>();
                            TList _list45 = iprot.ReadListBegin();
                            for( int _i46 = 0; _i46 < _list45.Count; ++_i46)
                            {
                                MsgReward _elem47;
                                _elem47 = new MsgReward();
                                _elem47 = new MsgReward();
                                _elem47.Read(iprot);
                                Rewards.Add(_elem47);
                            }
                            iprot.ReadListEnd();
                        }
                    } else { 
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 3:
                    if (field.Type == TType.I32) {
                        Rewarded_ago = iprot.ReadI32();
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
    /// Writes Member as a nested struct (ID 1), Rewards as a list of structs (ID 2) and
    /// Rewarded_ago as I32 (ID 3), in that order, then a Stop field.
    /// </summary>
    public void Write(TProtocol oprot) {
        TStruct struc = new TStruct("MsgChaosCubeWinner");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (Member != null && __isset.member) {
            field.Name = "member";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Member.Write(oprot);
            oprot.WriteFieldEnd();
        }
        if (Rewards != null && __isset.rewards) {
            field.Name = "rewards";
            field.Type = TType.List;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            {
                oprot.WriteListBegin(new TList(TType.Struct, Rewards.Count));
                foreach (MsgReward _iter48 in Rewards)
                {
                    _iter48.Write(oprot);
                }
                oprot.WriteListEnd();
            }
            oprot.WriteFieldEnd();
        }
        if (__isset.rewarded_ago) {
            field.Name = "rewarded_ago";
            field.Type = TType.I32;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Rewarded_ago);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Member is checked for null so that a missing member prints as &lt;null&gt;; Rewards prints
    /// through the list's own ToString.
    /// </summary>
    public override string ToString() {
        StringBuilder __sb = new StringBuilder("MsgChaosCubeWinner(");
        __sb.Append("Member: ");
        __sb.Append(Member== null ? "<null>" : Member.ToString());
        __sb.Append(",Rewards: ");
        __sb.Append(Rewards);
        __sb.Append(",Rewarded_ago: ");
        __sb.Append(Rewarded_ago);
        __sb.Append(")");
        return __sb.ToString();
    }

    /// <summary>
    /// Shallow copy: the clone shares the Member object and the Rewards list with the original.
    /// </summary>
    public object Clone(){
      return this.MemberwiseClone();
    }

}
