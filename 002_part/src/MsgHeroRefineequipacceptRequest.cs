/*
 * Request message pairing an equip_id string with an integer result_idx, read from LitJson data or
 * a Thrift protocol and written to a Thrift protocol. The property setters raise the matching
 * __isset flags. Write needs a non-null string for field 1 but only the flag for the int field 2,
 * so index 0 is sent once it has been assigned.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Protocol;
using LitJson;

[Serializable]
public class MsgHeroRefineequipacceptRequest : TBase
{
    private string _equip_id;
    private int _result_idx;

    public MsgHeroRefineequipacceptRequest()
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

    public int Result_idx
    {
        get
        {
            return _result_idx;
        }
        set
        {
            __isset.result_idx = true;
            this._result_idx = value;
        }
    }

    /// <summary>
    /// Keys switch between "1"/"2" and "equip_id"/"result_idx" depending on use_schema. The
    /// (String) and (Int32) casts require the JSON values to hold those types.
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
        if (use_schema)
        {
            _j_k_e_y = "2";
        }else{
            _j_k_e_y = "result_idx";
        }
        if ((_v_a_l_u_e[_j_k_e_y]) != null)
        {
            __isset.result_idx = true;
            this.Result_idx = (Int32)_v_a_l_u_e[_j_k_e_y];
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
            // Each known ID is accepted only with its expected wire type (String for 1, I32 for
            // 2). Other types and unknown IDs are skipped until the Stop field.
            switch (field.ID)
            {
                case 1:
                    if (field.Type == TType.String) {
                        Equip_id = iprot.ReadString();
                    } else { 
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 2:
                    if (field.Type == TType.I32) {
                        Result_idx = iprot.ReadI32();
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
        TStruct struc = new TStruct("MsgHeroRefineequipacceptRequest");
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
        // Without this flag, field 2 is left out and a reader's Result_idx stays 0 with the flag
        // false. ToString shows that the same way as an explicit index 0.
        if (__isset.result_idx) {
            field.Name = "result_idx";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Result_idx);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString() {
        StringBuilder __sb = new StringBuilder("MsgHeroRefineequipacceptRequest(");
        __sb.Append("Equip_id: ");
        __sb.Append(Equip_id);
        __sb.Append(",Result_idx: ");
        __sb.Append(Result_idx);
        __sb.Append(")");
        return __sb.ToString();
    }

    /// <summary>
    /// Callers may clear either flag directly to keep a field out of the next Write.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
        public bool equip_id;
        public bool result_idx;
    }

}
