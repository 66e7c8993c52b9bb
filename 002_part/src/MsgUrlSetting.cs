/*
 * Defines a serializable settings record of three optional URL strings and a list of
 * MsgNoticeBanner entries. It can be read from LitJson or Thrift, written to Thrift, and printed.
 * Setters raise __isset flags, and Write emits only flagged, non-null fields. The banner list is
 * handled by delegating to MsgNoticeBanner's own Read and Write for each element, so this record
 * nests that struct both in JSON and on the wire.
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
public class MsgUrlSetting : TBase
{
  private string _cafe_url;
  private string _kr_cafe_url;
  /// <summary>
  /// Holds the list reference as given. The setter does not copy the list, so later changes through
  /// that reference show up in the next Write.
  /// </summary>
  private List<MsgNoticeBanner> _notice_banners;
  private string _facebook_url;

  public MsgUrlSetting() {
  }

  public string Cafe_url
  {
    get
    {
      return _cafe_url;
    }
    set
    {
      __isset.cafe_url = true;
      this._cafe_url = value;
    }
  }

  public string Kr_cafe_url
  {
    get
    {
      return _kr_cafe_url;
    }
    set
    {
      __isset.kr_cafe_url = true;
      this._kr_cafe_url = value;
    }
  }

  public List<MsgNoticeBanner> Notice_banners
  {
    get
    {
      return _notice_banners;
    }
    set
    {
      __isset.notice_banners = true;
      this._notice_banners = value;
    }
  }

  public string Facebook_url
  {
    get
    {
      return _facebook_url;
    }
    set
    {
      __isset.facebook_url = true;
      this._facebook_url = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool cafe_url;
    public bool kr_cafe_url;
    public bool notice_banners;
    public bool facebook_url;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_cafe_url = null;
    if (use_schema) {
      key_cafe_url = "1";
    }else {
      key_cafe_url = "cafe_url";
    }
    if (_value[key_cafe_url] != null) {
      this.__isset.cafe_url = true;
      Cafe_url = (string)_value[key_cafe_url];
    }
    string key_kr_cafe_url = null;
    if (use_schema) {
      key_kr_cafe_url = "2";
    }else {
      key_kr_cafe_url = "kr_cafe_url";
    }
    if (_value[key_kr_cafe_url] != null) {
      this.__isset.kr_cafe_url = true;
      Kr_cafe_url = (string)_value[key_kr_cafe_url];
    }
    string key_notice_banners = null;
    if (use_schema) {
      key_notice_banners = "3";
    }else {
      key_notice_banners = "notice_banners";
    }
    // A present key always produces a fresh list, and an empty JSON array yields an empty list
    // with the flag raised.
    if (_value[key_notice_banners] != null) {
      this.__isset.notice_banners = true;
      // The list replaces any earlier one, so elements are never merged with a previous read.
      Notice_banners = new List<MsgNoticeBanner>();
      JsonData _list1 = _value[key_notice_banners];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgNoticeBanner _elem3;
        _elem3 = new MsgNoticeBanner();
        // Each element is read with the same use_schema mode as the parent, so the nested banner
        // keys must follow the same convention.
        _elem3.Read(_list1[_i2], use_schema);
        Notice_banners.Add(_elem3);
      }
    }
    string key_facebook_url = null;
    if (use_schema) {
      key_facebook_url = "4";
    }else {
      key_facebook_url = "facebook_url";
    }
    if (_value[key_facebook_url] != null) {
      this.__isset.facebook_url = true;
      Facebook_url = (string)_value[key_facebook_url];
    }
  }

  /// <summary>
  /// Reads fields until the Stop marker and skips unknown IDs or fields whose wire type does not
  /// match.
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
          if (field.Type == TType.String) {
            Cafe_url = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Kr_cafe_url = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          // Field 3 must arrive as a List. Any other type is skipped whole, and the previous
          // banner list stays.
          if (field.Type == TType.List) {
            {
              Notice_banners = new List<MsgNoticeBanner>();
              TList _list4 = iprot.ReadListBegin();
              // The count in the list header decides how many banner structs are read.
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgNoticeBanner _elem6;
                _elem6 = new MsgNoticeBanner();
                // Each element reads its own complete struct, including that struct's Stop marker,
                // before the loop moves on.
                _elem6.Read(iprot);
                Notice_banners.Add(_elem6);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.String) {
            Facebook_url = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgUrlSetting");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Cafe_url != null && __isset.cafe_url) {
      field.Name = "cafe_url";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Cafe_url);
      oprot.WriteFieldEnd();
    }
    if (Kr_cafe_url != null && __isset.kr_cafe_url) {
      field.Name = "kr_cafe_url";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Kr_cafe_url);
      oprot.WriteFieldEnd();
    }
    // A null list is not written even when its flag is raised. An empty list is written as a
    // zero-length list.
    if (Notice_banners != null && __isset.notice_banners) {
      field.Name = "notice_banners";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        // The header declares Struct elements and the current Count, for example TList(Struct, 2)
        // followed by two banner structs.
        oprot.WriteListBegin(new TList(TType.Struct, Notice_banners.Count));
        foreach (MsgNoticeBanner _iter7 in Notice_banners)
        {
          // Every element must be non-null, because Write is called on each one.
          _iter7.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Facebook_url != null && __isset.facebook_url) {
      field.Name = "facebook_url";
      field.Type = TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Facebook_url);
      oprot.WriteFieldEnd();
    }
    // The Stop marker lets Read end its field loop.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgUrlSetting(");
    __sb.Append("Cafe_url: ");
    __sb.Append(Cafe_url);
    __sb.Append(",Kr_cafe_url: ");
    __sb.Append(Kr_cafe_url);
    __sb.Append(",Notice_banners: ");
    // Appending a List prints its type name rather than its elements.
    __sb.Append(Notice_banners);
    __sb.Append(",Facebook_url: ");
    __sb.Append(Facebook_url);
    __sb.Append(")");
    return __sb.ToString();
  }

}
