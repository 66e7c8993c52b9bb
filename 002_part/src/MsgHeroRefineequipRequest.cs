/*
 * Request message carrying a single string field, equip_id, read from LitJson data or a Thrift
 * protocol and written back to a Thrift protocol. The Equip_id setter raises __isset.equip_id.
 * Write requires that flag, along with a non-null value, before the field is emitted.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Protocol;
using LitJson;

[Serializable]
public class MsgHeroRefineequipRequest : TBase
{
    private string _equip_id;

    public MsgHeroRefineequipRequest()
    {
    }

    public string Equip_id
    {
        get
        {
            return _equip_id;
        }
        set
        {
            __isset.equip_id = true;
            this._equip_id = value;
        }
    }

    /// <summary>
    /// In schema mode the lookup key is "1", otherwise "equip_id". A null lookup leaves Equip_id
    /// and its flag unchanged.
    /// </summary>
    public void Read (JsonData _v_a_l_u_e, bool use_schema)
    {
        string _j_k_e_y;
        if (use_schema)
        {
            _j_k_e_y = "1";
        }else{
            _j_k_e_y = "equip_id";
        }
        if ((_v_a_l_u_e[_j_k_e_y]) != null)
        {
            __isset.equip_id = true;
            this.Equip_id = (String)_v_a_l_u_e[_j_k_e_y];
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
                        // Read goes through the setter, so a decoded value also sets the flag and
                        // will be sent again by Write.
                        Equip_id = iprot.ReadString();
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
        TStruct struc = new TStruct("MsgHeroRefineequipRequest");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Field ID 1 and type String here must stay in step with case 1 of the binary Read.
        if (Equip_id != null && __isset.equip_id) {
            field.Name = "equip_id";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Equip_id);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString() {
        StringBuilder __sb = new StringBuilder("MsgHeroRefineequipRequest(");
        __sb.Append("Equip_id: ");
        // A null Equip_id appends nothing after the label.
        __sb.Append(Equip_id);
        __sb.Append(")");
        return __sb.ToString();
    }

    public Isset __isset;
    [Serializable]
    public struct Isset {
        public bool equip_id;
    }

}
