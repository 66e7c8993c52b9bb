/*
 * Carries an optional MsgAlert plus three optional lists of string ids, and converts them between
 * objects, LitJson trees and Thrift streams. Setters flag each field in __isset, and the two Read
 * overloads assign through them. Write sends a field only when it is flagged and non-null. The
 * three id lists use the same names and ids 2 to 4 as in MsgHeroMasterlistResponse, while id 1
 * holds the alert here instead of beads. Ids must stay in step across the schema keys, read cases
 * and written headers of this class.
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
public class MsgHeroMasterrewardResponse : TBase
{
  private MsgAlert _alert;
  private List<string> _new_master_ids;
  private List<string> _proceeding_master_ids;
  private List<string> _rewarded_master_ids;

  public MsgHeroMasterrewardResponse() {
  }

  public MsgAlert Alert
  {
    get
    {
      return _alert;
    }
    set
    {
      __isset.alert = true;
      this._alert = value;
    }
  }

  public List<string> New_master_ids
  {
    get
    {
      return _new_master_ids;
    }
    set
    {
      __isset.new_master_ids = true;
      this._new_master_ids = value;
    }
  }

  public List<string> Proceeding_master_ids
  {
    get
    {
      return _proceeding_master_ids;
    }
    set
    {
      __isset.proceeding_master_ids = true;
      this._proceeding_master_ids = value;
    }
  }

  public List<string> Rewarded_master_ids
  {
    get
    {
      return _rewarded_master_ids;
    }
    set
    {
      __isset.rewarded_master_ids = true;
      this._rewarded_master_ids = value;
    }
  }

  /// <summary>
  /// A flag stays set once its setter runs; nothing in this class clears it.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool alert;
    public bool new_master_ids;
    public bool proceeding_master_ids;
    public bool rewarded_master_ids;
  }

  /// <summary>
  /// Fields are read one after another and independently. With use_schema true the keys are "1" to
  /// "4", so {"1": {...}, "4": ["x"]} sets Alert and a one-element Rewarded_master_ids and leaves
  /// the other two lists untouched.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_alert = null;
    if (use_schema) {
      key_alert = "1";
    }else {
      key_alert = "alert";
    }
    if (_value[key_alert] != null) {
      this.__isset.alert = true;
      // A new MsgAlert is built before reading so no earlier alert values survive; use_schema is
      // passed down so its keys follow the same mode.
      Alert = new MsgAlert();
      Alert.Read(_value[key_alert], use_schema);
    }
    string key_new_master_ids = null;
    if (use_schema) {
      key_new_master_ids = "2";
    }else {
      key_new_master_ids = "new_master_ids";
    }
    if (_value[key_new_master_ids] != null) {
      this.__isset.new_master_ids = true;
      New_master_ids = new List<string>();
      JsonData _list1 = _value[key_new_master_ids];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        string _elem3;
        // Array items are cast to string; an empty array gives an empty list that is still flagged
        // and is later written with a count of 0.
        _elem3 = (string)_list1[_i2];
        New_master_ids.Add(_elem3);
      }
    }
    string key_proceeding_master_ids = null;
    if (use_schema) {
      key_proceeding_master_ids = "3";
    }else {
      key_proceeding_master_ids = "proceeding_master_ids";
    }
    if (_value[key_proceeding_master_ids] != null) {
      this.__isset.proceeding_master_ids = true;
      Proceeding_master_ids = new List<string>();
      JsonData _list4 = _value[key_proceeding_master_ids];
      for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
        string _elem6;
        _elem6 = (string)_list4[_i5];
        Proceeding_master_ids.Add(_elem6);
      }
    }
    string key_rewarded_master_ids = null;
    if (use_schema) {
      key_rewarded_master_ids = "4";
    }else {
      key_rewarded_master_ids = "rewarded_master_ids";
    }
    if (_value[key_rewarded_master_ids] != null) {
      this.__isset.rewarded_master_ids = true;
      Rewarded_master_ids = new List<string>();
      JsonData _list7 = _value[key_rewarded_master_ids];
      for (int _i8 = 0; _i8 < _list7.Count; _i8++) {
        string _elem9;
        _elem9 = (string)_list7[_i8];
        Rewarded_master_ids.Add(_elem9);
      }
    }
  }

  public void Read (TProtocol iprot)
  {
    // Reads until the Stop field. A field whose id is known but whose wire type differs, such as
    // id 1 arriving as a list, is skipped, as is any unknown id, so the stream stays aligned.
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
            // Alert is replaced by a fresh instance each time field 1 arrives, so if the field
            // repeats only the last one is kept.
            Alert = new MsgAlert();
            Alert.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              New_master_ids = new List<string>();
              // The header's count drives the loop, and elements are read as strings without
              // checking the header's element type; each list read replaces any earlier one.
              TList _list10 = iprot.ReadListBegin();
              for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
              {
                string _elem12;
                _elem12 = iprot.ReadString();
                New_master_ids.Add(_elem12);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.List) {
            {
              Proceeding_master_ids = new List<string>();
              TList _list13 = iprot.ReadListBegin();
              for( int _i14 = 0; _i14 < _list13.Count; ++_i14)
              {
                string _elem15;
                _elem15 = iprot.ReadString();
                Proceeding_master_ids.Add(_elem15);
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
              Rewarded_master_ids = new List<string>();
              TList _list16 = iprot.ReadListBegin();
              for( int _i17 = 0; _i17 < _list16.Count; ++_i17)
              {
                string _elem18;
                _elem18 = iprot.ReadString();
                Rewarded_master_ids.Add(_elem18);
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
    TStruct struc = new TStruct("MsgHeroMasterrewardResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // The alert is written only when flagged and non-null, as a nested struct framed by this
    // field's begin and end calls.
    if (Alert != null && __isset.alert) {
      field.Name = "alert";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Alert.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (New_master_ids != null && __isset.new_master_ids) {
      field.Name = "new_master_ids";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        // The declared count is read before the loop and must match the strings written, so the
        // list must not change until WriteListEnd.
        oprot.WriteListBegin(new TList(TType.String, New_master_ids.Count));
        foreach (string _iter19 in New_master_ids)
        {
          oprot.WriteString(_iter19);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Proceeding_master_ids != null && __isset.proceeding_master_ids) {
      field.Name = "proceeding_master_ids";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, Proceeding_master_ids.Count));
        foreach (string _iter20 in Proceeding_master_ids)
        {
          oprot.WriteString(_iter20);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Rewarded_master_ids != null && __isset.rewarded_master_ids) {
      field.Name = "rewarded_master_ids";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, Rewarded_master_ids.Count));
        foreach (string _iter21 in Rewarded_master_ids)
        {
          oprot.WriteString(_iter21);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // The Stop marker is what ends the field loop in Read on the receiving side.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Lists print as their type name, and a null field prints nothing after its label, since
  /// StringBuilder.Append(object) relies on each value's ToString.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroMasterrewardResponse(");
    __sb.Append("Alert: ");
    __sb.Append(Alert);
    __sb.Append(",New_master_ids: ");
    __sb.Append(New_master_ids);
    __sb.Append(",Proceeding_master_ids: ");
    __sb.Append(Proceeding_master_ids);
    __sb.Append(",Rewarded_master_ids: ");
    __sb.Append(Rewarded_master_ids);
    __sb.Append(")");
    return __sb.ToString();
  }

}
