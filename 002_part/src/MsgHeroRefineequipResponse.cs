/*
 * Response message with three optional parts: a MsgLord, a list of MsgEquip values and a MsgItem.
 * Each part can be read from LitJson data or a Thrift protocol and written back to a Thrift
 * protocol. Nested structs are built fresh and filled by their own Read, and the list is rebuilt
 * element by element from a JSON array or a Thrift list header. The property setters track
 * presence per field in __isset, and Write emits a field only when it is flagged and non-null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Protocol;
using LitJson;

[Serializable]
public class MsgHeroRefineequipResponse : TBase
{
    private MsgLord _lord;
    /// <summary>
    /// Either Read replaces this list as a whole when field 2 is present; it is never merged with
    /// earlier contents.
    /// </summary>
    private List<MsgEquip> _refine_results;
    private MsgItem _refine_stone;

    public MsgHeroRefineequipResponse()
    {
    }

    public MsgLord Lord
    {
        get
        {
            return _lord;
        }
        set
        {
            __isset.lord = true;
            this._lord = value;
        }
    }

    public List<MsgEquip> Refine_results
    {
        get
        {
            return _refine_results;
        }
        set
        {
            __isset.refine_results = true;
            this._refine_results = value;
        }
    }

    public MsgItem Refine_stone
    {
        get
        {
            return _refine_stone;
        }
        set
        {
            __isset.refine_stone = true;
            this._refine_stone = value;
        }
    }

    /// <summary>
    /// Fields are looked up by ID ("1", "2", "3") in schema mode or by name otherwise, and each
    /// nested element receives the same use_schema flag.
    /// </summary>
    public void Read (JsonData _v_a_l_u_e, bool use_schema)
    {
        string _j_k_e_y;
        if (use_schema)
        {
            _j_k_e_y = "1";
        }else{
            _j_k_e_y = "lord";
        }
        if ((_v_a_l_u_e[_j_k_e_y]) != null)
        {
            __isset.lord = true;
            this.Lord = new MsgLord ();
            this.Lord.Read (_v_a_l_u_e[_j_k_e_y], use_schema);
        }
        if (use_schema)
        {
            _j_k_e_y = "2";
        }else{
            _j_k_e_y = "refine_results";
        }
        if ((_v_a_l_u_e[_j_k_e_y]) != null)
        {
            __isset.refine_results = true;
            // A new list is created before filling, so a JSON array with zero entries yields an
            // empty, flagged list rather than null. Each element is a fresh MsgEquip read from the
            // array at index _j_i, keeping the array order.
            this.Refine_results = new List<MsgEquip>();
            JsonData _j_t_m_p_l_s_t = _v_a_l_u_e[_j_k_e_y];
            for (int _j_i = 0; _j_i < _j_t_m_p_l_s_t.Count; _j_i++)
            {
                MsgEquip _j_e_l_e_m = new MsgEquip ();
                _j_e_l_e_m.Read (_j_t_m_p_l_s_t[_j_i], use_schema);
                this.Refine_results.Add (_j_e_l_e_m);
            }
        }
        if (use_schema)
        {
            _j_k_e_y = "3";
        }else{
            _j_k_e_y = "refine_stone";
        }
        if ((_v_a_l_u_e[_j_k_e_y]) != null)
        {
            __isset.refine_stone = true;
            this.Refine_stone = new MsgItem ();
            this.Refine_stone.Read (_v_a_l_u_e[_j_k_e_y], use_schema);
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
                    if (field.Type == TType.Struct) {
                        Lord = new MsgLord();
                        Lord.Read (iprot);
                    } else { 
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 2:
                    // The list header gives the element count, and exactly that many MsgEquip
                    // structs are read in order before ReadListEnd. For a header with count 3,
                    // three elements are read and Refine_results.Count becomes 3.
                    if (field.Type == TType.List) {
                        Refine_results = new List<MsgEquip>();
                        TList _j_e_l_e_m_1 = iprot.ReadListBegin();
                        for( int _j_i_1 = 0; _j_i_1 < _j_e_l_e_m_1.Count; ++_j_i_1)
                        {
                            MsgEquip _j_e_l_e_m_0 = new MsgEquip();
                            _j_e_l_e_m_0 = new MsgEquip();
                            _j_e_l_e_m_0.Read (iprot);
                            Refine_results.Add(_j_e_l_e_m_0);
                        }
                        iprot.ReadListEnd();
                    } else { 
                        // A field 2 that is not a list is skipped whole, so Refine_results keeps
                        // any earlier value.
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 3:
                    if (field.Type == TType.Struct) {
                        Refine_stone = new MsgItem();
                        Refine_stone.Read (iprot);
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
        TStruct struc = new TStruct("MsgHeroRefineequipResponse");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (Lord != null && __isset.lord) {
            field.Name = "lord";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Lord.Write(oprot);
            oprot.WriteFieldEnd();
        }
        // The list is written with element type Struct and its current Count, then each element in
        // order. An empty flagged list still produces field 2 with count 0.
        if (Refine_results != null && __isset.refine_results) {
            field.Name = "refine_results";
            field.Type = TType.List;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            {
                oprot.WriteListBegin(new TList(TType.Struct, Refine_results.Count));
                foreach (MsgEquip _iter2 in Refine_results)
                {
                    _iter2.Write(oprot);
                }
                oprot.WriteListEnd();
            }
            oprot.WriteFieldEnd();
        }
        // Field 3 mirrors field 1: its ID and Struct type must match case 3 of the binary Read.
        if (Refine_stone != null && __isset.refine_stone) {
            field.Name = "refine_stone";
            field.Type = TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            Refine_stone.Write(oprot);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString() {
        StringBuilder __sb = new StringBuilder("MsgHeroRefineequipResponse(");
        __sb.Append("Lord: ");
        // Lord and Refine_stone print "<null>" when absent, and their own ToString text otherwise.
        __sb.Append(Lord== null ? "<null>" : Lord.ToString());
        __sb.Append(",Refine_results: ");
        __sb.Append(Refine_results);
        __sb.Append(",Refine_stone: ");
        __sb.Append(Refine_stone== null ? "<null>" : Refine_stone.ToString());
        __sb.Append(")");
        return __sb.ToString();
    }

    public Isset __isset;
    [Serializable]
    public struct Isset {
        public bool lord;
        public bool refine_results;
        public bool refine_stone;
    }

}
