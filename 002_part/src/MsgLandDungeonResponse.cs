using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

#if !SILVERLIGHT
[Serializable]
#endif
public class MsgLandDungeonResponse : TBase
{
  private List<MsgDungeon> _dungeons;

  public List<MsgDungeon> Dungeons
  {
    get
    {
      return _dungeons;
    }
    set
    {
      __isset.dungeons = true;
      this._dungeons = value;
    }
  }


  public Isset __isset;
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public struct Isset {
    public bool dungeons;
  }

  public MsgLandDungeonResponse() {
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string fieldName = null;
    if (use_schema)
    {
      fieldName = "1";
    }
    else
    {
      fieldName = "dungeons";
    }
    if (_value[fieldName] != null)
    {
      __isset.dungeons = true;
      this.Dungeons = new List<MsgDungeon>();
      JsonData _list_value_29 = _value[fieldName];
      for (int _i_30 = 0; _i_30 < _list_value_29.Count; ++_i_30)
      {
        MsgDungeon _list_item_29 = new MsgDungeon();
        _list_item_29.Read(_list_value_29[_i_30], use_schema);
        this.Dungeons.Add(_list_item_29);
      }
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
              Dungeons = new List<MsgDungeon>();
              TList _list35 = iprot.ReadListBegin();
              for( int _i36 = 0; _i36 < _list35.Count; ++_i36)
              {
                MsgDungeon _elem37 = new MsgDungeon();
                _elem37 = new MsgDungeon();
                _elem37.Read(iprot);
                Dungeons.Add(_elem37);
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

  public void Write (TProtocol oprot) {
    TStruct struc = new TStruct("MsgLandDungeonResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Dungeons != null && __isset.dungeons) {
      field.Name = "dungeons";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Dungeons.Count));
        foreach (MsgDungeon _iter38 in Dungeons)
        {
          _iter38.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLandDungeonResponse(");
    __sb.Append("Dungeons: ");
    __sb.Append(Dungeons);
    __sb.Append(")");
    return __sb.ToString();
  }

}
