/*
 * Holds one optional nested MsgSearch and converts it to and from LitJson data and a Thrift
 * protocol stream. Assigning Search through its property marks it present in __isset. Write emits
 * field 1 only when that mark is set and the value is non-null, so an instance that was never
 * assigned writes an empty struct.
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
public class MsgBuildingTavernResponse : TBase
{
  private MsgSearch _search;

  public MsgBuildingTavernResponse() {
  }

  public MsgSearch Search
  {
    get
    {
      return _search;
    }
    set
    {
      __isset.search = true;
      this._search = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool search;
  }

  /// <summary>
  /// The key depends on the mode: with use_schema it is the field id "1", otherwise the name
  /// "search". The nested MsgSearch is read in the same mode, so one call uses one key style for
  /// the whole message tree.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_search = null;
    if (use_schema) {
      key_search = "1";
    }else {
      key_search = "search";
    }
    if (_value[key_search] != null) {
      this.__isset.search = true;
      Search = new MsgSearch();
      Search.Read(_value[key_search], use_schema);
    }
  }

  /// <summary>
  /// Reads fields until the Stop marker. Field 1 is accepted only when its wire type is Struct, and
  /// every other field is skipped, so unknown or mistyped fields do not desynchronise the stream.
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
          if (field.Type == TType.Struct) {
            Search = new MsgSearch();
            Search.Read(iprot);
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
    TStruct struc = new TStruct("MsgBuildingTavernResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Search != null && __isset.search) {
      field.Name = "search";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Search.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgBuildingTavernResponse(");
    __sb.Append("Search: ");
    __sb.Append(Search);
    __sb.Append(")");
    return __sb.ToString();
  }

}
