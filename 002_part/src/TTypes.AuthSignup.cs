using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;
#if !SILVERLIGHT
using System.Xml.Serialization;
#endif
namespace TTypes;


[Serializable]
public class MsgAuthRecommendrewardreceiveResponse : TBase
{

  private MsgAlert _alert;

  public MsgAlert Alert {
    get {
      return _alert;
    }
    set {
      __isset.alert = true;
      this._alert = value;
    }
  }

  private int _last_reward;

  public int Last_reward {
    get {
      return _last_reward;
    }
    set {
      __isset.last_reward = true;
      this._last_reward = value;
    }
  }


  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool alert;
    public bool last_reward;
  }

  public MsgAuthRecommendrewardreceiveResponse() {
  }

  // JsonData for spec={alert=MsgAlert(optional), last_reward=Integer(optional)}
  // or
  // JsonData for spec={1=MsgAlert(optional), 2=Integer(optional)}
  // useSchema is true for the second JsonData case (see above)
  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
    string alert_the_key;
    if (use_schema) alert_the_key = "1";
    else alert_the_key = "alert";
    if (_v_a_l_u_e[alert_the_key] != null) {
      __isset.alert = true;
      this.Alert = new MsgAlert();
      Alert.Read (_v_a_l_u_e[alert_the_key], use_schema);
    }
    string last_reward_the_key;
    if (use_schema) last_reward_the_key = "2";
    else last_reward_the_key = "last_reward";
    if (_v_a_l_u_e[last_reward_the_key] != null) {
      __isset.last_reward = true;
      this.Last_reward = (int)_v_a_l_u_e[last_reward_the_key];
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
            Alert = new MsgAlert();
            Alert.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Last_reward = iprot.ReadI32();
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
    TStruct struc = new TStruct("MsgAuthRecommendrewardreceiveResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Alert != null && __isset.alert) {
      field.Name = "alert";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Alert.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (__isset.last_reward) {
      field.Name = "last_reward";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Last_reward);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgAuthRecommendrewardreceiveResponse(");
    __sb.Append("Alert: ");
    __sb.Append(Alert== null ? "<null>" : Alert.ToString());
    __sb.Append(",Last_reward: ");
    __sb.Append(Last_reward);
    __sb.Append(")");
    return __sb.ToString();
  }

}

[Serializable]
public class MsgAuthReviewRequest : TBase
{

  private string _status_review;

  public string Status_review {
    get {
      return _status_review;
    }
    set {
      __isset.status_review = true;
      this._status_review = value;
    }
  }


  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool status_review;
  }

  public MsgAuthReviewRequest() {
  }

  // JsonData for spec={status_review=String(optional)}
  // or
  // JsonData for spec={1=String(optional)}
  // useSchema is true for the second JsonData case (see above)
  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
    string status_review_the_key;
    if (use_schema) status_review_the_key = "1";
    else status_review_the_key = "status_review";
    if (_v_a_l_u_e[status_review_the_key] != null) {
      __isset.status_review = true;
      this.Status_review = (string)_v_a_l_u_e[status_review_the_key];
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
          if (field.Type == TType.String) {
            Status_review = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgAuthReviewRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Status_review != null && __isset.status_review) {
      field.Name = "status_review";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Status_review);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgAuthReviewRequest(");
    __sb.Append("Status_review: ");
    __sb.Append(Status_review);
    __sb.Append(")");
    return __sb.ToString();
  }

}

[Serializable]
public class MsgAuthSetuseridRequest : TBase
{

  private string _user_id;

  public string User_id {
    get {
      return _user_id;
    }
    set {
      __isset.user_id = true;
      this._user_id = value;
    }
  }


  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool user_id;
  }

  public MsgAuthSetuseridRequest() {
  }

  // JsonData for spec={user_id=String(optional)}
  // or
  // JsonData for spec={1=String(optional)}
  // useSchema is true for the second JsonData case (see above)
  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
    string user_id_the_key;
    if (use_schema) user_id_the_key = "1";
    else user_id_the_key = "user_id";
    if (_v_a_l_u_e[user_id_the_key] != null) {
      __isset.user_id = true;
      this.User_id = (string)_v_a_l_u_e[user_id_the_key];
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
          if (field.Type == TType.String) {
            User_id = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgAuthSetuseridRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (User_id != null && __isset.user_id) {
      field.Name = "user_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(User_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgAuthSetuseridRequest(");
    __sb.Append("User_id: ");
    __sb.Append(User_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}

[Serializable]
public class MsgAuthSignoutinfoResponse : TBase
{

  private bool _is_completed;

  public bool Is_completed {
    get {
      return _is_completed;
    }
    set {
      __isset.is_completed = true;
      this._is_completed = value;
    }
  }

  private int _complete_suspend_time;

  public int Complete_suspend_time {
    get {
      return _complete_suspend_time;
    }
    set {
      __isset.complete_suspend_time = true;
      this._complete_suspend_time = value;
    }
  }

  private int _complete_available_in;

  public int Complete_available_in {
    get {
      return _complete_available_in;
    }
    set {
      __isset.complete_available_in = true;
      this._complete_available_in = value;
    }
  }


  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool is_completed;
    public bool complete_suspend_time;
    public bool complete_available_in;
  }

  public MsgAuthSignoutinfoResponse() {
  }

  // JsonData for spec={is_completed=Boolean(optional), complete_suspend_time=Integer(optional), complete_available_in=Integer(optional)}
  // or
  // JsonData for spec={1=Boolean(optional), 2=Integer(optional), 3=Integer(optional)}
  // useSchema is true for the second JsonData case (see above)
  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
    string is_completed_the_key;
    if (use_schema) is_completed_the_key = "1";
    else is_completed_the_key = "is_completed";
    if (_v_a_l_u_e[is_completed_the_key] != null) {
      __isset.is_completed = true;
      this.Is_completed = (bool)_v_a_l_u_e[is_completed_the_key];
    }
    string complete_suspend_time_the_key;
    if (use_schema) complete_suspend_time_the_key = "2";
    else complete_suspend_time_the_key = "complete_suspend_time";
    if (_v_a_l_u_e[complete_suspend_time_the_key] != null) {
      __isset.complete_suspend_time = true;
      this.Complete_suspend_time = (int)_v_a_l_u_e[complete_suspend_time_the_key];
    }
    string complete_available_in_the_key;
    if (use_schema) complete_available_in_the_key = "3";
    else complete_available_in_the_key = "complete_available_in";
    if (_v_a_l_u_e[complete_available_in_the_key] != null) {
      __isset.complete_available_in = true;
      this.Complete_available_in = (int)_v_a_l_u_e[complete_available_in_the_key];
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
          if (field.Type == TType.Bool) {
            Is_completed = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Complete_suspend_time = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Complete_available_in = iprot.ReadI32();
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
    TStruct struc = new TStruct("MsgAuthSignoutinfoResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (__isset.is_completed) {
      field.Name = "is_completed";
      field.Type = TType.Bool;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_completed);
      oprot.WriteFieldEnd();
    }
    if (__isset.complete_suspend_time) {
      field.Name = "complete_suspend_time";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Complete_suspend_time);
      oprot.WriteFieldEnd();
    }
    if (__isset.complete_available_in) {
      field.Name = "complete_available_in";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Complete_available_in);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgAuthSignoutinfoResponse(");
    __sb.Append("Is_completed: ");
    __sb.Append(Is_completed);
    __sb.Append(",Complete_suspend_time: ");
    __sb.Append(Complete_suspend_time);
    __sb.Append(",Complete_available_in: ");
    __sb.Append(Complete_available_in);
    __sb.Append(")");
    return __sb.ToString();
  }

}

[Serializable]
public class MsgAuthSignoutrequestResponse : TBase
{

  private int _complete_available_in;

  public int Complete_available_in {
    get {
      return _complete_available_in;
    }
    set {
      __isset.complete_available_in = true;
      this._complete_available_in = value;
    }
  }


  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool complete_available_in;
  }

  public MsgAuthSignoutrequestResponse() {
  }

  // JsonData for spec={complete_available_in=Integer(optional)}
  // or
  // JsonData for spec={1=Integer(optional)}
  // useSchema is true for the second JsonData case (see above)
  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
    string complete_available_in_the_key;
    if (use_schema) complete_available_in_the_key = "1";
    else complete_available_in_the_key = "complete_available_in";
    if (_v_a_l_u_e[complete_available_in_the_key] != null) {
      __isset.complete_available_in = true;
      this.Complete_available_in = (int)_v_a_l_u_e[complete_available_in_the_key];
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
            Complete_available_in = iprot.ReadI32();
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
    TStruct struc = new TStruct("MsgAuthSignoutrequestResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (__isset.complete_available_in) {
      field.Name = "complete_available_in";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Complete_available_in);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgAuthSignoutrequestResponse(");
    __sb.Append("Complete_available_in: ");
    __sb.Append(Complete_available_in);
    __sb.Append(")");
    return __sb.ToString();
  }

}

[Serializable]
public class MsgAuthSignupRequest : TBase
{

  private string _user_id;

  public string User_id {
    get {
      return _user_id;
    }
    set {
      __isset.user_id = true;
      this._user_id = value;
    }
  }

  private int _planet_id;

  public int Planet_id {
    get {
      return _planet_id;
    }
    set {
      __isset.planet_id = true;
      this._planet_id = value;
    }
  }


  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool user_id;
    public bool planet_id;
  }

  public MsgAuthSignupRequest() {
  }

  // JsonData for spec={user_id=String(optional), planet_id=Integer(optional)}
  // or
  // JsonData for spec={1=String(optional), 2=Integer(optional)}
  // useSchema is true for the second JsonData case (see above)
  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
    string user_id_the_key;
    if (use_schema) user_id_the_key = "1";
    else user_id_the_key = "user_id";
    if (_v_a_l_u_e[user_id_the_key] != null) {
      __isset.user_id = true;
      this.User_id = (string)_v_a_l_u_e[user_id_the_key];
    }
    string planet_id_the_key;
    if (use_schema) planet_id_the_key = "2";
    else planet_id_the_key = "planet_id";
    if (_v_a_l_u_e[planet_id_the_key] != null) {
      __isset.planet_id = true;
      this.Planet_id = (int)_v_a_l_u_e[planet_id_the_key];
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
          if (field.Type == TType.String) {
            User_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Planet_id = iprot.ReadI32();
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
    TStruct struc = new TStruct("MsgAuthSignupRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (User_id != null && __isset.user_id) {
      field.Name = "user_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(User_id);
      oprot.WriteFieldEnd();
    }
    if (__isset.planet_id) {
      field.Name = "planet_id";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Planet_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgAuthSignupRequest(");
    __sb.Append("User_id: ");
    __sb.Append(User_id);
    __sb.Append(",Planet_id: ");
    __sb.Append(Planet_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}

[Serializable]
public class MsgAuthSignupResponse : TBase
{

  private string _access_key;

  public string Access_key {
    get {
      return _access_key;
    }
    set {
      __isset.access_key = true;
      this._access_key = value;
    }
  }

  private string _secret_key;

  public string Secret_key {
    get {
      return _secret_key;
    }
    set {
      __isset.secret_key = true;
      this._secret_key = value;
    }
  }

  private bool _is_new;

  public bool Is_new {
    get {
      return _is_new;
    }
    set {
      __isset.is_new = true;
      this._is_new = value;
    }
  }


  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool access_key;
    public bool secret_key;
    public bool is_new;
  }

  public MsgAuthSignupResponse() {
  }

  // JsonData for spec={access_key=String(optional), secret_key=String(optional), is_new=Boolean(optional)}
  // or
  // JsonData for spec={1=String(optional), 2=String(optional), 3=Boolean(optional)}
  // useSchema is true for the second JsonData case (see above)
  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
    string access_key_the_key;
    if (use_schema) access_key_the_key = "1";
    else access_key_the_key = "access_key";
    if (_v_a_l_u_e[access_key_the_key] != null) {
      __isset.access_key = true;
      this.Access_key = (string)_v_a_l_u_e[access_key_the_key];
    }
    string secret_key_the_key;
    if (use_schema) secret_key_the_key = "2";
    else secret_key_the_key = "secret_key";
    if (_v_a_l_u_e[secret_key_the_key] != null) {
      __isset.secret_key = true;
      this.Secret_key = (string)_v_a_l_u_e[secret_key_the_key];
    }
    string is_new_the_key;
    if (use_schema) is_new_the_key = "3";
    else is_new_the_key = "is_new";
    if (_v_a_l_u_e[is_new_the_key] != null) {
      __isset.is_new = true;
      this.Is_new = (bool)_v_a_l_u_e[is_new_the_key];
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
          if (field.Type == TType.String) {
            Access_key = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Secret_key = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Bool) {
            Is_new = iprot.ReadBool();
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
    TStruct struc = new TStruct("MsgAuthSignupResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Access_key != null && __isset.access_key) {
      field.Name = "access_key";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Access_key);
      oprot.WriteFieldEnd();
    }
    if (Secret_key != null && __isset.secret_key) {
      field.Name = "secret_key";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Secret_key);
      oprot.WriteFieldEnd();
    }
    if (__isset.is_new) {
      field.Name = "is_new";
      field.Type = TType.Bool;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_new);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgAuthSignupResponse(");
    __sb.Append("Access_key: ");
    __sb.Append(Access_key);
    __sb.Append(",Secret_key: ");
    __sb.Append(Secret_key);
    __sb.Append(",Is_new: ");
    __sb.Append(Is_new);
    __sb.Append(")");
    return __sb.ToString();
  }

}

[Serializable]
public class MsgAuthSignupdpRequest : TBase
{

  private string _access_token;

  public string Access_token {
    get {
      return _access_token;
    }
    set {
      __isset.access_token = true;
      this._access_token = value;
    }
  }

  private int _planet_id;

  public int Planet_id {
    get {
      return _planet_id;
    }
    set {
      __isset.planet_id = true;
      this._planet_id = value;
    }
  }


  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool access_token;
    public bool planet_id;
  }

  public MsgAuthSignupdpRequest() {
  }

  // JsonData for spec={access_token=String(optional), planet_id=Integer(optional)}
  // or
  // JsonData for spec={1=String(optional), 2=Integer(optional)}
  // useSchema is true for the second JsonData case (see above)
  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
    string access_token_the_key;
    if (use_schema) access_token_the_key = "1";
    else access_token_the_key = "access_token";
    if (_v_a_l_u_e[access_token_the_key] != null) {
      __isset.access_token = true;
      this.Access_token = (string)_v_a_l_u_e[access_token_the_key];
    }
    string planet_id_the_key;
    if (use_schema) planet_id_the_key = "2";
    else planet_id_the_key = "planet_id";
    if (_v_a_l_u_e[planet_id_the_key] != null) {
      __isset.planet_id = true;
      this.Planet_id = (int)_v_a_l_u_e[planet_id_the_key];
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
          if (field.Type == TType.String) {
            Access_token = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Planet_id = iprot.ReadI32();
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
    TStruct struc = new TStruct("MsgAuthSignupdpRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Access_token != null && __isset.access_token) {
      field.Name = "access_token";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Access_token);
      oprot.WriteFieldEnd();
    }
    if (__isset.planet_id) {
      field.Name = "planet_id";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Planet_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgAuthSignupdpRequest(");
    __sb.Append("Access_token: ");
    __sb.Append(Access_token);
    __sb.Append(",Planet_id: ");
    __sb.Append(Planet_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}

[Serializable]
public class MsgAuthSignupdpResponse : TBase
{

  private string _access_key;

  public string Access_key {
    get {
      return _access_key;
    }
    set {
      __isset.access_key = true;
      this._access_key = value;
    }
  }

  private string _secret_key;

  public string Secret_key {
    get {
      return _secret_key;
    }
    set {
      __isset.secret_key = true;
      this._secret_key = value;
    }
  }

  private bool _is_new;

  public bool Is_new {
    get {
      return _is_new;
    }
    set {
      __isset.is_new = true;
      this._is_new = value;
    }
  }


  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool access_key;
    public bool secret_key;
    public bool is_new;
  }

  public MsgAuthSignupdpResponse() {
  }

  // JsonData for spec={access_key=String(optional), secret_key=String(optional), is_new=Boolean(optional)}
  // or
  // JsonData for spec={1=String(optional), 2=String(optional), 3=Boolean(optional)}
  // useSchema is true for the second JsonData case (see above)
  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
    string access_key_the_key;
    if (use_schema) access_key_the_key = "1";
    else access_key_the_key = "access_key";
    if (_v_a_l_u_e[access_key_the_key] != null) {
      __isset.access_key = true;
      this.Access_key = (string)_v_a_l_u_e[access_key_the_key];
    }
    string secret_key_the_key;
    if (use_schema) secret_key_the_key = "2";
    else secret_key_the_key = "secret_key";
    if (_v_a_l_u_e[secret_key_the_key] != null) {
      __isset.secret_key = true;
      this.Secret_key = (string)_v_a_l_u_e[secret_key_the_key];
    }
    string is_new_the_key;
    if (use_schema) is_new_the_key = "3";
    else is_new_the_key = "is_new";
    if (_v_a_l_u_e[is_new_the_key] != null) {
      __isset.is_new = true;
      this.Is_new = (bool)_v_a_l_u_e[is_new_the_key];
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
          if (field.Type == TType.String) {
            Access_key = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Secret_key = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Bool) {
            Is_new = iprot.ReadBool();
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
    TStruct struc = new TStruct("MsgAuthSignupdpResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Access_key != null && __isset.access_key) {
      field.Name = "access_key";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Access_key);
      oprot.WriteFieldEnd();
    }
    if (Secret_key != null && __isset.secret_key) {
      field.Name = "secret_key";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Secret_key);
      oprot.WriteFieldEnd();
    }
    if (__isset.is_new) {
      field.Name = "is_new";
      field.Type = TType.Bool;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_new);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgAuthSignupdpResponse(");
    __sb.Append("Access_key: ");
    __sb.Append(Access_key);
    __sb.Append(",Secret_key: ");
    __sb.Append(Secret_key);
    __sb.Append(",Is_new: ");
    __sb.Append(Is_new);
    __sb.Append(")");
    return __sb.ToString();
  }

}
