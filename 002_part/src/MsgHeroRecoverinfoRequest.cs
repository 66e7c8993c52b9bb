/*
 * Request message carrying one hero_id string, read from LitJson data (keyed by "1" or "hero_id"
 * depending on use_schema) or a Thrift protocol, and written to a Thrift protocol. The property
 * setter tracks presence in __isset. Write sends the string only when it is both flagged and
 * non-null.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Protocol;
using LitJson;

[Serializable]
public class MsgHeroRecoverinfoRequest : TBase
{
    private string _hero_id;

    public MsgHeroRecoverinfoRequest()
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

    public void Read (JsonData _v_a_l_u_e, bool use_schema)
    {
        string _j_k_e_y;
        if (use_schema)
        {
            _j_k_e_y = "1";
        }else{
            _j_k_e_y = "hero_id";
        }
        if ((_v_a_l_u_e[_j_k_e_y]) != null)
        {
            __isset.hero_id = true;
            this.Hero_id = (String)_v_a_l_u_e[_j_k_e_y];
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
            // Any field other than ID 1 of type String is skipped, and the loop runs until the
            // Stop marker, so extra fields in the stream are ignored.
            switch (field.ID)
            {
                case 1:
                    if (field.Type == TType.String) {
                        Hero_id = iprot.ReadString();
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
        TStruct struc = new TStruct("MsgHeroRecoverinfoRequest");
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
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString() {
        StringBuilder __sb = new StringBuilder("MsgHeroRecoverinfoRequest(");
        __sb.Append("Hero_id: ");
        // A null Hero_id appends nothing, giving "MsgHeroRecoverinfoRequest(Hero_id: )".
        __sb.Append(Hero_id);
        __sb.Append(")");
        return __sb.ToString();
    }

    /// <summary>
    /// This is a public struct field, so callers can clear hero_id directly to keep Write from
    /// sending the value without changing the property.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
        public bool hero_id;
    }

}
