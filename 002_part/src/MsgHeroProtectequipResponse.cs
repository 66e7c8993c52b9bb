/*
 * Carries one MsgEquip value in a response, and converts it from LitJson data or a Thrift protocol
 * and back to a Thrift protocol. The property setter records presence in the public __isset flags,
 * and Write checks those flags to decide whether the field goes on the wire. An object filled by
 * either Read therefore writes out the same field again.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Protocol;
using LitJson;

[Serializable]
public class MsgHeroProtectequipResponse : TBase
{
    private MsgEquip _equip;

    public MsgHeroProtectequipResponse()
    {
    }

    public MsgEquip Equip
    {
        get
        {
            return _equip;
        }
        set
        {
            __isset.equip = true;
            this._equip = value;
        }
    }

    /// <summary>
    /// With use_schema the JSON key is the field ID as a string ("1"); otherwise it is the field
    /// name. The nested MsgEquip is read in the same mode.
    /// </summary>
    public void Read (JsonData _v_a_l_u_e, bool use_schema)
    {
        string _j_k_e_y;
        if (use_schema)
        {
            _j_k_e_y = "1";
        }else{
            _j_k_e_y = "equip";
        }
        if ((_v_a_l_u_e[_j_k_e_y]) != null)
        {
            __isset.equip = true;
            this.Equip = new MsgEquip ();
            this.Equip.Read (_v_a_l_u_e[_j_k_e_y], use_schema);
        }
    }

    public void Read (TProtocol iprot)
    {
        iprot.ReadStructBegin();
        while (true)
        {
            TField field = iprot.ReadFieldBegin();
            // A Stop field ends the struct. Any other ID, or ID 1 with a non-struct type, is
            // skipped so that unknown or mismatched fields do not stop decoding.
            if (field.Type == TType.Stop) { 
                break;
            }
            switch (field.ID)
            {
                case 1:
                    if (field.Type == TType.Struct) {
                        Equip = new MsgEquip();
                        Equip.Read (iprot);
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
        TStruct struc = new TStruct("MsgHeroProtectequipResponse");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Setting Equip to null still marks it set, but the null check keeps it off the wire. A
        // fresh reader then leaves it null with its flag false.
        if (Equip != null && __isset.equip) {
            field.Name = "equip";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Equip.Write(oprot);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString() {
        StringBuilder __sb = new StringBuilder("MsgHeroProtectequipResponse(");
        __sb.Append("Equip: ");
        __sb.Append(Equip== null ? "<null>" : Equip.ToString());
        __sb.Append(")");
        return __sb.ToString();
    }

    public Isset __isset;
    [Serializable]
    public struct Isset {
        public bool equip;
    }

}
