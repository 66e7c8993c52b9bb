#if UNITY_CLIENT || UNITY_IOS || UNITY_ANDROID || UNITY_WEBGL || UNITY_BB10 || UNITY_TIZEN || UNITY_WP8
#define __UNITY_COMPONENT__
#endif

using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using LitJson;


[Serializable]
public class MsgPackageIndex2Request : TBase
{
  private int _client_version;
  private int _resource_version;
  private string _type_resource;

  public int Client_version
  {
    get
    {
      return _client_version;
    }
    set
    {
      __isset.client_version = true;
      this._client_version = value;
    }
  }

  public int Resource_version
  {
    get
    {
      return _resource_version;
    }
    set
    {
      __isset.resource_version = true;
      this._resource_version = value;
    }
  }

  public string Type_resource
  {
    get
    {
      return _type_resource;
    }
    set
    {
      __isset.type_resource = true;
      this._type_resource = value;
    }
  }


  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool client_version;
    public bool resource_version;
    public bool type_resource;
  }

  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
    string _client_version_key = null;
    if (use_schema)
    {
      _client_version_key = "1";
    }
    else
    {
      _client_version_key = "client_version";
    }
    if (_v_a_l_u_e[_client_version_key] != null)
    {
      __isset.client_version = true;
      Client_version = (int)_v_a_l_u_e[_client_version_key];
    }
    string _resource_version_key = null;
    if (use_schema)
    {
      _resource_version_key = "2";
    }
    else
    {
      _resource_version_key = "resource_version";
    }
    if (_v_a_l_u_e[_resource_version_key] != null)
    {
      __isset.resource_version = true;
      Resource_version = (int)_v_a_l_u_e[_resource_version_key];
    }
    string _type_resource_key = null;
    if (use_schema)
    {
      _type_resource_key = "3";
    }
    else
    {
      _type_resource_key = "type_resource";
    }
    if (_v_a_l_u_e[_type_resource_key] != null)
    {
      __isset.type_resource = true;
      Type_resource = (string)_v_a_l_u_e[_type_resource_key];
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
          if (field.Type == TType.I32) {
            Client_version = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Resource_version = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Type_resource = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgPackageIndex2Request");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (__isset.client_version) {
      field.Name = "client_version";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Client_version);
      oprot.WriteFieldEnd();
    }
    if (__isset.resource_version) {
      field.Name = "resource_version";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Resource_version);
      oprot.WriteFieldEnd();
    }
    if (Type_resource != null && __isset.type_resource) {
      field.Name = "type_resource";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_resource);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgPackageIndex2Request(");
    __sb.Append("Client_version: ");
    __sb.Append(Client_version);
    __sb.Append(",Resource_version: ");
    __sb.Append(Resource_version);
    __sb.Append(",Type_resource: ");
    __sb.Append(Type_resource);
    __sb.Append(")");
    return __sb.ToString();
  }

}

[Serializable]
public class MsgPackageIndex2Response : TBase
{
  private int _client_version;
  private int _resource_version;
  private string _status_resource;
  private List<string> _resource_urls;

  public int Client_version
  {
    get
    {
      return _client_version;
    }
    set
    {
      __isset.client_version = true;
      this._client_version = value;
    }
  }

  public int Resource_version
  {
    get
    {
      return _resource_version;
    }
    set
    {
      __isset.resource_version = true;
      this._resource_version = value;
    }
  }

  public string Status_resource
  {
    get
    {
      return _status_resource;
    }
    set
    {
      __isset.status_resource = true;
      this._status_resource = value;
    }
  }

