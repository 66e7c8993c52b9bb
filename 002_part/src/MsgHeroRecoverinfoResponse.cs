/*
 * Response message holding two 32-bit integers, need_rune and item_count, read from LitJson data
 * or a Thrift protocol and written to a Thrift protocol. Because the values are ints, presence
 * cannot be told from the value itself. The __isset flags set by the property setters are the only
 * record of whether a field was received or should be sent.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Protocol;
using LitJson;

[Serializable]
public class MsgHeroRecoverinfoResponse : TBase
{
    private int _need_rune;
    private int _item_count;

    public MsgHeroRecoverinfoResponse()
    {
    }

    public int Need_rune
    {
        get
        {
            return _need_rune;
        }
        set
        {
            __isset.need_rune = true;
            this._need_rune = value;
        }
    }

    public int Item_count
    {
        get
        {
            return _item_count;
        }
        set
        {
            __isset.item_count = true;
            this._item_count = value;
        }
    }

    /// <summary>
    /// The (Int32) casts require each JSON value to hold an integer. Schema mode uses keys "1" and
    /// "2"; otherwise it uses the field names.
    /// </summary>
    public void Read (JsonData _v_a_l_u_e, bool use_schema)
    {
        string _j_k_e_y;
        if (use_schema)
        {
            _j_k_e_y = "1";
        }else{
            _j_k_e_y = "need_rune";
        }
        if ((_v_a_l_u_e[_j_k_e_y]) != null)
        {
            __isset.need_rune = true;
            this.Need_rune = (Int32)_v_a_l_u_e[_j_k_e_y];
        }
        if (use_schema)
        {
            _j_k_e_y = "2";
        }else{
            _j_k_e_y = "item_count";
        }
        if ((_v_a_l_u_e[_j_k_e_y]) != null)
        {
            __isset.item_count = true;
            this.Item_count = (Int32)_v_a_l_u_e[_j_k_e_y];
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
                    // Only an I32 wire type is accepted for ID 1. A value sent as another type,
                    // for example I64, is skipped, and Need_rune keeps its previous value and
                    // flag.
                    if (field.Type == TType.I32) {
                        Need_rune = iprot.ReadI32();
                    } else { 
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 2:
                    if (field.Type == TType.I32) {
                        Item_count = iprot.ReadI32();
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
        TStruct struc = new TStruct("MsgHeroRecoverinfoResponse");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // A flagged zero is still written: after Need_rune = 0 the field goes out as 0. An
        // instance whose setter was never called omits it, and a reader then sees 0 with the flag
        // false.
        if (__isset.need_rune) {
            field.Name = "need_rune";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Need_rune);
            oprot.WriteFieldEnd();
        }
        if (__isset.item_count) {
            field.Name = "item_count";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Item_count);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString() {
        StringBuilder __sb = new StringBuilder("MsgHeroRecoverinfoResponse(");
        __sb.Append("Need_rune: ");
        // Unset ints print as 0, so ToString cannot tell an unset field from a zero; check __isset
        // for that.
        __sb.Append(Need_rune);
        __sb.Append(",Item_count: ");
        __sb.Append(Item_count);
        __sb.Append(")");
        return __sb.ToString();
    }

    public Isset __isset;
    [Serializable]
    public struct Isset {
        public bool need_rune;
        public bool item_count;
    }

}
