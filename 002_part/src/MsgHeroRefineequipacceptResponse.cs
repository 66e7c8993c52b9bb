/*
 * Response message carrying two optional nested structs, a MsgEquip under field 1 and a MsgHero
 * under field 2, converted to and from JSON (LitJson) and a Thrift protocol. Each Read creates a
 * fresh nested object for every field present and delegates to its Read, passing the use_schema
 * mode along for JSON. Write wraps each nested Write in a field header and skips fields that are
 * null or unflagged.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Protocol;
using LitJson;

[Serializable]
public class MsgHeroRefineequipacceptResponse : TBase
{
    private MsgEquip _target_equip;
    private MsgHero _hero;

    public MsgHeroRefineequipacceptResponse()
    {
    }

    public MsgEquip Target_equip
    {
        get
        {
            return _target_equip;
        }
        set
        {
            __isset.target_equip = true;
            this._target_equip = value;
        }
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

    /// <summary>
    /// In schema mode the keys are "1" and "2", otherwise "target_equip" and "hero". A field whose
    /// lookup is null keeps its previous value and flag.
    /// </summary>
    public void Read (JsonData _v_a_l_u_e, bool use_schema)
    {
        string _j_k_e_y;
        if (use_schema)
        {
            _j_k_e_y = "1";
        }else{
            _j_k_e_y = "target_equip";
        }
        if ((_v_a_l_u_e[_j_k_e_y]) != null)
        {
            __isset.target_equip = true;
            this.Target_equip = new MsgEquip ();
            this.Target_equip.Read (_v_a_l_u_e[_j_k_e_y], use_schema);
        }
        if (use_schema)
        {
            _j_k_e_y = "2";
        }else{
            _j_k_e_y = "hero";
        }
        if ((_v_a_l_u_e[_j_k_e_y]) != null)
        {
            __isset.hero = true;
            this.Hero = new MsgHero ();
            this.Hero.Read (_v_a_l_u_e[_j_k_e_y], use_schema);
        }
    }

    /// <summary>
    /// Decoding does not clear existing values first, so reading into a reused instance keeps any
    /// field the stream does not carry.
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
                    // Only a Struct wire type is decoded. A mismatch is skipped, so the following
                    // field header is read at the right position.
                    if (field.Type == TType.Struct) {
                        Target_equip = new MsgEquip();
                        Target_equip.Read (iprot);
                    } else { 
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 2:
                    if (field.Type == TType.Struct) {
                        Hero = new MsgHero();
                        Hero.Read (iprot);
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
        TStruct struc = new TStruct("MsgHeroRefineequipacceptResponse");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // IDs 1 and 2 and the Struct type must agree with the binary Read switch. A property set
        // to null is flagged but still omitted here.
        if (Target_equip != null && __isset.target_equip) {
            field.Name = "target_equip";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Target_equip.Write(oprot);
            oprot.WriteFieldEnd();
        }
        if (Hero != null && __isset.hero) {
            field.Name = "hero";
            field.Type = TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Hero.Write(oprot);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString() {
        StringBuilder __sb = new StringBuilder("MsgHeroRefineequipacceptResponse(");
        __sb.Append("Target_equip: ");
        // Each nested struct prints as "<null>" when absent, and through its own ToString
        // otherwise.
        __sb.Append(Target_equip== null ? "<null>" : Target_equip.ToString());
        __sb.Append(",Hero: ");
        __sb.Append(Hero== null ? "<null>" : Hero.ToString());
        __sb.Append(")");
        return __sb.ToString();
    }

    public Isset __isset;
    [Serializable]
    public struct Isset {
        public bool target_equip;
        public bool hero;
    }

}