  public List<string> Resource_urls
  {
    get
    {
      return _resource_urls;
    }
    set
    {
      __isset.resource_urls = true;
      this._resource_urls = value;
    }
  }


  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool client_version;
    public bool resource_version;
    public bool status_resource;
    public bool resource_urls;
  }

  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
    string _client_version_key = null;
    if (use_schema)
    {
      _client_version_key = "1";
    }
    else
    {
      _client_version_key = "client_version";
    }
    if (_v_a_l_u_e[_client_version_key] != null)
    {
      __isset.client_version = true;
      Client_version = (int)_v_a_l_u_e[_client_version_key];
    }
    string _resource_version_key = null;
    if (use_schema)
    {
      _resource_version_key = "2";
    }
    else
    {
      _resource_version_key = "resource_version";
    }
    if (_v_a_l_u_e[_resource_version_key] != null)
    {
      __isset.resource_version = true;
      Resource_version = (int)_v_a_l_u_e[_resource_version_key];
    }
    string _status_resource_key = null;
    if (use_schema)
    {
      _status_resource_key = "3";
    }
    else
    {
      _status_resource_key = "status_resource";
    }
    if (_v_a_l_u_e[_status_resource_key] != null)
    {
      __isset.status_resource = true;
      Status_resource = (string)_v_a_l_u_e[_status_resource_key];
    }
    string _resource_urls_key = null;
    if (use_schema)
    {
      _resource_urls_key = "4";
    }
    else
    {
      _resource_urls_key = "resource_urls";
    }
    if (_v_a_l_u_e[_resource_urls_key] != null)
    {
      __isset.resource_urls = true;
      Resource_urls = new List<string>();
      JsonData _resource_urls__list = _v_a_l_u_e[_resource_urls_key];
      for (int _resource_urls__list_ctr = 0; _resource_urls__list_ctr < _resource_urls__list.Count; _resource_urls__list_ctr++)
      {
        Resource_urls.Add((string)_resource_urls__list[_resource_urls__list_ctr]);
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
          if (field.Type == TType.I32) {
            Client_version = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Resource_version = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Status_resource = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.List) {
            Resource_urls = new List<string>();
            TList _list2 = iprot.ReadListBegin();
            for( int _i3 = 0; _i3 < _list2.Count; ++_i3)
            {
              string _elem4;
              _elem4 = iprot.ReadString();
              Resource_urls.Add(_elem4);
            }
            iprot.ReadListEnd();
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
    TStruct struc = new TStruct("MsgPackageIndex2Response");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (__isset.client_version) {
      field.Name = "client_version";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Client_version);
      oprot.WriteFieldEnd();
    }
    if (__isset.resource_version) {
      field.Name = "resource_version";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Resource_version);
      oprot.WriteFieldEnd();
    }
    if (Status_resource != null && __isset.status_resource) {
      field.Name = "status_resource";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Status_resource);
      oprot.WriteFieldEnd();
    }
    if (Resource_urls != null && __isset.resource_urls) {
      field.Name = "resource_urls";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteListBegin(new TList(TType.String, Resource_urls.Count));
      foreach (string _iter5 in Resource_urls)
      {
        oprot.WriteString(_iter5);
      }
      oprot.WriteListEnd();
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgPackageIndex2Response(");
    __sb.Append("Client_version: ");
    __sb.Append(Client_version);
    __sb.Append(",Resource_version: ");
    __sb.Append(Resource_version);
    __sb.Append(",Status_resource: ");
    __sb.Append(Status_resource);
    __sb.Append(",Resource_urls: ");
    __sb.Append(Resource_urls);
    __sb.Append(")");
    return __sb.ToString();
  }

}

[Serializable]
public class MsgPackageIndexRequest : TBase
{
  private int _client_version;
  private int _resource_version;

  public int Client_version
  {
    get
    {
      return _client_version;
    }
    set
    {
      __isset.client_version = true;
      this._client_version = value;
    }
  }

  public int Resource_version
  {
    get
    {
      return _resource_version;
    }
    set
    {
      __isset.resource_version = true;
      this._resource_version = value;
    }
  }


  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool client_version;
    public bool resource_version;
  }

  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
    string _client_version_key = null;
    if (use_schema)
    {
      _client_version_key = "1";
    }
    else
    {
      _client_version_key = "client_version";
    }
    if (_v_a_l_u_e[_client_version_key] != null)
    {
      __isset.client_version = true;
      Client_version = (int)_v_a_l_u_e[_client_version_key];
    }
    string _resource_version_key = null;
    if (use_schema)
    {
      _resource_version_key = "2";
    }
    else
    {
      _resource_version_key = "resource_version";
    }
    if (_v_a_l_u_e[_resource_version_key] != null)
    {
      __isset.resource_version = true;
      Resource_version = (int)_v_a_l_u_e[_resource_version_key];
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
          if (field.Type == TType.I32) {
            Client_version = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Resource_version = iprot.ReadI32();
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
    TStruct struc = new TStruct("MsgPackageIndexRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (__isset.client_version) {
      field.Name = "client_version";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Client_version);
      oprot.WriteFieldEnd();
    }
    if (__isset.resource_version) {
      field.Name = "resource_version";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Resource_version);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgPackageIndexRequest(");
    __sb.Append("Client_version: ");
    __sb.Append(Client_version);
    __sb.Append(",Resource_version: ");
    __sb.Append(Resource_version);
    __sb.Append(")");
    return __sb.ToString();
  }

}

