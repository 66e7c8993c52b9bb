/*
 * Holds one record of fourteen optional fields (an id, reward lists, several 32-bit counters and
 * costs, a discount flag and a nested MsgItem) and moves it in and out of two wire forms: LitJson
 * objects and a Thrift protocol stream. Each property setter raises the matching flag in __isset,
 * and both Read methods fill the record through those setters, so after reading, the flags tell
 * which fields arrived. Write checks the same flags to decide which fields to emit, so a field
 * that was never assigned is left out rather than sent as a default. Nested MsgReward and MsgItem
 * values are read and written by their own Read and Write.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

/// <summary>
/// Marked Serializable so instances can also go through .NET serialization; it implements TBase so
/// Thrift code can read and write it through TProtocol, and ICloneable through Clone at the end of
/// the class.
/// </summary>
[Serializable]
public class MsgChaosCube : TBase, ICloneable
{
    /// <summary>
    /// Backing fields start at their CLR defaults (null, 0, false) until a setter or Read assigns
    /// them; Write ignores them unless the matching __isset flag is true.
    /// </summary>
    private string _id;
    private List<MsgReward> _ultimate_rewards;
    private int _expires_in;
    private int _cube_remains;
    private bool _is_discount;
    private int _usual_cost;
    private int _discount_order;
    private int _discount_cost;
    private MsgItem _ticket;
    private int _vip_count;
    private int _transfer_max;
    private List<string> _ultimate_reward_names;
    private List<string> _normal_reward_names;
    private int _cube_max;

    /// <summary>
    /// Public so callers can inspect or change presence flags directly; nothing in this class sets
    /// a flag back to false, so an instance reused for a second Read keeps the flags left by the
    /// first.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
        public bool id;
        public bool ultimate_rewards;
        public bool expires_in;
        public bool cube_remains;
        public bool is_discount;
        public bool usual_cost;
        public bool discount_order;
        public bool discount_cost;
        public bool ticket;
        public bool vip_count;
        public bool transfer_max;
        public bool ultimate_reward_names;
        public bool normal_reward_names;
        public bool cube_max;
    }
    /// <summary>
    /// Each setter marks the field present before storing, even for null or default values; Write
    /// still drops a null reference field, but for value-typed fields, assigning 0 or false makes
    /// Write emit them.
    /// </summary>
    public string Id {
        get {
            return _id;
        }
        set {
            __isset.id = true;
            this._id = value;
        }
    }

    public List<MsgReward> Ultimate_rewards {
        get {
            return _ultimate_rewards;
        }
        set {
            __isset.ultimate_rewards = true;
            this._ultimate_rewards = value;
        }
    }

    public int Expires_in {
        get {
            return _expires_in;
        }
        set {
            __isset.expires_in = true;
            this._expires_in = value;
        }
    }

    public int Cube_remains {
        get {
            return _cube_remains;
        }
        set {
            __isset.cube_remains = true;
            this._cube_remains = value;
        }
    }

    public bool Is_discount {
        get {
            return _is_discount;
        }
        set {
            __isset.is_discount = true;
            this._is_discount = value;
        }
    }

    public int Usual_cost {
        get {
            return _usual_cost;
        }
        set {
            __isset.usual_cost = true;
            this._usual_cost = value;
        }
    }

    public int Discount_order {
        get {
            return _discount_order;
        }
        set {
            __isset.discount_order = true;
            this._discount_order = value;
        }
    }

    public int Discount_cost {
        get {
            return _discount_cost;
        }
        set {
            __isset.discount_cost = true;
            this._discount_cost = value;
        }
    }

    public MsgItem Ticket {
        get {
            return _ticket;
        }
        set {
            __isset.ticket = true;
            this._ticket = value;
        }
    }

    public int Vip_count {
        get {
            return _vip_count;
        }
        set {
            __isset.vip_count = true;
            this._vip_count = value;
        }
    }

    public int Transfer_max {
        get {
            return _transfer_max;
        }
        set {
            __isset.transfer_max = true;
            this._transfer_max = value;
        }
    }

    public List<string> Ultimate_reward_names {
        get {
            return _ultimate_reward_names;
        }
        set {
            __isset.ultimate_reward_names = true;
            this._ultimate_reward_names = value;
        }
    }

    public List<string> Normal_reward_names {
        get {
            return _normal_reward_names;
        }
        set {
            __isset.normal_reward_names = true;
            this._normal_reward_names = value;
        }
    }

    public int Cube_max {
        get {
            return _cube_max;
        }
        set {
            __isset.cube_max = true;
            this._cube_max = value;
        }
    }

    /// <summary>
    /// Fills fields from a LitJson object whose keys are either the Thrift field IDs as strings
    /// (use_schema true) or the field names (use_schema false); for example cube_max is looked up
    /// under "14" in the first form and "cube_max" in the second. A key whose value is null leaves
    /// that field and its flag unchanged, so earlier values survive. The same use_schema choice is
    /// passed down to nested MsgReward and MsgItem reads, so one document must use one key style
    /// throughout.
    /// </summary>
    public void Read (JsonData _value, bool use_schema)
    {
        // The schema-form key strings match the field IDs used by the binary Read and Write, so
        // both encodings agree on numbering.
        string I0 = null;
        if(use_schema){
          I0 = "1";
        } else {
          I0 = "id";
        }
        if(_value[I0] != null){
          // The flag is raised here and again by the Id setter on the next line; either one alone
          // would mark the field present.
          __isset.id = true;
          Id = (string)_value[I0];
        }
        string I1 = null;
        if(use_schema){
          I1 = "2";
        } else {
          I1 = "ultimate_rewards";
        }
        if(_value[I1] != null){
          __isset.ultimate_rewards = true;
          // A fresh list replaces any previous one, so reading twice does not merge rewards;
          // elements keep their JSON array order.
          Ultimate_rewards = new List<MsgReward>();
          JsonData tmp23 = (JsonData)_value[I1];
          for(int i_I1 = 0; i_I1 < tmp23.Count; ++i_I1){
            MsgReward tmpList24;
            tmpList24 = new MsgReward();
            // Each element is parsed by MsgReward's own Read with the same key style.
            tmpList24.Read(tmp23[i_I1], use_schema);
            Ultimate_rewards.Add(tmpList24);
          }
        }
        string I2 = null;
        if(use_schema){
          I2 = "3";
        } else {
          I2 = "expires_in";
        }
        if(_value[I2] != null){
          __isset.expires_in = true;
          Expires_in = (int)_value[I2];
        }
        string I3 = null;
        if(use_schema){
          I3 = "4";
        } else {
          I3 = "cube_remains";
        }
        if(_value[I3] != null){
          __isset.cube_remains = true;
          Cube_remains = (int)_value[I3];
        }
        string I4 = null;
        if(use_schema){
          I4 = "5";
        } else {
          I4 = "is_discount";
        }
        if(_value[I4] != null){
          __isset.is_discount = true;
          Is_discount = (bool)_value[I4];
        }
        string I5 = null;
        if(use_schema){
          I5 = "6";
        } else {
          I5 = "usual_cost";
        }
        if(_value[I5] != null){
          __isset.usual_cost = true;
          Usual_cost = (int)_value[I5];
        }
        string I6 = null;
        if(use_schema){
          I6 = "7";
        } else {
          I6 = "discount_order";
        }
        if(_value[I6] != null){
          __isset.discount_order = true;
          Discount_order = (int)_value[I6];
        }
        string I7 = null;
        if(use_schema){
          I7 = "8";
        } else {
          I7 = "discount_cost";
        }
        if(_value[I7] != null){
          __isset.discount_cost = true;
          Discount_cost = (int)_value[I7];
        }
        string I8 = null;
        if(use_schema){
          I8 = "9";
        } else {
          I8 = "ticket";
        }
        if(_value[I8] != null){
          __isset.ticket = true;
          // A new MsgItem is created before reading into it, so a Ticket left from an earlier read
          // is replaced rather than updated in place.
          Ticket = new MsgItem();
          Ticket.Read(_value[I8], use_schema);
        }
        string I9 = null;
        if(use_schema){
          I9 = "10";
        } else {
          I9 = "vip_count";
        }
        if(_value[I9] != null){
          __isset.vip_count = true;
          Vip_count = (int)_value[I9];
        }
        string I10 = null;
        if(use_schema){
          I10 = "11";
        } else {
          I10 = "transfer_max";
        }
        if(_value[I10] != null){
          __isset.transfer_max = true;
          Transfer_max = (int)_value[I10];
        }
        string I11 = null;
        if(use_schema){
          I11 = "12";
        } else {
          I11 = "ultimate_reward_names";
        }
        if(_value[I11] != null){
          __isset.ultimate_reward_names = true;
          // Names are copied one by one into a new list; an empty JSON array yields an empty list
          // that is still marked present, not an unset field.
          Ultimate_reward_names = new List<string>();
          JsonData tmp27 = (JsonData)_value[I11];
          for(int i_I11 = 0; i_I11 < tmp27.Count; ++i_I11){
            string tmpList28;
            tmpList28 = (string)tmp27[i_I11];
            Ultimate_reward_names.Add(tmpList28);
          }
        }
        string I12 = null;
        if(use_schema){
          I12 = "13";
        } else {
          I12 = "normal_reward_names";
        }
        if(_value[I12] != null){
          __isset.normal_reward_names = true;
          Normal_reward_names = new List<string>();
          JsonData tmp29 = (JsonData)_value[I12];
          for(int i_I12 = 0; i_I12 < tmp29.Count; ++i_I12){
            string tmpList30;
            tmpList30 = (string)tmp29[i_I12];
            Normal_reward_names.Add(tmpList30);
          }
        }
        string I13 = null;
        if(use_schema){
          I13 = "14";
        } else {
          I13 = "cube_max";
        }
        if(_value[I13] != null){
          __isset.cube_max = true;
          Cube_max = (int)_value[I13];
        }
    }

    /// <summary>
    /// Reads one Thrift struct. Fields arrive as (type, ID) headers in any order, and a Stop header
    /// ends the struct. A field is assigned only when both its ID and its wire type match what
    /// Write produces. A known ID with another type, or an unknown ID, is skipped whole by
    /// TProtocolUtil.Skip, so the stream stays aligned and structs carrying extra fields still
    /// parse. Fields absent from the stream keep their current values and flags.
    /// </summary>
    public void Read (TProtocol iprot)
    {
        TField field;
        iprot.ReadStructBegin();
        while (true)
        {
            // Every non-Stop header read here is closed by the ReadFieldEnd at the bottom of the
            // loop, including headers whose body was skipped.
            field = iprot.ReadFieldBegin();
            // Stop is tested before the switch because a Stop header has no body to read or skip.
            if (field.Type == TType.Stop) { 
                break;
            }
            switch (field.ID)
            {
                case 1:
                    if (field.Type == TType.String) {
                        Id = iprot.ReadString();
                    } else { 
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 2:
                    if (field.Type == TType.List) {
                        {
                            // The list header supplies the element count, so the loop reads
                            // exactly that many MsgReward structs; a count of 0 gives an empty
                            // list that is still marked present.
                            Ultimate_rewards = new List<MsgReward>();
                            TList _list31 = iprot.ReadListBegin();
                            for( int _i32 = 0; _i32 < _list31.Count; ++_i32)
                            {
                                MsgReward _elem33;
                                _elem33 = new MsgReward();
                                _elem33 = new MsgReward();
                                _elem33.Read(iprot);
                                Ultimate_rewards.Add(_elem33);
                            }
                            // ReadListEnd closes the list before the field's ReadFieldEnd, in the
                            // same nesting order that Write uses.
                            iprot.ReadListEnd();
                        }
                    } else { 
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 3:
                    if (field.Type == TType.I32) {
                        Expires_in = iprot.ReadI32();
                    } else { 
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 4:
                    if (field.Type == TType.I32) {
                        Cube_remains = iprot.ReadI32();
                    } else { 
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 5:
                    if (field.Type == TType.Bool) {
                        Is_discount = iprot.ReadBool();
                    } else { 
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 6:
                    if (field.Type == TType.I32) {
                        Usual_cost = iprot.ReadI32();
                    } else { 
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 7:
                    if (field.Type == TType.I32) {
                        Discount_order = iprot.ReadI32();
                    } else { 
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 8:
                    if (field.Type == TType.I32) {
                        Discount_cost = iprot.ReadI32();
                    } else { 
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 9:
                    if (field.Type == TType.Struct) {
                        Ticket = new MsgItem();
                        Ticket.Read(iprot);
                    } else { 
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 10:
                    if (field.Type == TType.I32) {
                        Vip_count = iprot.ReadI32();
                    } else { 
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 11:
                    if (field.Type == TType.I32) {
                        Transfer_max = iprot.ReadI32();
                    } else { 
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 12:
                    if (field.Type == TType.List) {
                        {
                            Ultimate_reward_names = new List<string>();
                            TList _list34 = iprot.ReadListBegin();
                            for( int _i35 = 0; _i35 < _list34.Count; ++_i35)
                            {
                                // Elements are bare strings with no per-element header, because
                                // the list header already declared their type.
                                string _elem36;
                                _elem36 = null;
                                _elem36 = iprot.ReadString();
                                Ultimate_reward_names.Add(_elem36);
                            }
                            iprot.ReadListEnd();
                        }
                    } else { 
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 13:
                    if (field.Type == TType.List) {
                        {
                            Normal_reward_names = new List<string>();
                            TList _list37 = iprot.ReadListBegin();
                            for( int _i38 = 0; _i38 < _list37.Count; ++_i38)
                            {
                                string _elem39;
                                _elem39 = null;
                                _elem39 = iprot.ReadString();
                                Normal_reward_names.Add(_elem39);
                            }
                            iprot.ReadListEnd();
                        }
                    } else { 
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 14:
                    if (field.Type == TType.I32) {
                        Cube_max = iprot.ReadI32();
                    } else { 
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                // Unknown field IDs are skipped according to their declared type, which lets this
                // reader accept structs that carry fields it does not know.
                default: 
                    TProtocolUtil.Skip(iprot, field.Type);
                    break;
            }
            iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
    }

    /// <summary>
    /// Emits the struct in ascending field-ID order, framing each field with WriteFieldBegin and
    /// WriteFieldEnd, and closes it with a Stop field so Read's loop knows where it ends. A
    /// reference field is written only when its flag is set and it is non-null; a value field only
    /// when its flag is set. For example, if only Cube_max = 3 was assigned, the output is one I32
    /// field with ID 14 followed by Stop.
    /// </summary>
    public void Write(TProtocol oprot) {
        TStruct struc = new TStruct("MsgChaosCube");
        oprot.WriteStructBegin(struc);
        // One TField instance is reused for every field, so Name, Type and ID are all reassigned
        // before each WriteFieldBegin.
        TField field = new TField();
        if (Id != null && __isset.id) {
            field.Name = "id";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Id);
            oprot.WriteFieldEnd();
        }
        if (Ultimate_rewards != null && __isset.ultimate_rewards) {
            field.Name = "ultimate_rewards";
            field.Type = TType.List;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            {
                // The list header records element type Struct and the current Count, and that many
                // elements follow, which is what Read's count-driven loop expects.
                oprot.WriteListBegin(new TList(TType.Struct, Ultimate_rewards.Count));
                foreach (MsgReward _iter40 in Ultimate_rewards)
                {
                    _iter40.Write(oprot);
                }
                oprot.WriteListEnd();
            }
            oprot.WriteFieldEnd();
        }
        // Value-typed fields have no null to test, so only the flag decides; if the flag is false
        // the field is dropped even when the stored value is nonzero.
        if (__isset.expires_in) {
            field.Name = "expires_in";
            field.Type = TType.I32;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Expires_in);
            oprot.WriteFieldEnd();
        }
        if (__isset.cube_remains) {
            field.Name = "cube_remains";
            field.Type = TType.I32;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Cube_remains);
            oprot.WriteFieldEnd();
        }
        if (__isset.is_discount) {
            field.Name = "is_discount";
            field.Type = TType.Bool;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            oprot.WriteBool(Is_discount);
            oprot.WriteFieldEnd();
        }
        if (__isset.usual_cost) {
            field.Name = "usual_cost";
            field.Type = TType.I32;
            field.ID = 6;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Usual_cost);
            oprot.WriteFieldEnd();
        }
        if (__isset.discount_order) {
            field.Name = "discount_order";
            field.Type = TType.I32;
            field.ID = 7;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Discount_order);
            oprot.WriteFieldEnd();
        }
        if (__isset.discount_cost) {
            field.Name = "discount_cost";
            field.Type = TType.I32;
            field.ID = 8;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Discount_cost);
            oprot.WriteFieldEnd();
        }
        if (Ticket != null && __isset.ticket) {
            field.Name = "ticket";
            field.Type = TType.Struct;
            field.ID = 9;
            oprot.WriteFieldBegin(field);
            // Ticket writes its own struct body inside this field's framing.
            Ticket.Write(oprot);
            oprot.WriteFieldEnd();
        }
        if (__isset.vip_count) {
            field.Name = "vip_count";
            field.Type = TType.I32;
            field.ID = 10;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Vip_count);
            oprot.WriteFieldEnd();
        }
        if (__isset.transfer_max) {
            field.Name = "transfer_max";
            field.Type = TType.I32;
            field.ID = 11;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Transfer_max);
            oprot.WriteFieldEnd();
        }
        // Both name lists are encoded the same way; a present but empty list still produces a
        // field with a zero-count List header.
        if (Ultimate_reward_names != null && __isset.ultimate_reward_names) {
            field.Name = "ultimate_reward_names";
            field.Type = TType.List;
            field.ID = 12;
            oprot.WriteFieldBegin(field);
            {
                // Strings follow a List header of element type String, matching the element reads
                // for field 12 in the binary Read.
                oprot.WriteListBegin(new TList(TType.String, Ultimate_reward_names.Count));
                foreach (string _iter41 in Ultimate_reward_names)
                {
                    oprot.WriteString(_iter41);
                }
                oprot.WriteListEnd();
            }
            oprot.WriteFieldEnd();
        }
        if (Normal_reward_names != null && __isset.normal_reward_names) {
            field.Name = "normal_reward_names";
            field.Type = TType.List;
            field.ID = 13;
            oprot.WriteFieldBegin(field);
            {
                oprot.WriteListBegin(new TList(TType.String, Normal_reward_names.Count));
                foreach (string _iter42 in Normal_reward_names)
                {
                    oprot.WriteString(_iter42);
                }
                oprot.WriteListEnd();
            }
            oprot.WriteFieldEnd();
        }
        if (__isset.cube_max) {
            field.Name = "cube_max";
            field.Type = TType.I32;
            field.ID = 14;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Cube_max);
            oprot.WriteFieldEnd();
        }
        // The Stop marker ends the field sequence; Read's loop depends on it to find the end of
        // this struct.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Builds a one-line dump of every field regardless of its __isset flag, so unset fields show
    /// their defaults.
    /// </summary>
    public override string ToString() {
        StringBuilder __sb = new StringBuilder("MsgChaosCube(");
        __sb.Append("Id: ");
        __sb.Append(Id);
        __sb.Append(",Ultimate_rewards: ");
        // Lists are appended through List's own ToString, which gives the type name rather than
        // the elements; only Ticket is checked for null explicitly.
        __sb.Append(Ultimate_rewards);
        __sb.Append(",Expires_in: ");
        __sb.Append(Expires_in);
        __sb.Append(",Cube_remains: ");
        __sb.Append(Cube_remains);
        __sb.Append(",Is_discount: ");
        __sb.Append(Is_discount);
        __sb.Append(",Usual_cost: ");
        __sb.Append(Usual_cost);
        __sb.Append(",Discount_order: ");
        __sb.Append(Discount_order);
        __sb.Append(",Discount_cost: ");
        __sb.Append(Discount_cost);
        __sb.Append(",Ticket: ");
        __sb.Append(Ticket== null ? "<null>" : Ticket.ToString());
        __sb.Append(",Vip_count: ");
        __sb.Append(Vip_count);
        __sb.Append(",Transfer_max: ");
        __sb.Append(Transfer_max);
        __sb.Append(",Ultimate_reward_names: ");
        __sb.Append(Ultimate_reward_names);
        __sb.Append(",Normal_reward_names: ");
        __sb.Append(Normal_reward_names);
        __sb.Append(",Cube_max: ");
        __sb.Append(Cube_max);
        __sb.Append(")");
        return __sb.ToString();
    }

    /// <summary>
    /// MemberwiseClone makes a shallow copy: the clone shares the reward list, both name lists and
    /// the Ticket object with the original, so changes made through either are seen by both, while
    /// the scalars and the __isset struct are copied.
    /// </summary>
    public object Clone(){
      return this.MemberwiseClone();
    }

}
