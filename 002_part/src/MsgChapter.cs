/*
 * Holds a string id and three boolean states (opened, completed, closed), each optional, and moves
 * them between LitJson objects and Thrift protocol streams. Setters flag presence in __isset, the
 * Read methods assign through the setters, and Write emits only flagged fields, skipping a null
 * id. Field IDs 1 to 4 identify the fields in both the binary form and the schema-keyed JSON form.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

[Serializable]
public class MsgChapter : TBase, ICloneable
{
    private string _id;
    private bool _is_opened;
    private bool _is_completed;
    private bool _is_closed;

    /// <summary>
    /// The booleans are value types, so their flags are the only way to tell an explicit false from
    /// a field that never arrived.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
        public bool id;
        public bool is_opened;
        public bool is_completed;
        public bool is_closed;
    }
    public string Id {
        get {
            return _id;
        }
        set {
            __isset.id = true;
            this._id = value;
        }
    }

    public bool Is_opened {
        get {
            return _is_opened;
        }
        set {
            __isset.is_opened = true;
            this._is_opened = value;
        }
    }

    public bool Is_completed {
        get {
            return _is_completed;
        }
        set {
            __isset.is_completed = true;
            this._is_completed = value;
        }
    }

    public bool Is_closed {
        get {
            return _is_closed;
        }
        set {
            __isset.is_closed = true;
            this._is_closed = value;
        }
    }

    /// <summary>
    /// Reads keys "1" to "4" when use_schema is true, and "id", "is_opened", "is_completed" and
    /// "is_closed" otherwise; a key with a null value leaves that field and its flag as they were.
    /// Example: {"2": true} with use_schema sets only Is_opened and its flag.
    /// </summary>
    public void Read (JsonData _value, bool use_schema)
    {
        string K0 = null;
        if(use_schema){
          K0 = "1";
        } else {
          K0 = "id";
        }
        if(_value[K0] != null){
          __isset.id = true;
          Id = (string)_value[K0];
        }
        string K1 = null;
        if(use_schema){
          K1 = "2";
        } else {
          K1 = "is_opened";
        }
        if(_value[K1] != null){
          __isset.is_opened = true;
          Is_opened = (bool)_value[K1];
        }
        string K2 = null;
        if(use_schema){
          K2 = "3";
        } else {
          K2 = "is_completed";
        }
        if(_value[K2] != null){
          __isset.is_completed = true;
          Is_completed = (bool)_value[K2];
        }
        string K3 = null;
        if(use_schema){
          K3 = "4";
        } else {
          K3 = "is_closed";
        }
        if(_value[K3] != null){
          __isset.is_closed = true;
          Is_closed = (bool)_value[K3];
        }
    }

    /// <summary>
    /// The id is accepted only with wire type String and each boolean only with type Bool; other
    /// types and unknown IDs are skipped so parsing continues with the next field.
    /// </summary>
    public void Read (TProtocol iprot)
    {
        TField field;
        iprot.ReadStructBegin();
        while (true)
        {
            field = iprot.ReadFieldBegin();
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
                    if (field.Type == TType.Bool) {
                        Is_opened = iprot.ReadBool();
                    } else { 
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 3:
                    if (field.Type == TType.Bool) {
                        Is_completed = iprot.ReadBool();
                    } else { 
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 4:
                    if (field.Type == TType.Bool) {
                        Is_closed = iprot.ReadBool();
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

    /// <summary>
    /// Writes the four fields in ID order, each only when flagged (the id also only when non-null),
    /// and ends with a Stop field. A flagged false is still written, so readers see it as present.
    /// </summary>
    public void Write(TProtocol oprot) {
        TStruct struc = new TStruct("MsgChapter");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (Id != null && __isset.id) {
            field.Name = "id";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Id);
            oprot.WriteFieldEnd();
        }
        if (__isset.is_opened) {
            field.Name = "is_opened";
            field.Type = TType.Bool;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteBool(Is_opened);
            oprot.WriteFieldEnd();
        }
        if (__isset.is_completed) {
            field.Name = "is_completed";
            field.Type = TType.Bool;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteBool(Is_completed);
            oprot.WriteFieldEnd();
        }
        if (__isset.is_closed) {
            field.Name = "is_closed";
            field.Type = TType.Bool;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteBool(Is_closed);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all four values whatever their flags, so unset booleans appear as False.
    /// </summary>
    public override string ToString() {
        StringBuilder __sb = new StringBuilder("MsgChapter(");
        __sb.Append("Id: ");
        __sb.Append(Id);
        __sb.Append(",Is_opened: ");
        __sb.Append(Is_opened);
        __sb.Append(",Is_completed: ");
        __sb.Append(Is_completed);
        __sb.Append(",Is_closed: ");
        __sb.Append(Is_closed);
        __sb.Append(")");
        return __sb.ToString();
    }

    /// <summary>
    /// MemberwiseClone copies the three booleans and the __isset struct by value; the id string
    /// reference is shared, and strings are immutable.
    /// </summary>
    public object Clone(){
      return this.MemberwiseClone();
    }

}
