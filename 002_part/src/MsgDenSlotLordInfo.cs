/*
 * Holds three optional string fields describing a lord, each paired with a flag in __isset that
 * its setter raises. It is read from JSON under keys "1" to "3" or under the field names,
 * depending on use_schema, or from a Thrift stream by IDs 1 to 3. Write emits only fields that are
 * both flagged and non-null. MsgDenSlotInfo reads and writes it as its field 2 through these
 * methods.
 */
using System;
using System.Text;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

[Serializable]
public class MsgDenSlotLordInfo : TBase, ICloneable {
    private string _lord_id;
    private string _lord_name;
    private string _head_hero_card_id;
    /// <summary>
    /// Flags only ever go from false to true here, so a new instance writes nothing but the field
    /// stop.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
        public bool lord_id;
        public bool lord_name;
        public bool head_hero_card_id;
    }

    public MsgDenSlotLordInfo() {
    }

    public string Lord_id
    {
      get
      {
        return _lord_id;
      }
      set
      {
        __isset.lord_id = true;
        this._lord_id = value;
      }
    }

    public string Lord_name
    {
      get
      {
        return _lord_name;
      }
      set
      {
        __isset.lord_name = true;
        this._lord_name = value;
      }
    }

    public string Head_hero_card_id
    {
      get
      {
        return _head_hero_card_id;
      }
      set
      {
        __isset.head_hero_card_id = true;
        this._head_hero_card_id = value;
      }
    }

    /// <summary>
    /// Keys whose lookup gives null leave the matching field and flag as they were, so values from
    /// an earlier read can survive.
    /// </summary>
    public void Read (JsonData _value_, bool use_schema) {
      String lord_id0 = null;
      if (use_schema) {
        lord_id0 = "1";
      } else {
        lord_id0 = "lord_id";
      }
      if (_value_[lord_id0] != null) {
        __isset.lord_id = true;
        Lord_id = (string)_value_[lord_id0];
      }

      String lord_name1 = null;
      if (use_schema) {
        lord_name1 = "2";
      } else {
        lord_name1 = "lord_name";
      }
      if (_value_[lord_name1] != null) {
        __isset.lord_name = true;
        Lord_name = (string)_value_[lord_name1];
      }

      String head_hero_card_id2 = null;
      if (use_schema) {
        head_hero_card_id2 = "3";
      } else {
        head_hero_card_id2 = "head_hero_card_id";
      }
      if (_value_[head_hero_card_id2] != null) {
        __isset.head_hero_card_id = true;
        Head_hero_card_id = (string)_value_[head_hero_card_id2];
      }

    }

    /// <summary>
    /// Field IDs 1 to 3 with type String are stored. Any other ID or type is skipped, so the reader
    /// lands on the next header.
    /// </summary>
    public void Read (TProtocol iprot) {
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
              Lord_id = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              Lord_name = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              Head_hero_card_id = iprot.ReadString();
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
    /// Setting Lord_name to null raises its flag yet leaves field 2 out, since each field also
    /// needs a non-null value.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("MsgDenSlotLordInfo");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (Lord_id != null && __isset.lord_id) {
        field.Name = "lord_id";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Lord_id);
        oprot.WriteFieldEnd();
      }
      if (Lord_name != null && __isset.lord_name) {
        field.Name = "lord_name";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Lord_name);
        oprot.WriteFieldEnd();
      }
      if (Head_hero_card_id != null && __isset.head_hero_card_id) {
        field.Name = "head_hero_card_id";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Head_hero_card_id);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("MsgDenSlotLordInfo(");
      __sb.Append("Lord_id: ");
      __sb.Append(Lord_id);
      __sb.Append(",Lord_name: ");
      __sb.Append(Lord_name);
      __sb.Append(",Head_hero_card_id: ");
      __sb.Append(Head_hero_card_id);
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// All three fields are immutable strings, so this shallow copy acts like a full one apart from
    /// sharing string instances and copying the flags.
    /// </summary>
    public object Clone()
    {
        return this.MemberwiseClone();
    }
}
