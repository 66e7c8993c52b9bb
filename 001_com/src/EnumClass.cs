using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

/// <summary>
/// A closed set of named values, like an enum that carries a text id. Each subclass declares its
/// values as static readonly fields; they are numbered (ordinal) in the order they are made.
/// </summary>
[Serializable]
public abstract class EnumClass<T> where T : EnumClass<T>
{
    private static readonly List<T> values = new List<T>();
    private static readonly Dictionary<string, T> byId = new Dictionary<string, T>();
    private static IList<T> readOnlyValues;

    public readonly string id;
    public readonly string name;
    public readonly int ordinal;

    protected EnumClass()
    {
    }

    protected EnumClass(string id) : this(id, id)
    {
    }

    protected EnumClass(string id, string name)
    {
        this.id = id;
        this.name = name;
        this.ordinal = values.Count;
        values.Add((T)this);
        if (!byId.ContainsKey(id))
        {
            byId[id] = (T)this;
        }
    }

    protected EnumClass(string id, int ordinal) : this(id, id)
    {
        this.ordinal = ordinal;
    }

    /// <summary>
    /// Runs the subclass's static initializer, so its values exist before they are looked up
    /// through this class.
    /// </summary>
    private static void Init()
    {
        RuntimeHelpers.RunClassConstructor(typeof(T).TypeHandle);
    }

    public static IList<T> Values
    {
        get
        {
            Init();
            if (readOnlyValues == null || readOnlyValues.Count != values.Count)
            {
                readOnlyValues = values.AsReadOnly();
            }
            return readOnlyValues;
        }
    }

    public static int Size
    {
        get { return Values.Count; }
    }

    /// <summary>
    /// The value whose id is the text, or null.
    /// </summary>
    public static T Parse(string id)
    {
        return Parse(id, null);
    }

    public static T Parse(string id, T defaultValue)
    {
        Init();
        T t;
        if (id != null && byId.TryGetValue(id, out t))
        {
            return t;
        }
        return defaultValue;
    }

    public static T ParseIgnoreCase(string id)
    {
        Init();
        if (id == null)
        {
            return null;
        }
        foreach (T t in values)
        {
            if (string.Equals(t.id, id, StringComparison.OrdinalIgnoreCase))
            {
                return t;
            }
        }
        return null;
    }

    public string ToText()
    {
        return id;
    }

    public int GetOrdinal()
    {
        return ordinal;
    }

    public override string ToString()
    {
        return id;
    }

    /// <summary>
    /// The value whose id is the text (null when none is), by a cast: (BuildingId)"PALACE".
    /// </summary>
    public static explicit operator EnumClass<T>(string id)
    {
        return Parse(id);
    }

    /// <summary>
    /// A value stands for its id where text is wanted: compared with or passed as a string.
    /// </summary>
    public static implicit operator string(EnumClass<T> e)
    {
        return e == null ? null : e.id;
    }
}
