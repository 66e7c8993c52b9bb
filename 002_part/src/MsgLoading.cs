/*
 * Carries an optional list of MsgHeroData and converts it between a LitJson tree and a Thrift
 * stream. JSON uses key "1" when use_schema is true and "hero_datas" otherwise; the stream uses
 * field ID 1, typed as a List of Struct. Setting Hero_datas raises __isset.hero_datas, and Write
 * emits the list only when that flag is raised and the list is non-null.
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
public class MsgLoading : TBase
{
  private List<MsgHeroData> _hero_datas;

  public MsgLoading() {
  }

  public List<MsgHeroData> Hero_datas
  {
    get
    {
      return _hero_datas;
    }
    set
    {
      __isset.hero_datas = true;
      this._hero_datas = value;
    }
  }

  /// <summary>
  /// __isset is a public field, so a caller can clear hero_datas to make Write omit the list while
  /// keeping the value.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool hero_datas;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_hero_datas = null;
    if (use_schema) {
      key_hero_datas = "1";
    }else {
      key_hero_datas = "hero_datas";
    }
    if (_value[key_hero_datas] != null) {
      this.__isset.hero_datas = true;
      Hero_datas = new List<MsgHeroData>();
      JsonData _list1 = _value[key_hero_datas];
      // Elements are read in array order and appended, so their order on output matches the JSON
      // input.
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgHeroData _elem3;
        _elem3 = new MsgHeroData();
        _elem3.Read(_list1[_i2], use_schema);
        Hero_datas.Add(_elem3);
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
              Hero_datas = new List<MsgHeroData>();
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgHeroData _elem6;
                _elem6 = new MsgHeroData();
                _elem6.Read(iprot);
                Hero_datas.Add(_elem6);
              }
              iprot.ReadListEnd();
            }
          } else { 
            // Skip consumes the mismatched value, so the next field header is read from the right
            // position.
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
    TStruct struc = new TStruct("MsgLoading");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Hero_datas != null && __isset.hero_datas) {
      field.Name = "hero_datas";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Hero_datas.Count));
        foreach (MsgHeroData _iter7 in Hero_datas)
        {
          _iter7.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLoading(");
    __sb.Append("Hero_datas: ");
    // Since List<T> keeps the default ToString, the output shows a type name in place of the
    // heroes.
    __sb.Append(Hero_datas);
    __sb.Append(")");
    return __sb.ToString();
  }

}
