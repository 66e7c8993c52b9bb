/*
 * Response message carrying a MsgHero and a MsgLord, each an optional nested struct, converted to
 * and from JSON (LitJson) and a Thrift protocol. Both Read methods construct a fresh nested object
 * for each field present and delegate to its own Read. The JSON path passes the same use_schema
 * mode down. Write delegates to the nested Write inside a field header.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Protocol;
using LitJson;

[Serializable]
public class MsgHeroRecoverResponse : TBase
{
    private MsgHero _hero;
    private MsgLord _lord_simple;

    public MsgHeroRecoverResponse()
    {
    }

    public MsgHero Hero
    {
        get
        {
            return _hero;
        }
        set
        {
            __isset.hero = true;
            this._hero = value;
        }
    }

    public MsgLord Lord_simple
    {
        get
        {
            return _lord_simple;
        }
        set
        {
            __isset.lord_simple = true;
            this._lord_simple = value;
        }
    }

    /// <summary>
    /// Keys are "1" and "2" in schema mode, and "hero" and "lord_simple" otherwise. A null lookup
    /// leaves the current property and its flag as they were.
    /// </summary>
    public void Read (JsonData _v_a_l_u_e, bool use_schema)
    {
        string _j_k_e_y;
        if (use_schema)
        {
            _j_k_e_y = "1";
        }else{
            _j_k_e_y = "hero";
        }
        if ((_v_a_l_u_e[_j_k_e_y]) != null)
        {
            __isset.hero = true;
            this.Hero = new MsgHero ();
            this.Hero.Read (_v_a_l_u_e[_j_k_e_y], use_schema);
        }
        if (use_schema)
        {
            _j_k_e_y = "2";
        }else{
            _j_k_e_y = "lord_simple";
        }
        if ((_v_a_l_u_e[_j_k_e_y]) != null)
        {
            __isset.lord_simple = true;
            this.Lord_simple = new MsgLord ();
            this.Lord_simple.Read (_v_a_l_u_e[_j_k_e_y], use_schema);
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
                // A nested struct is decoded only when the wire type is Struct. A mismatched type
                // is skipped whole, so the stream stays aligned on the next field header.
                case 1:
                    if (field.Type == TType.Struct) {
                        Hero = new MsgHero();
                        Hero.Read (iprot);
                    } else { 
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 2:
                    if (field.Type == TType.Struct) {
                        Lord_simple = new MsgLord();
                        Lord_simple.Read (iprot);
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
        TStruct struc = new TStruct("MsgHeroRecoverResponse");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Both fields follow the same rule: they are written only if non-null and flagged. IDs 1
        // and 2 match the Read switch, so changing an ID here needs the same change in both Read
        // methods.
        if (Hero != null && __isset.hero) {
            field.Name = "hero";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Hero.Write(oprot);
            oprot.WriteFieldEnd();
        }
        if (Lord_simple != null && __isset.lord_simple) {
            field.Name = "lord_simple";
            field.Type = TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Lord_simple.Write(oprot);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString() {
        StringBuilder __sb = new StringBuilder("MsgHeroRecoverResponse(");
        __sb.Append("Hero: ");
        __sb.Append(Hero== null ? "<null>" : Hero.ToString());
        __sb.Append(",Lord_simple: ");
        // StringBuilder.Append with a null object appends nothing. A missing Lord_simple therefore
        // prints as an empty value rather than <null>, unlike Hero.
        __sb.Append(Lord_simple);
        __sb.Append(")");
        return __sb.ToString();
    }

    public Isset __isset;
    [Serializable]
    public struct Isset {
        public bool hero;
        public bool lord_simple;
    }

}
