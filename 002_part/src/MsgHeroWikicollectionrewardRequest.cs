/*
 * Holds one optional string, Collection_id, and converts it between a LitJson tree, a Thrift
 * protocol stream and a debug string. The setter marks __isset.collection_id. Write emits field 1
 * only when that flag is set and the value is non-null, so an unassigned request writes an empty
 * struct.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

[Serializable]
public class MsgHeroWikicollectionrewardRequest : TBase
{
  private string _collection_id;

  public MsgHeroWikicollectionrewardRequest() {
  }

  public string Collection_id
  {
    get
    {
      return _collection_id;
    }
    set
    {
      __isset.collection_id = true;
      this._collection_id = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool collection_id;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_collection_id = null;
    if (use_schema) {
      key_collection_id = "1";
    }else {
      key_collection_id = "collection_id";
    }
    // A null entry leaves Collection_id as it was, so reading into a reused object does not clear
    // an earlier value.
    if (_value[key_collection_id] != null) {
      this.__isset.collection_id = true;
      Collection_id = (string)_value[key_collection_id];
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
      // Fields are matched by numeric ID, not by name. An ID-1 field of any type other than string
      // is skipped rather than failing, and if ID 1 appears twice the later value wins.
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.String) {
            Collection_id = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgHeroWikicollectionrewardRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Collection_id != null && __isset.collection_id) {
      field.Name = "collection_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Collection_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    // Example: Collection_id "abc" gives "MsgHeroWikicollectionrewardRequest(Collection_id: abc)",
    // and a null value leaves nothing after the colon.
    StringBuilder __sb = new StringBuilder("MsgHeroWikicollectionrewardRequest(");
    __sb.Append("Collection_id: ");
    __sb.Append(Collection_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
