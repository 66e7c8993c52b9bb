/*
 * Four chat message types: a recent-chat response, a timeline-history request, a timeline-history
 * response and a timeline-post request. Each is a Thrift struct that holds optional fields, and
 * each property setter records in a nested Isset struct that its field is present. Data comes in
 * through Read(JsonData, bool), which reads LitJson data, or through Read(TProtocol), which reads
 * a Thrift stream. Data goes out through Write(TProtocol), which emits only present fields, in
 * ascending field ID order. Nested MsgChat lists pass the same protocol or the same use_schema
 * flag to MsgChat's own Read and Write. Both Read methods fill the existing instance in place, so
 * a field absent from the input keeps whatever value and flag it already had.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using LitJson;
using Thrift;
using Thrift.Protocol;

// GENERATED CODE

[Serializable]
public class MsgChatRecentResponse : TBase
{
  /// <summary>
  /// Backing fields, in field ID order 1 to 7. Reference fields start as null and the int fields
  /// start at 0 until a setter or a Read assigns them.
  /// </summary>
  private string _legion_id;
  private List<MsgChat> _channel_payloads;
  private string _timeline_head;
  private string _timeline_tail;
  private List<MsgChat> _timeline_payloads;
  private int _time_box_remain;
  private string _time_box_step;

  /// <summary>
  /// Presence flags, one per field, all false on construction because Isset is a value type. Write
  /// consults these flags, so a field that was never assigned is left off the wire even when its
  /// backing value is non-default.
  /// </summary>
  public Isset __isset;

  public MsgChatRecentResponse() {
  }

  /// <summary>
  /// Every setter marks its field present before storing the value, even when the value is null.
  /// Write still skips a null reference, so only the int fields can be emitted from a flag alone.
  /// </summary>
  public string Legion_id {
    get {
      return _legion_id;
    }
    set {
      __isset.legion_id = true;
      this._legion_id = value;
    }
  }

  public List<MsgChat> Channel_payloads {
    get {
      return _channel_payloads;
    }
    set {
      __isset.channel_payloads = true;
      this._channel_payloads = value;
    }
  }

  public string Timeline_head {
    get {
      return _timeline_head;
    }
    set {
      __isset.timeline_head = true;
      this._timeline_head = value;
    }
  }

  public string Timeline_tail {
    get {
      return _timeline_tail;
    }
    set {
      __isset.timeline_tail = true;
      this._timeline_tail = value;
    }
  }

  public List<MsgChat> Timeline_payloads {
    get {
      return _timeline_payloads;
    }
    set {
      __isset.timeline_payloads = true;
      this._timeline_payloads = value;
    }
  }

  public int Time_box_remain {
    get {
      return _time_box_remain;
    }
    set {
      __isset.time_box_remain = true;
      this._time_box_remain = value;
    }
  }

  public string Time_box_step {
    get {
      return _time_box_step;
    }
    set {
      __isset.time_box_step = true;
      this._time_box_step = value;
    }
  }

  /// <summary>
  /// Fills fields from a LitJson object. use_schema chooses the key style: the field ID as a string
  /// ("1".."7") or the snake_case field name. The same flag is passed down to each MsgChat element,
  /// so nested objects must use the same key style.
  /// </summary>
  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
        // Example: with use_schema true, legion_id is looked up under "1"; with false, under
        // "legion_id". The lookup result is compared to null before the cast, and a missing value
        // leaves both the field and its flag untouched.
        string legionIdKey = use_schema ? "1" : "legion_id";
        if (_v_a_l_u_e[legionIdKey] != null) {
          __isset.legion_id = true;
          this._legion_id = (string)_v_a_l_u_e[legionIdKey];
        }
        // A present list replaces any earlier list with a fresh one, one MsgChat per JSON element
        // in order. An empty JSON array still sets the flag and yields an empty list rather than
        // null.
        string channelPayloadsKey = use_schema ? "2" : "channel_payloads";
        if (_v_a_l_u_e[channelPayloadsKey] != null) {
          __isset.channel_payloads = true;
          this._channel_payloads = new List<MsgChat>();
          JsonData _list = _v_a_l_u_e[channelPayloadsKey];
          for (int _i = 0; _i < _list.Count; ++_i)
          {
            MsgChat _elem = new MsgChat();
            _elem.Read(_list[_i], use_schema);
            this._channel_payloads.Add(_elem);
          }
        }
        string timelineHeadKey = use_schema ? "3" : "timeline_head";
        if (_v_a_l_u_e[timelineHeadKey] != null) {
          __isset.timeline_head = true;
          this._timeline_head = (string)_v_a_l_u_e[timelineHeadKey];
        }
        string timelineTailKey = use_schema ? "4" : "timeline_tail";
        if (_v_a_l_u_e[timelineTailKey] != null) {
          __isset.timeline_tail = true;
          this._timeline_tail = (string)_v_a_l_u_e[timelineTailKey];
        }
        string timelinePayloadsKey = use_schema ? "5" : "timeline_payloads";
        if (_v_a_l_u_e[timelinePayloadsKey] != null) {
          __isset.timeline_payloads = true;
          this._timeline_payloads = new List<MsgChat>();
          JsonData _list = _v_a_l_u_e[timelinePayloadsKey];
          for (int _i = 0; _i < _list.Count; ++_i)
          {
            MsgChat _elem = new MsgChat();
            _elem.Read(_list[_i], use_schema);
            this._timeline_payloads.Add(_elem);
          }
        }
        string timeBoxRemainKey = use_schema ? "6" : "time_box_remain";
        if (_v_a_l_u_e[timeBoxRemainKey] != null) {
          __isset.time_box_remain = true;
          // Only the int fields use an (int) conversion from JsonData; the other scalar fields are
          // cast to string.
          this._time_box_remain = (int)_v_a_l_u_e[timeBoxRemainKey];
        }
        string timeBoxStepKey = use_schema ? "7" : "time_box_step";
        if (_v_a_l_u_e[timeBoxStepKey] != null) {
          __isset.time_box_step = true;
          this._time_box_step = (string)_v_a_l_u_e[timeBoxStepKey];
        }
  }

  /// <summary>
  /// Thrift deserialisation loop. Fields are read one by one until a Stop marker, so fields can
  /// arrive in any order and any subset of them can be missing. Assignments go through the property
  /// setters, which raise the matching Isset flags.
  /// </summary>
  public void Read (TProtocol iprot)
  {
        iprot.ReadStructBegin();
        while (true)
        {
          TField field = iprot.ReadFieldBegin();
          // The Stop field ends the struct, and the loop breaks before ReadFieldEnd. This pairs
          // with the WriteFieldStop call in Write.
          if (field.Type == TType.Stop) { 
            break;
          }
          // Each known ID is accepted only with its expected wire type; any other type is skipped.
          // Such a field stays unset, and the stream stays aligned for the next field.
          switch (field.ID)
          {
            case 1:
              if (field.Type == TType.String) {
                Legion_id = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.List) {
                // The list is created through the property before any element is read, so a
                // zero-length list still ends up present and non-null. Element count comes from
                // the list header; the header's element type is not checked.
                Channel_payloads = new List<MsgChat>();
                TList _list20 = iprot.ReadListBegin();
                for( int _i21 = 0; _i21 < _list20.Count; ++_i21)
                {
                  MsgChat _elem22 = new MsgChat();
                  _elem22 = new MsgChat();
                  _elem22.Read(iprot);
                  Channel_payloads.Add(_elem22);
                }
                iprot.ReadListEnd();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.String) {
                Timeline_head = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == TType.String) {
                Timeline_tail = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == TType.List) {
                Timeline_payloads = new List<MsgChat>();
                TList _list23 = iprot.ReadListBegin();
                for( int _i24 = 0; _i24 < _list23.Count; ++_i24)
                {
                  MsgChat _elem25 = new MsgChat();
                  _elem25 = new MsgChat();
                  _elem25.Read(iprot);
                  Timeline_payloads.Add(_elem25);
                }
                iprot.ReadListEnd();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 6:
              if (field.Type == TType.I32) {
                Time_box_remain = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 7:
              if (field.Type == TType.String) {
                Time_box_step = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            // Unknown field IDs are skipped rather than rejected, so a stream carrying extra
            // fields can still be read into this type.
            default: 
              TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          // ReadFieldEnd runs after every handled or skipped field and closes that field before
          // the next ReadFieldBegin.
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
  }

  /// <summary>
  /// Serialises present fields in ID order 1 to 7 between WriteStructBegin and
  /// WriteFieldStop/WriteStructEnd. This is the layout that Read(TProtocol) consumes.
  /// </summary>
  public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("MsgChatRecentResponse");
      oprot.WriteStructBegin(struc);
      // One TField instance is refilled with name, type and ID for each field rather than a new
      // one being built per field.
      TField field = new TField();
      // A reference field is written only when it is both flagged and non-null. Setting a property
      // to null marks it present but does not emit it.
      if (Legion_id != null && __isset.legion_id) {
        field.Name = "legion_id";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Legion_id);
        oprot.WriteFieldEnd();
      }
      if (Channel_payloads != null && __isset.channel_payloads) {
        field.Name = "channel_payloads";
        field.Type = TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        // The list header declares struct elements and the current Count. Each MsgChat then writes
        // its own struct body through the same protocol.
        oprot.WriteListBegin(new TList(TType.Struct, Channel_payloads.Count));
        foreach (MsgChat _iter26 in Channel_payloads)
        {
          _iter26.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (Timeline_head != null && __isset.timeline_head) {
        field.Name = "timeline_head";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Timeline_head);
        oprot.WriteFieldEnd();
      }
      if (Timeline_tail != null && __isset.timeline_tail) {
        field.Name = "timeline_tail";
        field.Type = TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Timeline_tail);
        oprot.WriteFieldEnd();
      }
      if (Timeline_payloads != null && __isset.timeline_payloads) {
        field.Name = "timeline_payloads";
        field.Type = TType.List;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteListBegin(new TList(TType.Struct, Timeline_payloads.Count));
        foreach (MsgChat _iter27 in Timeline_payloads)
        {
          _iter27.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      // The int field has no null check. An explicitly set 0 is emitted, while a 0 that was never
      // set is omitted, so Read on the other side leaves Isset.time_box_remain false.
      if (__isset.time_box_remain) {
        field.Name = "time_box_remain";
        field.Type = TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Time_box_remain);
        oprot.WriteFieldEnd();
      }
      if (Time_box_step != null && __isset.time_box_step) {
        field.Name = "time_box_step";
        field.Type = TType.String;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Time_box_step);
        oprot.WriteFieldEnd();
      }
      // The Stop marker ends the field sequence; without it Read(TProtocol) would keep calling
      // ReadFieldBegin past the struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
  }

  /// <summary>
  /// Builds a single-line dump of all fields whether set or not. Null strings append nothing and
  /// unset ints print 0.
  /// </summary>
  public override string ToString() {
      StringBuilder __sb = new StringBuilder("MsgChatRecentResponse(");
      __sb.Append("Legion_id: ");
      __sb.Append(Legion_id);
      __sb.Append(",Channel_payloads: ");
      // StringBuilder.Append(object) uses List<T>.ToString here, which gives the list's type name
      // rather than its MsgChat elements.
      __sb.Append(Channel_payloads);
      __sb.Append(",Timeline_head: ");
      __sb.Append(Timeline_head);
      __sb.Append(",Timeline_tail: ");
      __sb.Append(Timeline_tail);
      __sb.Append(",Timeline_payloads: ");
      __sb.Append(Timeline_payloads);
      __sb.Append(",Time_box_remain: ");
      __sb.Append(Time_box_remain);
      __sb.Append(",Time_box_step: ");
      __sb.Append(Time_box_step);
      __sb.Append(")");
      return __sb.ToString();
  }

  /// <summary>
  /// Serializable so that the flags travel with the owning object under .NET serialisation; the
  /// owning class is also marked Serializable.
  /// </summary>
  [Serializable]
  public struct Isset {
        public bool legion_id;
        public bool channel_payloads;
        public bool timeline_head;
        public bool timeline_tail;
        public bool timeline_payloads;
        public bool time_box_remain;
        public bool time_box_step;
  }
}

[Serializable]
public class MsgChatTlhistoryRequest : TBase
{
  /// <summary>
  /// Request fields with IDs 1 to 3: two strings and an int.
  /// </summary>
  private string _legion_id;
  private string _head;
  private int _size;

  /// <summary>
  /// Same presence rule as the other types: setters and both Read paths raise a flag, and Write
  /// consults it.
  /// </summary>
  public Isset __isset;

  public MsgChatTlhistoryRequest() {
  }

  public string Legion_id {
    get {
      return _legion_id;
    }
    set {
      __isset.legion_id = true;
      this._legion_id = value;
    }
  }

  public string Head {
    get {
      return _head;
    }
    set {
      __isset.head = true;
      this._head = value;
    }
  }

  /// <summary>
  /// Setting Size to 0 still marks it present, so Write will emit the 0.
  /// </summary>
  public int Size {
    get {
      return _size;
    }
    set {
      __isset.size = true;
      this._size = value;
    }
  }

  /// <summary>
  /// JSON keys are "1", "2" and "3" when use_schema is true, otherwise "legion_id", "head" and
  /// "size". An absent key leaves the earlier value and flag in place.
  /// </summary>
  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
        string legionIdKey = use_schema ? "1" : "legion_id";
        if (_v_a_l_u_e[legionIdKey] != null) {
          __isset.legion_id = true;
          this._legion_id = (string)_v_a_l_u_e[legionIdKey];
        }
        string headKey = use_schema ? "2" : "head";
        if (_v_a_l_u_e[headKey] != null) {
          __isset.head = true;
          this._head = (string)_v_a_l_u_e[headKey];
        }
        // The size value is converted with the (int) conversion, unlike the two string fields.
        string sizeKey = use_schema ? "3" : "size";
        if (_v_a_l_u_e[sizeKey] != null) {
          __isset.size = true;
          this._size = (int)_v_a_l_u_e[sizeKey];
        }
  }

  /// <summary>
  /// Same Stop-terminated loop as the other types. IDs 1 and 2 must arrive as strings and ID 3 as
  /// an I32, otherwise the value is skipped and the field stays unset.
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
                Legion_id = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.String) {
                Head = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.I32) {
                Size = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            // Extra IDs are discarded through TProtocolUtil.Skip so the stream stays aligned.
            default: 
              TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
  }

  /// <summary>
  /// Emits up to three fields in ID order, then the Stop marker.
  /// </summary>
  public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("MsgChatTlhistoryRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (Legion_id != null && __isset.legion_id) {
        field.Name = "legion_id";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Legion_id);
        oprot.WriteFieldEnd();
      }
      if (Head != null && __isset.head) {
        field.Name = "head";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Head);
        oprot.WriteFieldEnd();
      }
      // Presence of Size depends only on its flag; an int has no null state to test.
      if (__isset.size) {
        field.Name = "size";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Size);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
  }

  /// <summary>
  /// Renders Legion_id, Head and Size in that order; an unset Size shows as 0.
  /// </summary>
  public override string ToString() {
      StringBuilder __sb = new StringBuilder("MsgChatTlhistoryRequest(");
      __sb.Append("Legion_id: ");
      __sb.Append(Legion_id);
      __sb.Append(",Head: ");
      __sb.Append(Head);
      __sb.Append(",Size: ");
      __sb.Append(Size);
      __sb.Append(")");
      return __sb.ToString();
  }

  /// <summary>
  /// Flags for the three fields, false until a setter or a Read assigns the field.
  /// </summary>
  [Serializable]
  public struct Isset {
        public bool legion_id;
        public bool head;
        public bool size;
  }
}

[Serializable]
public class MsgChatTlhistoryResponse : TBase
{
  /// <summary>
  /// Response fields with IDs 1 to 4: three strings and a list of MsgChat.
  /// </summary>
  private string _legion_id;
  private string _head;
  private string _tail;
  private List<MsgChat> _payloads;

  public Isset __isset;

  public MsgChatTlhistoryResponse() {
  }

  public string Legion_id {
    get {
      return _legion_id;
    }
    set {
      __isset.legion_id = true;
      this._legion_id = value;
    }
  }

  public string Head {
    get {
      return _head;
    }
    set {
      __isset.head = true;
      this._head = value;
    }
  }

  public string Tail {
    get {
      return _tail;
    }
    set {
      __isset.tail = true;
      this._tail = value;
    }
  }

  /// <summary>
  /// Assigning a list stores the caller's reference, so later changes to that list show up in this
  /// object and in what Write emits.
  /// </summary>
  public List<MsgChat> Payloads {
    get {
      return _payloads;
    }
    set {
      __isset.payloads = true;
      this._payloads = value;
    }
  }

  /// <summary>
  /// Reads three string fields and a MsgChat list. With use_schema true the keys are "1" to "4";
  /// otherwise they are "legion_id", "head", "tail" and "payloads".
  /// </summary>
  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
        string legionIdKey = use_schema ? "1" : "legion_id";
        if (_v_a_l_u_e[legionIdKey] != null) {
          __isset.legion_id = true;
          this._legion_id = (string)_v_a_l_u_e[legionIdKey];
        }
        string headKey = use_schema ? "2" : "head";
        if (_v_a_l_u_e[headKey] != null) {
          __isset.head = true;
          this._head = (string)_v_a_l_u_e[headKey];
        }
        string tailKey = use_schema ? "3" : "tail";
        if (_v_a_l_u_e[tailKey] != null) {
          __isset.tail = true;
          this._tail = (string)_v_a_l_u_e[tailKey];
        }
        // A present payloads value always replaces the list, even when this instance already held
        // one from an earlier Read. Elements are appended in array order.
        string payloadsKey = use_schema ? "4" : "payloads";
        if (_v_a_l_u_e[payloadsKey] != null) {
          __isset.payloads = true;
          this._payloads = new List<MsgChat>();
          JsonData _list = _v_a_l_u_e[payloadsKey];
          for (int _i = 0; _i < _list.Count; ++_i)
          {
            MsgChat _elem = new MsgChat();
            _elem.Read(_list[_i], use_schema);
            this._payloads.Add(_elem);
          }
        }
  }

  /// <summary>
  /// Field ID 4 must be a Thrift list, while IDs 1 to 3 must be strings. A mismatched type is
  /// skipped, leaving the field and its flag as they were.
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
                Legion_id = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.String) {
                Head = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.String) {
                Tail = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            // Element structs are read one after another from the same protocol, and ReadListEnd
            // closes the list after the last of Count elements.
            case 4:
              if (field.Type == TType.List) {
                Payloads = new List<MsgChat>();
                TList _list28 = iprot.ReadListBegin();
                for( int _i29 = 0; _i29 < _list28.Count; ++_i29)
                {
                  MsgChat _elem30 = new MsgChat();
                  _elem30 = new MsgChat();
                  _elem30.Read(iprot);
                  Payloads.Add(_elem30);
                }
                iprot.ReadListEnd();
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

  /// <summary>
  /// Writes fields in ID order 1 to 4. The list is sent with its current Count, then each element's
  /// struct in list order.
  /// </summary>
  public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("MsgChatTlhistoryResponse");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (Legion_id != null && __isset.legion_id) {
        field.Name = "legion_id";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Legion_id);
        oprot.WriteFieldEnd();
      }
      if (Head != null && __isset.head) {
        field.Name = "head";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Head);
        oprot.WriteFieldEnd();
      }
      if (Tail != null && __isset.tail) {
        field.Name = "tail";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Tail);
        oprot.WriteFieldEnd();
      }
      // An empty but non-null Payloads is still written, as a list header with count 0.
      if (Payloads != null && __isset.payloads) {
        field.Name = "payloads";
        field.Type = TType.List;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteListBegin(new TList(TType.Struct, Payloads.Count));
        foreach (MsgChat _iter31 in Payloads)
        {
          _iter31.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
  }

  /// <summary>
  /// Payloads shows through List&lt;T&gt;.ToString, which gives the type name rather than the
  /// elements.
  /// </summary>
  public override string ToString() {
      StringBuilder __sb = new StringBuilder("MsgChatTlhistoryResponse(");
      __sb.Append("Legion_id: ");
      __sb.Append(Legion_id);
      __sb.Append(",Head: ");
      __sb.Append(Head);
      __sb.Append(",Tail: ");
      __sb.Append(Tail);
      __sb.Append(",Payloads: ");
      __sb.Append(Payloads);
      __sb.Append(")");
      return __sb.ToString();
  }

  [Serializable]
  public struct Isset {
        public bool legion_id;
        public bool head;
        public bool tail;
        /// <summary>
        /// Flag for the list field; it is true after Read even when the list it guards is empty.
        /// </summary>
        public bool payloads;
  }
}

[Serializable]
public class MsgChatTlpostRequest : TBase
{
  /// <summary>
  /// Request fields with IDs 1 to 4: legion_id, tail, size (an int) and message.
  /// </summary>
  private string _legion_id;
  private string _tail;
  private int _size;
  private string _message;

  public Isset __isset;

  public MsgChatTlpostRequest() {
  }

  public string Legion_id {
    get {
      return _legion_id;
    }
    set {
      __isset.legion_id = true;
      this._legion_id = value;
    }
  }

  public string Tail {
    get {
      return _tail;
    }
    set {
      __isset.tail = true;
      this._tail = value;
    }
  }

  /// <summary>
  /// As with the other int fields, assigning any value, including 0, marks Size present.
  /// </summary>
  public int Size {
    get {
      return _size;
    }
    set {
      __isset.size = true;
      this._size = value;
    }
  }

  public string Message {
    get {
      return _message;
    }
    set {
      __isset.message = true;
      this._message = value;
    }
  }

  /// <summary>
  /// The JSON keys follow the ID order, "1" to "4", or the names "legion_id", "tail", "size" and
  /// "message". A missing key leaves both the value and its flag unchanged.
  /// </summary>
  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
        string legionIdKey = use_schema ? "1" : "legion_id";
        if (_v_a_l_u_e[legionIdKey] != null) {
          __isset.legion_id = true;
          this._legion_id = (string)_v_a_l_u_e[legionIdKey];
        }
        string tailKey = use_schema ? "2" : "tail";
        if (_v_a_l_u_e[tailKey] != null) {
          __isset.tail = true;
          this._tail = (string)_v_a_l_u_e[tailKey];
        }
        string sizeKey = use_schema ? "3" : "size";
        if (_v_a_l_u_e[sizeKey] != null) {
          __isset.size = true;
          this._size = (int)_v_a_l_u_e[sizeKey];
        }
        // Message is read the same way as the other string fields: cast only when the lookup is
        // non-null.
        string messageKey = use_schema ? "4" : "message";
        if (_v_a_l_u_e[messageKey] != null) {
          __isset.message = true;
          this._message = (string)_v_a_l_u_e[messageKey];
        }
  }

  /// <summary>
  /// IDs 1, 2 and 4 must be strings and ID 3 an I32. Anything else, including unknown IDs, is
  /// skipped without raising a flag.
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
                Legion_id = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.String) {
                Tail = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.I32) {
                Size = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == TType.String) {
                Message = iprot.ReadString();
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

  /// <summary>
  /// Emits the present fields in ID order and ends with the Stop marker that Read(TProtocol) waits
  /// for.
  /// </summary>
  public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("MsgChatTlpostRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (Legion_id != null && __isset.legion_id) {
        field.Name = "legion_id";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Legion_id);
        oprot.WriteFieldEnd();
      }
      if (Tail != null && __isset.tail) {
        field.Name = "tail";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Tail);
        oprot.WriteFieldEnd();
      }
      // Size is written whenever its flag is set, so a deliberately assigned 0 reaches the reader.
      if (__isset.size) {
        field.Name = "size";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Size);
        oprot.WriteFieldEnd();
      }
      // A null Message is left out even if it was assigned, because the guard needs both the flag
      // and a non-null value.
      if (Message != null && __isset.message) {
        field.Name = "message";
        field.Type = TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Message);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
  }

  /// <summary>
  /// Dumps all four fields in ID order regardless of their flags.
  /// </summary>
  public override string ToString() {
      StringBuilder __sb = new StringBuilder("MsgChatTlpostRequest(");
      __sb.Append("Legion_id: ");
      __sb.Append(Legion_id);
      __sb.Append(",Tail: ");
      __sb.Append(Tail);
      __sb.Append(",Size: ");
      __sb.Append(Size);
      __sb.Append(",Message: ");
      __sb.Append(Message);
      __sb.Append(")");
      return __sb.ToString();
  }

  /// <summary>
  /// Flags for the four request fields; a fresh instance reports every field as absent.
  /// </summary>
  [Serializable]
  public struct Isset {
        public bool legion_id;
        public bool tail;
        public bool size;
        public bool message;
  }
}