[Serializable]
public class MsgPackageIndexResponse : TBase
{
  private int _client_version;
  private int _resource_version;
  private string _status_resource;
  private List<string> _resource_urls;

  public int Client_version
  {
    get
    {
      return _client_version;
    }
    set
    {
      __isset.client_version = true;
      this._client_version = value;
    }
  }

  public int Resource_version
  {
    get
    {
      return _resource_version;
    }
    set
    {
      __isset.resource_version = true;
      this._resource_version = value;
    }
  }

  public string Status_resource
  {
    get
    {
      return _status_resource;
    }
    set
    {
      __isset.status_resource = true;
      this._status_resource = value;
    }
  }

  public List<string> Resource_urls
  {
    get
    {
      return _resource_urls;
    }
    set
    {
      __isset.resource_urls = true;
      this._resource_urls = value;
    }
  }


  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool client_version;
    public bool resource_version;
    public bool status_resource;
    public bool resource_urls;
  }

  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
    string _client_version_key = null;
    if (use_schema)
    {
      _client_version_key = "1";
    }
    else
    {
      _client_version_key = "client_version";
    }
    if (_v_a_l_u_e[_client_version_key] != null)
    {
      __isset.client_version = true;
      Client_version = (int)_v_a_l_u_e[_client_version_key];
    }
    string _resource_version_key = null;
    if (use_schema)
    {
      _resource_version_key = "2";
    }
    else
    {
      _resource_version_key = "resource_version";
    }
    if (_v_a_l_u_e[_resource_version_key] != null)
    {
      __isset.resource_version = true;
      Resource_version = (int)_v_a_l_u_e[_resource_version_key];
    }
    string _status_resource_key = null;
    if (use_schema)
    {
      _status_resource_key = "3";
    }
    else
    {
      _status_resource_key = "status_resource";
    }
    if (_v_a_l_u_e[_status_resource_key] != null)
    {
      __isset.status_resource = true;
      Status_resource = (string)_v_a_l_u_e[_status_resource_key];
    }
    string _resource_urls_key = null;
    if (use_schema)
    {
      _resource_urls_key = "4";
    }
    else
    {
      _resource_urls_key = "resource_urls";
    }
    if (_v_a_l_u_e[_resource_urls_key] != null)
    {
      __isset.resource_urls = true;
      Resource_urls = new List<string>();
      JsonData _resource_urls__list = _v_a_l_u_e[_resource_urls_key];
      for (int _resource_urls__list_ctr = 0; _resource_urls__list_ctr < _resource_urls__list.Count; _resource_urls__list_ctr++)
      {
        Resource_urls.Add((string)_resource_urls__list[_resource_urls__list_ctr]);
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
          if (field.Type == TType.I32) {
            Client_version = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Resource_version = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Status_resource = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.List) {
            Resource_urls = new List<string>();
            TList _list6 = iprot.ReadListBegin();
            for( int _i7 = 0; _i7 < _list6.Count; ++_i7)
            {
              string _elem8;
              _elem8 = iprot.ReadString();
              Resource_urls.Add(_elem8);
            }
            iprot.ReadListEnd();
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
    TStruct struc = new TStruct("MsgPackageIndexResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (__isset.client_version) {
      field.Name = "client_version";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Client_version);
      oprot.WriteFieldEnd();
    }
    if (__isset.resource_version) {
      field.Name = "resource_version";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Resource_version);
      oprot.WriteFieldEnd();
    }
    if (Status_resource != null && __isset.status_resource) {
      field.Name = "status_resource";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Status_resource);
      oprot.WriteFieldEnd();
    }
    if (Resource_urls != null && __isset.resource_urls) {
      field.Name = "resource_urls";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteListBegin(new TList(TType.String, Resource_urls.Count));
      foreach (string _iter9 in Resource_urls)
      {
        oprot.WriteString(_iter9);
      }
      oprot.WriteListEnd();
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgPackageIndexResponse(");
    __sb.Append("Client_version: ");
    __sb.Append(Client_version);
    __sb.Append(",Resource_version: ");
    __sb.Append(Resource_version);
    __sb.Append(",Status_resource: ");
    __sb.Append(Status_resource);
    __sb.Append(",Resource_urls: ");
    __sb.Append(Resource_urls);
    __sb.Append(")");
    return __sb.ToString();
  }

}
