/*
 * Holds an inner banner record of three optional strings and a list of link strings, and converts
 * it to and from JSON and a Thrift protocol stream. Setters raise the matching __isset flag, both
 * Read methods assign through those setters, and Write sends only fields whose flag is raised and
 * whose value is non-null. IDs 1 to 4 are shared by the binary format and, when use_schema is
 * true, by the JSON keys.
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
public class MsgShopInnerBanner : TBase
{
  private string _banner_id;
  private string _banner_type;
  private string _img_url;
  private List<string> _link_id;

  public MsgShopInnerBanner() {
  }

  public string Banner_id
  {
    get
    {
      return _banner_id;
    }
    set
    {
      __isset.banner_id = true;
      this._banner_id = value;
    }
  }

  public string Banner_type
  {
    get
    {
      return _banner_type;
    }
    set
    {
      __isset.banner_type = true;
      this._banner_type = value;
    }
  }

  public string Img_url
  {
    get
    {
      return _img_url;
    }
    set
    {
      __isset.img_url = true;
      this._img_url = value;
    }
  }

  public List<string> Link_id
  {
    get
    {
      return _link_id;
    }
    set
    {
      __isset.link_id = true;
      this._link_id = value;
    }
  }

  /// <summary>
  /// Per-field presence flags; nothing here clears them, so a reused instance keeps flags raised by
  /// earlier reads or assignments.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool banner_id;
    public bool banner_type;
    public bool img_url;
    public bool link_id;
  }

  /// <summary>
  /// Fields missing from the JSON keep their current values; with use_schema true the keys are "1"
  /// to "4", otherwise the field names.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_banner_id = null;
    if (use_schema) {
      key_banner_id = "1";
    }else {
      key_banner_id = "banner_id";
    }
    if (_value[key_banner_id] != null) {
      this.__isset.banner_id = true;
      Banner_id = (string)_value[key_banner_id];
    }
    string key_banner_type = null;
    if (use_schema) {
      key_banner_type = "2";
    }else {
      key_banner_type = "banner_type";
    }
    if (_value[key_banner_type] != null) {
      this.__isset.banner_type = true;
      Banner_type = (string)_value[key_banner_type];
    }
    string key_img_url = null;
    if (use_schema) {
      key_img_url = "3";
    }else {
      key_img_url = "img_url";
    }
    if (_value[key_img_url] != null) {
      this.__isset.img_url = true;
      Img_url = (string)_value[key_img_url];
    }
    string key_link_id = null;
    if (use_schema) {
      key_link_id = "4";
    }else {
      key_link_id = "link_id";
    }
    // A present list replaces any earlier Link_id rather than extending it; each element is cast
    // to string, so a JSON array such as ["a","b"] gives a two-item list.
    if (_value[key_link_id] != null) {
      this.__isset.link_id = true;
      Link_id = new List<string>();
      JsonData _list1 = _value[key_link_id];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        string _elem3;
        _elem3 = (string)_list1[_i2];
        Link_id.Add(_elem3);
      }
    }
  }

  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    // Reads fields until the Stop marker; unknown IDs and unexpected wire types go to
    // TProtocolUtil.Skip so the following field header is read from the right position.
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
            Banner_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Banner_type = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Img_url = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.List) {
            {
              // A fresh list is built each time field 4 is read, filled with as many elements as
              // the list header's count, each read as a string.
              Link_id = new List<string>();
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                string _elem6;
                _elem6 = iprot.ReadString();
                Link_id.Add(_elem6);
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

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgShopInnerBanner");
    oprot.WriteStructBegin(struc);
    // One TField instance is reused: each branch overwrites Name, Type and ID before
    // WriteFieldBegin.
    TField field = new TField();
    if (Banner_id != null && __isset.banner_id) {
      field.Name = "banner_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Banner_id);
      oprot.WriteFieldEnd();
    }
    if (Banner_type != null && __isset.banner_type) {
      field.Name = "banner_type";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Banner_type);
      oprot.WriteFieldEnd();
    }
    if (Img_url != null && __isset.img_url) {
      field.Name = "img_url";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Img_url);
      oprot.WriteFieldEnd();
    }
    // An empty Link_id is still written, as a list header with count 0 and no elements; a null one
    // is skipped even if flagged.
    if (Link_id != null && __isset.link_id) {
      field.Name = "link_id";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, Link_id.Count));
        foreach (string _iter7 in Link_id)
        {
          oprot.WriteString(_iter7);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgShopInnerBanner(");
    __sb.Append("Banner_id: ");
    __sb.Append(Banner_id);
    __sb.Append(",Banner_type: ");
    __sb.Append(Banner_type);
    __sb.Append(",Img_url: ");
    __sb.Append(Img_url);
    // Link_id is appended through List's own ToString, which prints the type name rather than the
    // elements; null strings above append nothing.
    __sb.Append(",Link_id: ");
    __sb.Append(Link_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
