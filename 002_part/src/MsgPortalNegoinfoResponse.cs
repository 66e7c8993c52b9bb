/*
 * Holds one message with an integer amount, an end flag and two lists of nested option and talk
 * records, and moves it in and out of Thrift protocols and LitJson trees. Each property setter
 * marks its slot in the shared __isset record, and Write consults those flags, so only assigned
 * fields reach the output. The JSON reader picks the keys "1" to "4" or the field names depending
 * on use_schema, and passes the same choice down to every nested element. The binary reader walks
 * fields by ID until the stop marker and skips any it does not expect.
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
public class MsgPortalNegoinfoResponse : TBase
{
  /// <summary>
  /// Zero until assigned; Write sends it only once __isset.amount is true, so an explicitly
  /// assigned 0 and an unset value differ in the output.
  /// </summary>
  private int _amount;
  private bool _is_end;
  private List<MsgNegoOption> _options;
  private List<MsgNegoTalk> _talks;

  public MsgPortalNegoinfoResponse() {
  }

  public int Amount
  {
    get
    {
      return _amount;
    }
    set
    {
      __isset.amount = true;
      this._amount = value;
    }
  }

  public bool Is_end
  {
    get
    {
      return _is_end;
    }
    set
    {
      __isset.is_end = true;
      this._is_end = value;
    }
  }

  public List<MsgNegoOption> Options
  {
    get
    {
      return _options;
    }
    set
    {
      __isset.options = true;
      this._options = value;
    }
  }

  public List<MsgNegoTalk> Talks
  {
    get
    {
      return _talks;
    }
    set
    {
      __isset.talks = true;
      this._talks = value;
    }
  }

  /// <summary>
  /// Per-field presence flags held in a struct, so a new instance starts with all four false and a
  /// copied Isset is independent of the original.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool amount;
    public bool is_end;
    public bool options;
    public bool talks;
  }

  /// <summary>
  /// Fills fields from a LitJson tree. With use_schema true the keys are the Thrift field IDs as
  /// strings, otherwise the field names, so Is_end is looked up under "2" or under "is_end". A
  /// field is assigned only when its lookup gives a non-null node, so a value already set on this
  /// object stays as it was when its node is null.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_amount = null;
    if (use_schema) {
      key_amount = "1";
    }else {
      key_amount = "amount";
    }
    if (_value[key_amount] != null) {
      this.__isset.amount = true;
      // The explicit LitJson conversion expects an integer node; a node of another JSON type makes
      // the cast fail instead of being skipped.
      Amount = (int)_value[key_amount];
    }
    string key_is_end = null;
    if (use_schema) {
      key_is_end = "2";
    }else {
      key_is_end = "is_end";
    }
    if (_value[key_is_end] != null) {
      this.__isset.is_end = true;
      Is_end = (bool)_value[key_is_end];
    }
    string key_options = null;
    if (use_schema) {
      key_options = "3";
    }else {
      key_options = "options";
    }
    if (_value[key_options] != null) {
      this.__isset.options = true;
      // A fresh list replaces any earlier one, so reading twice does not append, and each element
      // reads itself with the same key mode.
      Options = new List<MsgNegoOption>();
      JsonData _list1 = _value[key_options];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgNegoOption _elem3;
        _elem3 = new MsgNegoOption();
        _elem3.Read(_list1[_i2], use_schema);
        Options.Add(_elem3);
      }
    }
    string key_talks = null;
    if (use_schema) {
      key_talks = "4";
    }else {
      key_talks = "talks";
    }
    if (_value[key_talks] != null) {
      this.__isset.talks = true;
      Talks = new List<MsgNegoTalk>();
      JsonData _list4 = _value[key_talks];
      for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
        MsgNegoTalk _elem6;
        _elem6 = new MsgNegoTalk();
        _elem6.Read(_list4[_i5], use_schema);
        Talks.Add(_elem6);
      }
    }
  }

  /// <summary>
  /// Reads a Thrift struct by looping over field headers until TType.Stop, and takes a field only
  /// when both its ID and its wire type match, so ID 1 must arrive as I32. Anything else is
  /// consumed with Skip, which keeps the reader positioned at the next field header.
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
            Amount = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Bool) {
            Is_end = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.List) {
            {
              Options = new List<MsgNegoOption>();
              // The element type in the list header is not checked; its Count alone decides how
              // many MsgNegoOption structs are read.
              TList _list7 = iprot.ReadListBegin();
              for( int _i8 = 0; _i8 < _list7.Count; ++_i8)
              {
                MsgNegoOption _elem9;
                _elem9 = new MsgNegoOption();
                _elem9.Read(iprot);
                Options.Add(_elem9);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.List) {
            {
              Talks = new List<MsgNegoTalk>();
              TList _list10 = iprot.ReadListBegin();
              for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
              {
                MsgNegoTalk _elem12;
                _elem12 = new MsgNegoTalk();
                _elem12.Read(iprot);
                Talks.Add(_elem12);
              }
              iprot.ReadListEnd();
            }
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
  /// Writes fields in ID order and reuses one TField header for all of them. The list fields also
  /// need a non-null value, so setting Options to null emits no field 3 even though its flag is
  /// true.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgPortalNegoinfoResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (__isset.amount) {
      field.Name = "amount";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Amount);
      oprot.WriteFieldEnd();
    }
    if (__isset.is_end) {
      field.Name = "is_end";
      field.Type = TType.Bool;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_end);
      oprot.WriteFieldEnd();
    }
    if (Options != null && __isset.options) {
      field.Name = "options";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Options.Count));
        foreach (MsgNegoOption _iter13 in Options)
        {
          _iter13.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Talks != null && __isset.talks) {
      field.Name = "talks";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Talks.Count));
        foreach (MsgNegoTalk _iter14 in Talks)
        {
          _iter14.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// StringBuilder.Append on a List prints the list's type name rather than its elements, and a
  /// null list adds nothing.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgPortalNegoinfoResponse(");
    __sb.Append("Amount: ");
    __sb.Append(Amount);
    __sb.Append(",Is_end: ");
    __sb.Append(Is_end);
    __sb.Append(",Options: ");
    __sb.Append(Options);
    __sb.Append(",Talks: ");
    __sb.Append(Talks);
    __sb.Append(")");
    return __sb.ToString();
  }

}
