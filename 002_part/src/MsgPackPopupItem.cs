#if UNITY_CLIENT || UNITY_IOS || UNITY_ANDROID || UNITY_WEBGL || UNITY_BB10 || UNITY_TIZEN || UNITY_WP8
#define __UNITY_COMPONENT__
#endif

using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using LitJson;

[Serializable]
public class MsgPackPopupItem : TBase, ICloneable
{
  private MsgPackItem _pack_item;
  private MsgCashItem _cash_item;
  private string _image_background;
  private string _image_left;
  private string _image_right;

  public MsgPackItem Pack_item
  {
    get
    {
      return _pack_item;
    }
    set
    {
      __isset.pack_item = true;
      this._pack_item = value;
    }
  }

  public MsgCashItem Cash_item
  {
    get
    {
      return _cash_item;
    }
    set
    {
      __isset.cash_item = true;
      this._cash_item = value;
    }
  }

  public string Image_background
  {
    get
    {
      return _image_background;
    }
    set
    {
      __isset.image_background = true;
      this._image_background = value;
    }
  }

  public string Image_left
  {
    get
    {
      return _image_left;
    }
    set
    {
      __isset.image_left = true;
      this._image_left = value;
    }
  }

  public string Image_right
  {
    get
    {
      return _image_right;
    }
    set
    {
      __isset.image_right = true;
      this._image_right = value;
    }
  }


  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool pack_item;
    public bool cash_item;
    public bool image_background;
    public bool image_left;
    public bool image_right;
  }

  public MsgPackPopupItem() {
  }

  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
    string _pack_item_key = null;
    if (use_schema)
    {
      _pack_item_key = "1";
    }
    else
    {
      _pack_item_key = "pack_item";
    }
    if (_v_a_l_u_e[_pack_item_key] != null)
    {
      __isset.pack_item = true;
      Pack_item = new MsgPackItem();
      Pack_item.Read (_v_a_l_u_e[_pack_item_key], use_schema);
    }
    string _cash_item_key = null;
    if (use_schema)
    {
      _cash_item_key = "2";
    }
    else
    {
      _cash_item_key = "cash_item";
    }
    if (_v_a_l_u_e[_cash_item_key] != null)
    {
      __isset.cash_item = true;
      Cash_item = new MsgCashItem();
      Cash_item.Read (_v_a_l_u_e[_cash_item_key], use_schema);
    }
    string _image_background_key = null;
    if (use_schema)
    {
      _image_background_key = "3";
    }
    else
    {
      _image_background_key = "image_background";
    }
    if (_v_a_l_u_e[_image_background_key] != null)
    {
      __isset.image_background = true;
      Image_background = (string)_v_a_l_u_e[_image_background_key];
    }
    string _image_left_key = null;
    if (use_schema)
    {
      _image_left_key = "4";
    }
    else
    {
      _image_left_key = "image_left";
    }
    if (_v_a_l_u_e[_image_left_key] != null)
    {
      __isset.image_left = true;
      Image_left = (string)_v_a_l_u_e[_image_left_key];
    }
    string _image_right_key = null;
    if (use_schema)
    {
      _image_right_key = "5";
    }
    else
    {
      _image_right_key = "image_right";
    }
    if (_v_a_l_u_e[_image_right_key] != null)
    {
      __isset.image_right = true;
      Image_right = (string)_v_a_l_u_e[_image_right_key];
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
          if (field.Type == TType.Struct) {
            Pack_item = new MsgPackItem();
            Pack_item.Read (iprot);
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Cash_item = new MsgCashItem();
            Cash_item.Read (iprot);
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Image_background = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.String) {
            Image_left = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.String) {
            Image_right = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip (iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgPackPopupItem");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Pack_item != null && __isset.pack_item) {
      field.Name = "pack_item";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Pack_item.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Cash_item != null && __isset.cash_item) {
      field.Name = "cash_item";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Cash_item.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Image_background != null && __isset.image_background) {
      field.Name = "image_background";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Image_background);
      oprot.WriteFieldEnd();
    }
    if (Image_left != null && __isset.image_left) {
      field.Name = "image_left";
      field.Type = TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Image_left);
      oprot.WriteFieldEnd();
    }
    if (Image_right != null && __isset.image_right) {
      field.Name = "image_right";
      field.Type = TType.String;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Image_right);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgPackPopupItem(");
    __sb.Append("Pack_item: ");
    __sb.Append(Pack_item== null ? "<null>" : Pack_item.ToString());
    __sb.Append(",Cash_item: ");
    __sb.Append(Cash_item== null ? "<null>" : Cash_item.ToString());
    __sb.Append(",Image_background: ");
    __sb.Append(Image_background);
    __sb.Append(",Image_left: ");
    __sb.Append(Image_left);
    __sb.Append(",Image_right: ");
    __sb.Append(Image_right);
    __sb.Append(")");
    return __sb.ToString();
  }

  public object Clone() {
    return this.MemberwiseClone();
  }
}
