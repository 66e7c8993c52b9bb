/*
 * Defines Thrift message structs for episode, chapter, save and button requests and responses.
 * Each can be filled from a LitJson tree or from a Thrift protocol stream, and written back to a
 * stream. Every struct pairs its private fields with a public Isset struct whose flags are raised
 * by the property setters and by both Read methods. Write emits a field only when its flag is
 * raised and its value is non-null. The JSON Read picks its keys by the use_schema argument:
 * numeric field IDs such as "1" and "2" when true, field names when false. List fields hand each
 * element to MsgEpisode or MsgReward, whose own Read and Write carry the same walk one level down.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LitJson;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

/// <summary>
/// Carries a list of episodes under field ID 1. Either Read method replaces the whole list rather
/// than merging into it.
/// </summary>
[Serializable]
public class MsgTriggerIndexResponse : TBase
{
    /// <summary>
    /// Backing list for Episodes. It is null until set or read, and Write skips it while null.
    /// </summary>
    private List<MsgEpisode> _episodes;
    /// <summary>
    /// Public, mutable presence flags. Clearing episodes here makes Write omit the list even when
    /// it holds items.
    /// </summary>
    public Isset __isset;

    public MsgTriggerIndexResponse()
    {
    }

    public List<MsgEpisode> Episodes
    {
        get
        {
            return this._episodes;
        }
        set
        {
            // The flag is raised for any value, so assigning null still marks the field set, yet
            // Write leaves it out because of its null check.
            this.__isset.episodes = true;
            this._episodes = value;
        }
    }

    /// <summary>
    /// Fills the episode list from a JSON object, looking under key "1" when use_schema is true and
    /// under "episodes" when it is false. Each array element goes to MsgEpisode.Read with the same
    /// use_schema, so nested keys follow the same convention.
    /// </summary>
    public void Read(JsonData _v_a_l_u_e, bool use_schema)
    {
        string str = null;
        if (use_schema)
        {
            str = "1";
        }
        else
        {
            str = "episodes";
        }
        // A null lookup counts as absent, and then the flag and any earlier list stay as they
        // were.
        if (_v_a_l_u_e[str] != null)
        {
            this.__isset.episodes = true;
            // A fresh list replaces any previous one, so a second Read with the key present drops
            // earlier items instead of appending to them.
            this._episodes = new List<MsgEpisode>();
            JsonData data = _v_a_l_u_e[str];
            // Walks the JSON array by index. An empty array yields an empty but flagged list,
            // which Write still sends as a zero-length list.
            for (int i = 0; i < data.Count; i++)
            {
                MsgEpisode item = new MsgEpisode();
                item.Read(data[i], use_schema);
                this._episodes.Add(item);
            }
        }
    }

    /// <summary>
    /// Reads the struct field by field until the Stop marker. Fields missing from the stream leave
    /// the current value and flag untouched.
    /// </summary>
    public void Read(TProtocol iprot)
    {
        iprot.ReadStructBegin();
        while (true)
        {
            TField field = iprot.ReadFieldBegin();
            // Stop marks the end of the field list, matching the WriteFieldStop call that Write
            // issues last.
            if (field.Type == TType.Stop)
            {
                break;
            }
            switch (field.ID)
            {
                case 1:
                    // ID 1 is read as a list only when the wire type matches. Any other type is
                    // skipped so the stream stays aligned for the next field.
                    if (field.Type == TType.List)
                    {
                        // Assigning through the property raises the flag. The element count comes
                        // from the list header: a count of 3 means three MsgEpisode.Read calls in
                        // a row.
                        this.Episodes = new List<MsgEpisode>();
                        TList list = iprot.ReadListBegin();
                        for (int index = 0; index < list.Count; index++)
                        {
                            MsgEpisode item = new MsgEpisode();
                            item.Read(iprot);
                            this.Episodes.Add(item);
                        }
                        iprot.ReadListEnd();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;

                default:
                    // Unknown field IDs are skipped by their type, so a stream carrying extra
                    // fields still reads through to Stop.
                    TProtocolUtil.Skip(iprot, field.Type);
                    break;
            }
            // Runs after every field, whether read or skipped, to balance ReadFieldBegin.
            iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes the struct envelope, then the episodes list if present, then a Stop marker that ends
    /// the reader's loop.
    /// </summary>
    public void Write(TProtocol oprot)
    {
        TStruct struct2 = new TStruct("MsgTriggerIndexResponse");
        oprot.WriteStructBegin(struct2);
        // A single TField is reused, and its name, type and ID are set just before
        // WriteFieldBegin.
        TField field = new TField();
        if ((this.Episodes != null) && this.__isset.episodes)
        {
            field.Name = "episodes";
            field.Type = TType.List;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            // The list header declares struct elements and takes the count now, so the number of
            // elements written next must equal this count.
            oprot.WriteListBegin(new TList(TType.Struct, this.Episodes.Count));
            foreach (MsgEpisode episode in this.Episodes)
            {
                episode.Write(oprot);
            }
            oprot.WriteListEnd();
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString()
    {
        StringBuilder builder = new StringBuilder("MsgTriggerIndexResponse(");
        builder.Append("Episodes: ");
        // Appending a List yields its type name, not its items, so this text does not show the
        // episodes.
        builder.Append(this.Episodes);
        builder.Append(")");
        return builder.ToString();
    }

    /// <summary>
    /// One flag per field. Because it is a struct, copying __isset to another variable copies the
    /// flags by value.
    /// </summary>
    [Serializable]
    public struct Isset
    {
        public bool episodes;
    }
}


/// <summary>
/// Request with two optional strings: episode_id at ID 1 and chapter_id at ID 2, each tracked by
/// its own flag.
/// </summary>
[Serializable]
public class MsgTriggerIndexchapterRequest : TBase
{
    private string _episode_id;
    private string _chapter_id;
    public Isset __isset;

    public MsgTriggerIndexchapterRequest()
    {
    }

    public string Episode_id
    {
        get
        {
            return this._episode_id;
        }
        set
        {
            this.__isset.episode_id = true;
            this._episode_id = value;
        }
    }

    public string Chapter_id
    {
        get
        {
            return this._chapter_id;
        }
        set
        {
            this.__isset.chapter_id = true;
            this._chapter_id = value;
        }
    }

    /// <summary>
    /// Reads each string independently, using keys "1" and "2" with use_schema and "episode_id" and
    /// "chapter_id" without it. For example, {"episode_id":"e1"} without schema sets only the
    /// episode flag and leaves chapter_id as it was.
    /// </summary>
    public void Read(JsonData _v_a_l_u_e, bool use_schema)
    {
        string str = null;
        if (use_schema)
        {
            str = "1";
        }
        else
        {
            str = "episode_id";
        }
        if (_v_a_l_u_e[str] != null)
        {
            this.__isset.episode_id = true;
            // The explicit LitJson conversion expects a JSON string value at this key.
            this._episode_id = (string) _v_a_l_u_e[str];
        }
        string str2 = null;
        if (use_schema)
        {
            str2 = "2";
        }
        else
        {
            str2 = "chapter_id";
        }
        if (_v_a_l_u_e[str2] != null)
        {
            this.__isset.chapter_id = true;
            this._chapter_id = (string) _v_a_l_u_e[str2];
        }
    }

    /// <summary>
    /// Matches string fields by ID in the same loop as the list types. A field sent with a
    /// non-string type is skipped, and the property keeps its prior value.
    /// </summary>
    public void Read(TProtocol iprot)
    {
        iprot.ReadStructBegin();
        while (true)
        {
            TField field = iprot.ReadFieldBegin();
            if (field.Type == TType.Stop)
            {
                break;
            }
            switch (field.ID)
            {
                case 1:
                    if (field.Type == TType.String)
                    {
                        this.Episode_id = iprot.ReadString();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;

                case 2:
                    if (field.Type == TType.String)
                    {
                        this.Chapter_id = iprot.ReadString();
                    }
                    else
                    {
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
    /// Each string is written only when it is both flagged and non-null, so an instance with
    /// neither set writes just the envelope and the Stop marker.
    /// </summary>
    public void Write(TProtocol oprot)
    {
        TStruct struct2 = new TStruct("MsgTriggerIndexchapterRequest");
        oprot.WriteStructBegin(struct2);
        TField field = new TField();
        if ((this.Episode_id != null) && this.__isset.episode_id)
        {
            field.Name = "episode_id";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(this.Episode_id);
            oprot.WriteFieldEnd();
        }
        // The ID 2 values replace the ID 1 values in the reused TField before the second
        // WriteFieldBegin.
        if ((this.Chapter_id != null) && this.__isset.chapter_id)
        {
            field.Name = "chapter_id";
            field.Type = TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(this.Chapter_id);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Strings are appended directly, so a null value appears as empty text after its label.
    /// </summary>
    public override string ToString()
    {
        StringBuilder builder = new StringBuilder("MsgTriggerIndexchapterRequest(");
        builder.Append("Episode_id: ");
        builder.Append(this.Episode_id);
        builder.Append(",Chapter_id: ");
        builder.Append(this.Chapter_id);
        builder.Append(")");
        return builder.ToString();
    }

    [Serializable]
    public struct Isset
    {
        public bool episode_id;
        public bool chapter_id;
    }
}


/// <summary>
/// Response holding a reward list at field ID 1. It is read and written like the episode list but
/// with MsgReward elements.
/// </summary>
[Serializable]
public class MsgTriggerIndexchapterResponse : TBase
{
    private List<MsgReward> _rewards;
    public Isset __isset;

    public MsgTriggerIndexchapterResponse()
    {
    }

    public List<MsgReward> Rewards
    {
        get
        {
            return this._rewards;
        }
        set
        {
            this.__isset.rewards = true;
            this._rewards = value;
        }
    }

    /// <summary>
    /// Looks under "1" or "rewards". Each element goes to MsgReward.Read with the same use_schema,
    /// and the new list replaces any earlier one.
    /// </summary>
    public void Read(JsonData _v_a_l_u_e, bool use_schema)
    {
        string str = null;
        if (use_schema)
        {
            str = "1";
        }
        else
        {
            str = "rewards";
        }
        if (_v_a_l_u_e[str] != null)
        {
            this.__isset.rewards = true;
            this._rewards = new List<MsgReward>();
            JsonData data = _v_a_l_u_e[str];
            for (int i = 0; i < data.Count; i++)
            {
                MsgReward item = new MsgReward();
                item.Read(data[i], use_schema);
                this._rewards.Add(item);
            }
        }
    }

    public void Read(TProtocol iprot)
    {
        iprot.ReadStructBegin();
        while (true)
        {
            TField field = iprot.ReadFieldBegin();
            if (field.Type == TType.Stop)
            {
                break;
            }
            switch (field.ID)
            {
                case 1:
                    if (field.Type == TType.List)
                    {
                        // The property raises the flag even when the header declares zero
                        // elements, so an empty list is written back out later.
                        this.Rewards = new List<MsgReward>();
                        TList list = iprot.ReadListBegin();
                        for (int index = 0; index < list.Count; index++)
                        {
                            MsgReward item = new MsgReward();
                            item.Read(iprot);
                            this.Rewards.Add(item);
                        }
                        iprot.ReadListEnd();
                    }
                    else
                    {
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

    public void Write(TProtocol oprot)
    {
        TStruct struct2 = new TStruct("MsgTriggerIndexchapterResponse");
        oprot.WriteStructBegin(struct2);
        TField field = new TField();
        // Both checks must pass. A list that was assigned and later set back to null through the
        // property is dropped from the output.
        if ((this.Rewards != null) && this.__isset.rewards)
        {
            field.Name = "rewards";
            field.Type = TType.List;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            // The element type is Struct because each MsgReward writes its own nested field walk.
            oprot.WriteListBegin(new TList(TType.Struct, this.Rewards.Count));
            foreach (MsgReward reward in this.Rewards)
            {
                reward.Write(oprot);
            }
            oprot.WriteListEnd();
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString()
    {
        StringBuilder builder = new StringBuilder("MsgTriggerIndexchapterResponse(");
        builder.Append("Rewards: ");
        // Shows the list's type name rather than the rewards it holds.
        builder.Append(this.Rewards);
        builder.Append(")");
        return builder.ToString();
    }

    [Serializable]
    public struct Isset
    {
        public bool rewards;
    }
}


/// <summary>
/// Has the same two-string layout, field IDs and flags as the index-chapter request, but is
/// serialized under its own struct name.
/// </summary>
[Serializable]
public class MsgTriggerOpenchapterRequest : TBase
{
    private string _episode_id;
    private string _chapter_id;
    public Isset __isset;

    public MsgTriggerOpenchapterRequest()
    {
    }

    public string Episode_id
    {
        get
        {
            return this._episode_id;
        }
        set
        {
            this.__isset.episode_id = true;
            this._episode_id = value;
        }
    }

    public string Chapter_id
    {
        get
        {
            return this._chapter_id;
        }
        set
        {
            this.__isset.chapter_id = true;
            this._chapter_id = value;
        }
    }

    /// <summary>
    /// Uses the same JSON keys as the index-chapter request, so one JSON object fills either type
    /// the same way.
    /// </summary>
    public void Read(JsonData _v_a_l_u_e, bool use_schema)
    {
        string str = null;
        if (use_schema)
        {
            str = "1";
        }
        else
        {
            str = "episode_id";
        }
        if (_v_a_l_u_e[str] != null)
        {
            this.__isset.episode_id = true;
            this._episode_id = (string) _v_a_l_u_e[str];
        }
        string str2 = null;
        if (use_schema)
        {
            str2 = "2";
        }
        else
        {
            str2 = "chapter_id";
        }
        if (_v_a_l_u_e[str2] != null)
        {
            this.__isset.chapter_id = true;
            this._chapter_id = (string) _v_a_l_u_e[str2];
        }
    }

    /// <summary>
    /// Field 1 fills Episode_id and field 2 fills Chapter_id, and only when the wire type is
    /// String. Any other type is skipped.
    /// </summary>
    public void Read(TProtocol iprot)
    {
        iprot.ReadStructBegin();
        while (true)
        {
            TField field = iprot.ReadFieldBegin();
            if (field.Type == TType.Stop)
            {
                break;
            }
            switch (field.ID)
            {
                case 1:
                    if (field.Type == TType.String)
                    {
                        this.Episode_id = iprot.ReadString();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;

                case 2:
                    if (field.Type == TType.String)
                    {
                        this.Chapter_id = iprot.ReadString();
                    }
                    else
                    {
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
    /// Omits any unflagged or null string, then always ends with the Stop marker.
    /// </summary>
    public void Write(TProtocol oprot)
    {
        TStruct struct2 = new TStruct("MsgTriggerOpenchapterRequest");
        oprot.WriteStructBegin(struct2);
        TField field = new TField();
        if ((this.Episode_id != null) && this.__isset.episode_id)
        {
            field.Name = "episode_id";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(this.Episode_id);
            oprot.WriteFieldEnd();
        }
        if ((this.Chapter_id != null) && this.__isset.chapter_id)
        {
            field.Name = "chapter_id";
            field.Type = TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(this.Chapter_id);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString()
    {
        StringBuilder builder = new StringBuilder("MsgTriggerOpenchapterRequest(");
        builder.Append("Episode_id: ");
        builder.Append(this.Episode_id);
        builder.Append(",Chapter_id: ");
        builder.Append(this.Chapter_id);
        builder.Append(")");
        return builder.ToString();
    }

    [Serializable]
    public struct Isset
    {
        public bool episode_id;
        public bool chapter_id;
    }
}


/// <summary>
/// Reward-list response with the same field ID and JSON keys as the index-chapter response.
/// </summary>
[Serializable]
public class MsgTriggerOpenchapterResponse : TBase
{
    private List<MsgReward> _rewards;
    public Isset __isset;

    public MsgTriggerOpenchapterResponse()
    {
    }

    public List<MsgReward> Rewards
    {
        get
        {
            return this._rewards;
        }
        set
        {
            this.__isset.rewards = true;
            this._rewards = value;
        }
    }

    /// <summary>
    /// When the lookup yields null, Rewards and its flag are left unchanged. A reused instance can
    /// therefore keep rewards from an earlier read.
    /// </summary>
    public void Read(JsonData _v_a_l_u_e, bool use_schema)
    {
        string str = null;
        if (use_schema)
        {
            str = "1";
        }
        else
        {
            str = "rewards";
        }
        if (_v_a_l_u_e[str] != null)
        {
            this.__isset.rewards = true;
            this._rewards = new List<MsgReward>();
            JsonData data = _v_a_l_u_e[str];
            for (int i = 0; i < data.Count; i++)
            {
                MsgReward item = new MsgReward();
                item.Read(data[i], use_schema);
                this._rewards.Add(item);
            }
        }
    }

    /// <summary>
    /// Builds a new reward list only when ID 1 arrives with the List type, and fills it in stream
    /// order.
    /// </summary>
    public void Read(TProtocol iprot)
    {
        iprot.ReadStructBegin();
        while (true)
        {
            TField field = iprot.ReadFieldBegin();
            if (field.Type == TType.Stop)
            {
                break;
            }
            switch (field.ID)
            {
                case 1:
                    if (field.Type == TType.List)
                    {
                        this.Rewards = new List<MsgReward>();
                        TList list = iprot.ReadListBegin();
                        for (int index = 0; index < list.Count; index++)
                        {
                            MsgReward item = new MsgReward();
                            item.Read(iprot);
                            this.Rewards.Add(item);
                        }
                        iprot.ReadListEnd();
                    }
                    else
                    {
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
    /// A null or unflagged list produces only the envelope and the Stop marker.
    /// </summary>
    public void Write(TProtocol oprot)
    {
        TStruct struct2 = new TStruct("MsgTriggerOpenchapterResponse");
        oprot.WriteStructBegin(struct2);
        TField field = new TField();
        if ((this.Rewards != null) && this.__isset.rewards)
        {
            field.Name = "rewards";
            field.Type = TType.List;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteListBegin(new TList(TType.Struct, this.Rewards.Count));
            foreach (MsgReward reward in this.Rewards)
            {
                reward.Write(oprot);
            }
            oprot.WriteListEnd();
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString()
    {
        StringBuilder builder = new StringBuilder("MsgTriggerOpenchapterResponse(");
        builder.Append("Rewards: ");
        builder.Append(this.Rewards);
        builder.Append(")");
        return builder.ToString();
    }

    [Serializable]
    public struct Isset
    {
        public bool rewards;
    }
}


/// <summary>
/// Request carrying an episode ID at field 1 and save data as a plain string at field 2.
/// </summary>
[Serializable]
public class MsgTriggerSetsaveRequest : TBase
{
    private string _episode_id;
    private string _save_data;
    public Isset __isset;

    public MsgTriggerSetsaveRequest()
    {
    }

    public string Episode_id
    {
        get
        {
            return this._episode_id;
        }
        set
        {
            this.__isset.episode_id = true;
            this._episode_id = value;
        }
    }

    public string Save_data
    {
        get
        {
            return this._save_data;
        }
        set
        {
            this.__isset.save_data = true;
            this._save_data = value;
        }
    }

    /// <summary>
    /// use_schema selects "1" and "2", or "episode_id" and "save_data". The save payload is taken
    /// as a string as it stands, with no parsing here.
    /// </summary>
    public void Read(JsonData _v_a_l_u_e, bool use_schema)
    {
        string str = null;
        if (use_schema)
        {
            str = "1";
        }
        else
        {
            str = "episode_id";
        }
        if (_v_a_l_u_e[str] != null)
        {
            this.__isset.episode_id = true;
            this._episode_id = (string) _v_a_l_u_e[str];
        }
        string str2 = null;
        if (use_schema)
        {
            str2 = "2";
        }
        else
        {
            str2 = "save_data";
        }
        if (_v_a_l_u_e[str2] != null)
        {
            this.__isset.save_data = true;
            this._save_data = (string) _v_a_l_u_e[str2];
        }
    }

    public void Read(TProtocol iprot)
    {
        iprot.ReadStructBegin();
        while (true)
        {
            TField field = iprot.ReadFieldBegin();
            if (field.Type == TType.Stop)
            {
                break;
            }
            switch (field.ID)
            {
                case 1:
                    if (field.Type == TType.String)
                    {
                        this.Episode_id = iprot.ReadString();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;

                case 2:
                    if (field.Type == TType.String)
                    {
                        // Stored exactly as read from the wire. Any structure inside the string is
                        // left to whatever consumes Save_data.
                        this.Save_data = iprot.ReadString();
                    }
                    else
                    {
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

    public void Write(TProtocol oprot)
    {
        TStruct struct2 = new TStruct("MsgTriggerSetsaveRequest");
        oprot.WriteStructBegin(struct2);
        TField field = new TField();
        if ((this.Episode_id != null) && this.__isset.episode_id)
        {
            field.Name = "episode_id";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(this.Episode_id);
            oprot.WriteFieldEnd();
        }
        // The save string is sent only when flagged and non-null. An empty but non-null string is
        // still written.
        if ((this.Save_data != null) && this.__isset.save_data)
        {
            field.Name = "save_data";
            field.Type = TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(this.Save_data);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString()
    {
        StringBuilder builder = new StringBuilder("MsgTriggerSetsaveRequest(");
        builder.Append("Episode_id: ");
        builder.Append(this.Episode_id);
        builder.Append(",Save_data: ");
        builder.Append(this.Save_data);
        builder.Append(")");
        return builder.ToString();
    }

    [Serializable]
    public struct Isset
    {
        public bool episode_id;
        public bool save_data;
    }
}


/// <summary>
/// Request with a list of button ID strings at field 1. Unlike the other list types, its elements
/// are plain strings handled inline rather than nested structs.
/// </summary>
[Serializable]
public class MsgTriggerUnlockbuttonRequest : TBase
{
    private List<string> _button_ids;
    public Isset __isset;

    public MsgTriggerUnlockbuttonRequest()
    {
    }

    public List<string> Button_ids
    {
        get
        {
            return this._button_ids;
        }
        set
        {
            this.__isset.button_ids = true;
            this._button_ids = value;
        }
    }

    public void Read(JsonData _v_a_l_u_e, bool use_schema)
    {
        string str = null;
        if (use_schema)
        {
            str = "1";
        }
        else
        {
            str = "button_ids";
        }
        if (_v_a_l_u_e[str] != null)
        {
            this.__isset.button_ids = true;
            this._button_ids = new List<string>();
            JsonData data = _v_a_l_u_e[str];
            for (int i = 0; i < data.Count; i++)
            {
                // Each element is converted directly, so every array entry is expected to be a
                // JSON string. For example, ["b1","b2"] yields two IDs in that order.
                this._button_ids.Add((string) data[i]);
            }
        }
    }

    public void Read(TProtocol iprot)
    {
        iprot.ReadStructBegin();
        while (true)
        {
            TField field = iprot.ReadFieldBegin();
            if (field.Type == TType.Stop)
            {
                break;
            }
            switch (field.ID)
            {
                case 1:
                    if (field.Type == TType.List)
                    {
                        this.Button_ids = new List<string>();
                        TList list = iprot.ReadListBegin();
                        for (int index = 0; index < list.Count; index++)
                        {
                            string item = null;
                            // Strings are added in stream order, keeping the sender's ordering and
                            // any duplicates.
                            item = iprot.ReadString();
                            this.Button_ids.Add(item);
                        }
                        iprot.ReadListEnd();
                    }
                    else
                    {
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

    public void Write(TProtocol oprot)
    {
        TStruct struct2 = new TStruct("MsgTriggerUnlockbuttonRequest");
        oprot.WriteStructBegin(struct2);
        TField field = new TField();
        if ((this.Button_ids != null) && this.__isset.button_ids)
        {
            field.Name = "button_ids";
            field.Type = TType.List;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            // The header declares String elements, matching the ReadString calls on the reading
            // side.
            oprot.WriteListBegin(new TList(TType.String, this.Button_ids.Count));
            foreach (string str in this.Button_ids)
            {
                oprot.WriteString(str);
            }
            oprot.WriteListEnd();
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString()
    {
        StringBuilder builder = new StringBuilder("MsgTriggerUnlockbuttonRequest(");
        builder.Append("Button_ids: ");
        // Prints the list's type name rather than its button IDs.
        builder.Append(this.Button_ids);
        builder.Append(")");
        return builder.ToString();
    }

    [Serializable]
    public struct Isset
    {
        public bool button_ids;
    }
}
