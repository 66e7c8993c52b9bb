/*
 * Carries two optional strings, a main quest id and a quest parameter, and converts them to and
 * from JSON and a Thrift protocol stream. Each property setter raises its __isset flag. Both
 * readers assign through those setters, and Write emits only fields that are flagged and non-null,
 * in id order 1 then 2, followed by a stop marker.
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
public class MsgQuestConductRequest : TBase
{
  private string _main_quest_id;
  private string _quest_param;

  public MsgQuestConductRequest() {
  }

  public string Main_quest_id
  {
    get
    {
      return _main_quest_id;
    }
    set
    {
      __isset.main_quest_id = true;
      this._main_quest_id = value;
    }
  }

  public string Quest_param
  {
    get
    {
      return _quest_param;
    }
    set
    {
      __isset.quest_param = true;
      this._quest_param = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool main_quest_id;
    public bool quest_param;
  }

  /// <summary>
  /// Keys are "1" and "2" when use_schema is true, and "main_quest_id" and "quest_param" otherwise.
  /// A document holding only {"2": "x"} sets Quest_param to "x" and leaves Main_quest_id and its
  /// flag unchanged.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_main_quest_id = null;
    if (use_schema) {
      key_main_quest_id = "1";
    }else {
      key_main_quest_id = "main_quest_id";
    }
    if (_value[key_main_quest_id] != null) {
      this.__isset.main_quest_id = true;
      Main_quest_id = (string)_value[key_main_quest_id];
    }
    string key_quest_param = null;
    if (use_schema) {
      key_quest_param = "2";
    }else {
      key_quest_param = "quest_param";
    }
    if (_value[key_quest_param] != null) {
      this.__isset.quest_param = true;
      Quest_param = (string)_value[key_quest_param];
    }
  }

  /// <summary>
  /// Field ids 1 and 2 are taken only when their type is String. Any other type, and any unknown
  /// id, is skipped so that later fields still decode.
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
            Main_quest_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Quest_param = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgQuestConductRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Main_quest_id != null && __isset.main_quest_id) {
      field.Name = "main_quest_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Main_quest_id);
      oprot.WriteFieldEnd();
    }
    // Assigning null to Quest_param still raises its flag, but this null check keeps the field out
    // of the stream.
    if (Quest_param != null && __isset.quest_param) {
      field.Name = "quest_param";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Quest_param);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints both values whether or not they are set; a null value shows as nothing after its label.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgQuestConductRequest(");
    __sb.Append("Main_quest_id: ");
    __sb.Append(Main_quest_id);
    __sb.Append(",Quest_param: ");
    __sb.Append(Quest_param);
    __sb.Append(")");
    return __sb.ToString();
  }

}
