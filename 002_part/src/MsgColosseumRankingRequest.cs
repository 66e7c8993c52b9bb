/*
 * Carries two int values, rank and page size, as a request payload that converts between LitJson
 * data and a Thrift protocol stream. The setters mark presence in __isset, both Read paths go
 * through the setters, and Write emits only fields whose flag is set. Ints have no null, so a
 * field explicitly set to 0 is written and a field never set is omitted. A reader sees 0 in both
 * cases but can tell them apart through __isset.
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
public class MsgColosseumRankingRequest : TBase
{
  private int _rank;
  private int _page_size;

  public MsgColosseumRankingRequest() {
  }

  public int Rank
  {
    get
    {
      return _rank;
    }
    set
    {
      __isset.rank = true;
      this._rank = value;
    }
  }

  public int Page_size
  {
    get
    {
      return _page_size;
    }
    set
    {
      __isset.page_size = true;
      this._page_size = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool rank;
    public bool page_size;
  }

  /// <summary>
  /// The keys are "1" and "2" with use_schema, otherwise "rank" and "page_size". A value of 3 under
  /// "rank" becomes Rank 3 and marks it as set. The cast expects the JSON value to be an integer.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_rank = null;
    if (use_schema) {
      key_rank = "1";
    }else {
      key_rank = "rank";
    }
    if (_value[key_rank] != null) {
      this.__isset.rank = true;
      Rank = (int)_value[key_rank];
    }
    string key_page_size = null;
    if (use_schema) {
      key_page_size = "2";
    }else {
      key_page_size = "page_size";
    }
    if (_value[key_page_size] != null) {
      this.__isset.page_size = true;
      Page_size = (int)_value[key_page_size];
    }
  }

  /// <summary>
  /// Reads fields until the Stop field. An I32 with ID 1 or 2 fills Rank or Page_size. Anything
  /// else, including those IDs with another type, is skipped, and the matching flag stays false.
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
          if (field.Type == TType.I32) {
            Rank = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Page_size = iprot.ReadI32();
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
  /// One TField instance is reused for both fields; its name, type and ID are overwritten before
  /// each WriteFieldBegin.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgColosseumRankingRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (__isset.rank) {
      field.Name = "rank";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Rank);
      oprot.WriteFieldEnd();
    }
    if (__isset.page_size) {
      field.Name = "page_size";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Page_size);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints both values even when their flags are false, so an unset field shows as 0.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgColosseumRankingRequest(");
    __sb.Append("Rank: ");
    __sb.Append(Rank);
    __sb.Append(",Page_size: ");
    __sb.Append(Page_size);
    __sb.Append(")");
    return __sb.ToString();
  }

}
