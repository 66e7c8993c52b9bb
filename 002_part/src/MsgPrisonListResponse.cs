#pragma warning disable 1591

using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;



#if !SILVERLIGHT
[Serializable]
#endif
public class MsgPrisonListResponse : TBase
{
  private List<MsgPrisoner> _prisoners;
  private List<MsgPrisonHistory> _histories;
  private int _prisoner_max;
  private MsgLord _lord_simple;
  private MsgItem _artifact;

  public MsgPrisonListResponse() {
  }

  public List<MsgPrisoner> Prisoners
  {
    get
    {
      return _prisoners;
    }
    set
    {
      __isset.prisoners = true;
      this._prisoners = value;
    }
  }

  public List<MsgPrisonHistory> Histories
  {
    get
    {
      return _histories;
    }
    set
    {
      __isset.histories = true;
      this._histories = value;
    }
  }

  public int Prisoner_max
  {
    get
    {
      return _prisoner_max;
    }
    set
    {
      __isset.prisoner_max = true;
      this._prisoner_max = value;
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

  public MsgItem Artifact
  {
    get
    {
      return _artifact;
    }
    set
    {
      __isset.artifact = true;
      this._artifact = value;
    }
  }


  public Isset __isset;
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public struct Isset {
    public bool prisoners;
    public bool histories;
    public bool prisoner_max;
    public bool lord_simple;
    public bool artifact;
  }


  public void Read (JsonData _value, bool use_schema)
  {
    string key_prisoners = null;
    if (use_schema) {
      key_prisoners = "1";
    }else {
      key_prisoners = "prisoners";
    }
    if (_value[key_prisoners] != null) {
      this.__isset.prisoners = true;
      Prisoners = new List<MsgPrisoner>();
      JsonData __list_value_prisoners_1 = _value[key_prisoners];
      for(int _i_prisoners_1 = 0; _i_prisoners_1 < __list_value_prisoners_1.Count; _i_prisoners_1++) {
        MsgPrisoner _prisoners_item = new MsgPrisoner();
        _prisoners_item.Read(__list_value_prisoners_1[_i_prisoners_1], use_schema);
        Prisoners.Add(_prisoners_item);
      }
    }
    string key_histories = null;
    if (use_schema) {
      key_histories = "2";
    }else {
      key_histories = "histories";
    }
    if (_value[key_histories] != null) {
      this.__isset.histories = true;
      Histories = new List<MsgPrisonHistory>();
      JsonData __list_value_histories_1 = _value[key_histories];
      for(int _i_histories_1 = 0; _i_histories_1 < __list_value_histories_1.Count; _i_histories_1++) {
        MsgPrisonHistory _histories_item = new MsgPrisonHistory();
        _histories_item.Read(__list_value_histories_1[_i_histories_1], use_schema);
        Histories.Add(_histories_item);
      }
    }
    string key_prisoner_max = null;
    if (use_schema) {
      key_prisoner_max = "3";
    }else {
      key_prisoner_max = "prisoner_max";
    }
    if (_value[key_prisoner_max] != null) {
      this.__isset.prisoner_max = true;
      Prisoner_max = (int)_value[key_prisoner_max];
    }
    string key_lord_simple = null;
    if (use_schema) {
      key_lord_simple = "4";
    }else {
      key_lord_simple = "lord_simple";
    }
    if (_value[key_lord_simple] != null) {
      this.__isset.lord_simple = true;
      Lord_simple = new MsgLord();
      Lord_simple.Read( _value[key_lord_simple], use_schema);
    }
    string key_artifact = null;
    if (use_schema) {
      key_artifact = "5";
    }else {
      key_artifact = "artifact";
    }
    if (_value[key_artifact] != null) {
      this.__isset.artifact = true;
      Artifact = new MsgItem();
      Artifact.Read( _value[key_artifact], use_schema);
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
          if (field.Type == TType.List) {
            {
              Prisoners = new List<MsgPrisoner>();
              TList _list15 = iprot.ReadListBegin();
              for( int _i16 = 0; _i16 < _list15.Count; ++_i16)
              {
                MsgPrisoner _elem17 = new MsgPrisoner();
                _elem17 = new MsgPrisoner();
                _elem17.Read(iprot);
                Prisoners.Add(_elem17);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              Histories = new List<MsgPrisonHistory>();
              TList _list18 = iprot.ReadListBegin();
              for( int _i19 = 0; _i19 < _list18.Count; ++_i19)
              {
                MsgPrisonHistory _elem20 = new MsgPrisonHistory();
                _elem20 = new MsgPrisonHistory();
                _elem20.Read(iprot);
                Histories.Add(_elem20);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Prisoner_max = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.Struct) {
            Lord_simple = new MsgLord();
            Lord_simple.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.Struct) {
            Artifact = new MsgItem();
            Artifact.Read(iprot);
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
    TStruct struc = new TStruct("MsgPrisonListResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Prisoners != null && __isset.prisoners) {
      field.Name = "prisoners";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Prisoners.Count));
        foreach (MsgPrisoner _iter21 in Prisoners)
        {
          _iter21.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Histories != null && __isset.histories) {
      field.Name = "histories";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Histories.Count));
        foreach (MsgPrisonHistory _iter22 in Histories)
        {
          _iter22.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (__isset.prisoner_max) {
      field.Name = "prisoner_max";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Prisoner_max);
      oprot.WriteFieldEnd();
    }
    if (Lord_simple != null && __isset.lord_simple) {
      field.Name = "lord_simple";
      field.Type = TType.Struct;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      Lord_simple.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Artifact != null && __isset.artifact) {
      field.Name = "artifact";
      field.Type = TType.Struct;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      Artifact.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgPrisonListResponse(");
    __sb.Append("Prisoners: ");
    __sb.Append(Prisoners);
    __sb.Append(",Histories: ");
    __sb.Append(Histories);
    __sb.Append(",Prisoner_max: ");
    __sb.Append(Prisoner_max);
    __sb.Append(",Lord_simple: ");
    __sb.Append(Lord_simple);
    __sb.Append(",Artifact: ");
    __sb.Append(Artifact== null ? "<null>" : Artifact.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }

}
