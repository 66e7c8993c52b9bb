/*
 * Request message holding a hero_id string and a use_rune boolean, read from LitJson data or a
 * Thrift protocol and written to a Thrift protocol. Each property setter raises its flag in
 * __isset, and Write emits only flagged fields. A caller must therefore assign a property, even to
 * false, for it to be sent.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Protocol;
using LitJson;

[Serializable]
public class MsgHeroRecoverRequest : TBase
{
    private string _hero_id;
    private bool _use_rune;

    public MsgHeroRecoverRequest()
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

    public bool Use_rune
    {
        get
        {
            return _use_rune;
        }
        set
        {
            __isset.use_rune = true;
            this._use_rune = value;
        }
    }

    /// <summary>
    /// Each field is looked up by its ID ("1", "2") when use_schema is true, or by its name
    /// otherwise. A field whose lookup gives null is left untouched along with its flag.
    /// </summary>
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
            // The explicit casts require the JSON value to already hold a string here, and a
            // boolean for use_rune.
            this.Hero_id = (String)_v_a_l_u_e[_j_k_e_y];
        }
        if (use_schema)
        {
            _j_k_e_y = "2";
        }else{
            _j_k_e_y = "use_rune";
        }
        if ((_v_a_l_u_e[_j_k_e_y]) != null)
        {
            __isset.use_rune = true;
            this.Use_rune = (Boolean)_v_a_l_u_e[_j_k_e_y];
        }
    }

    /// <summary>
    /// Field IDs 1 and 2 are taken only with the expected wire types (String, Bool); anything else,
    /// including unknown IDs, is skipped. Fields absent from the stream keep whatever value the
    /// object had before Read.
    /// </summary>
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
                        Hero_id = iprot.ReadString();
                    } else { 
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 2:
                    if (field.Type == TType.Bool) {
                        Use_rune = iprot.ReadBool();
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
        TStruct struc = new TStruct("MsgHeroRecoverRequest");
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
        // Use_rune is a value type, so only its flag decides. A request whose setter was never
        // called omits field 2, and the reader sees false.
        if (__isset.use_rune) {
            field.Name = "use_rune";
            field.Type = TType.Bool;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteBool(Use_rune);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString() {
        StringBuilder __sb = new StringBuilder("MsgHeroRecoverRequest(");
        __sb.Append("Hero_id: ");
        __sb.Append(Hero_id);
        __sb.Append(",Use_rune: ");
        __sb.Append(Use_rune);
        __sb.Append(")");
        return __sb.ToString();
    }

    public Isset __isset;
    [Serializable]
    public struct Isset {
        public bool hero_id;
        public bool use_rune;
    }

}
