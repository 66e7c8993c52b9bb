/*
 * Writes each value as a one-byte tag followed by its payload, recursing into elements and fields,
 * and Read walks the same layout back, so Write and Read must keep matching payload layouts. Enum,
 * collection and object types are stored as their full name plus assembly name and found again
 * with Type.GetType. Primitives use BinaryWriter's little-endian forms and strings its
 * length-prefixed UTF-8 form. Objects are stored as a field count and name-value pairs, which lets
 * Read skip fields the type no longer has.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using UnityEngine;

namespace valvanor.io
{
    /// <summary>
    /// Saves an object graph (a tree: no shared or circular references) as bytes and reads it back:
    /// every instance field of an object, private ones and those of its base classes too, by name;
    /// lists, arrays and dictionaries by their elements; numbers, text and enums as values. An object
    /// is made again without running a constructor, as the saved fields make it. A field that is
    /// marked [NonSerialized], or that the type no longer has, is left out.
    /// </summary>
    public class BinarySerializer
    {
        /// <summary>
        /// Each tag is stored as its byte value, which is its position here; for example, Int is 4.
        /// Reordering or inserting tags changes the meaning of saved data, so new tags belong at
        /// the end.
        /// </summary>
        private enum Tag : byte
        {
            Null, Bool, Byte, Short, Int, Long, Float, Double, String, Enum, Bytes, List, Array, Dictionary, Object, Char, UInt, ULong
        }

        private readonly byte[] data;

        public BinarySerializer(byte[] data)
        {
            this.data = data;
        }

        public BinarySerializer(TextAsset asset) : this(asset.bytes)
        {
        }

        public T Deserialize<T>()
        {
            using (BinaryReader r = new BinaryReader(new MemoryStream(data), Encoding.UTF8))
            {
                // The cast throws InvalidCastException when the saved root is not a T.
                return (T)Read(r);
            }
        }

        public static byte[] Serialize(object o)
        {
            MemoryStream stream = new MemoryStream();
            // Disposing the writer flushes it into the stream, and MemoryStream.ToArray still
            // works after the stream is closed.
            using (BinaryWriter w = new BinaryWriter(stream, Encoding.UTF8))
            {
                Write(w, o);
            }
            return stream.ToArray();
        }

        private static IEnumerable<FieldInfo> Fields(Type type)
        {
            // Walks from the type up its base chain, stopping before object. DeclaredOnly keeps an
            // inherited field from being listed once for each level.
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!f.IsDefined(typeof(NonSerializedAttribute), false))
                    {
                        yield return f;
                    }
                }
            }
        }

        private static string FieldKey(FieldInfo f)
        {
            // Prefixing the declaring type's short name keeps a base class's private field apart
            // from a subclass field of the same name, for example Base.id and Derived.id.
            return f.DeclaringType.Name + "." + f.Name;
        }

        private static void WriteType(BinaryWriter w, Type type)
        {
            // The name takes the form Type.GetType accepts, with the assembly's simple name and no
            // version.
            w.Write(type.FullName + ", " + type.Assembly.GetName().Name);
        }

        private static Type ReadType(BinaryReader r)
        {
            string name = r.ReadString();
            Type type = Type.GetType(name);
            if (type == null)
            {
                throw new SerializationException("Unknown type " + name);
            }
            return type;
        }

        private static void Write(BinaryWriter w, object o)
        {
            if (o == null)
            {
                w.Write((byte)Tag.Null);
                return;
            }
            Type type = o.GetType();
            // Enums are tested before the TypeCode switch because GetTypeCode of an enum gives its
            // underlying type, which would lose the enum type. Their value is widened to a long.
            if (type.IsEnum)
            {
                w.Write((byte)Tag.Enum);
                WriteType(w, type);
                w.Write(Convert.ToInt64(o));
                return;
            }
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Boolean: w.Write((byte)Tag.Bool); w.Write((bool)o); return;
                case TypeCode.Byte: w.Write((byte)Tag.Byte); w.Write((byte)o); return;
                case TypeCode.Int16: w.Write((byte)Tag.Short); w.Write((short)o); return;
                case TypeCode.Int32: w.Write((byte)Tag.Int); w.Write((int)o); return;
                case TypeCode.Int64: w.Write((byte)Tag.Long); w.Write((long)o); return;
                case TypeCode.UInt32: w.Write((byte)Tag.UInt); w.Write((uint)o); return;
                case TypeCode.UInt64: w.Write((byte)Tag.ULong); w.Write((ulong)o); return;
                case TypeCode.Single: w.Write((byte)Tag.Float); w.Write((float)o); return;
                case TypeCode.Double: w.Write((byte)Tag.Double); w.Write((double)o); return;
                case TypeCode.Char: w.Write((byte)Tag.Char); w.Write((char)o); return;
                case TypeCode.String: w.Write((byte)Tag.String); w.Write((string)o); return;
            }
            // byte[] is tested before the general array branch so it is written as a length and
            // raw bytes, not as one tagged element per byte: 3 bytes take 1 + 4 + 3 = 8 bytes.
            if (o is byte[])
            {
                byte[] bytes = (byte[])o;
                w.Write((byte)Tag.Bytes);
                w.Write(bytes.Length);
                w.Write(bytes);
            }
            else if (type.IsArray)
            {
                Array a = (Array)o;
                w.Write((byte)Tag.Array);
                // Only the element type is stored, and Read creates the array from it and the
                // count with Array.CreateInstance.
                WriteType(w, type.GetElementType());
                w.Write(a.Length);
                foreach (object e in a)
                {
                    Write(w, e);
                }
            }
            else if (o is IDictionary)
            {
                // Dictionaries are handled before lists. Each entry is written key first, then
                // value, each with its own tag.
                IDictionary d = (IDictionary)o;
                w.Write((byte)Tag.Dictionary);
                WriteType(w, type);
                w.Write(d.Count);
                foreach (DictionaryEntry e in d)
                {
                    Write(w, e.Key);
                    Write(w, e.Value);
                }
            }
            else if (o is IList)
            {
                IList l = (IList)o;
                w.Write((byte)Tag.List);
                // The list's own type is stored so Read can create it with
                // Activator.CreateInstance, which needs a public parameterless constructor.
                WriteType(w, type);
                w.Write(l.Count);
                foreach (object e in l)
                {
                    Write(w, e);
                }
            }
            else
            {
                // Any other type is written as its fields. The count comes first so Read knows how
                // many name-value pairs follow.
                List<FieldInfo> fields = new List<FieldInfo>(Fields(type));
                w.Write((byte)Tag.Object);
                WriteType(w, type);
                w.Write(fields.Count);
                foreach (FieldInfo f in fields)
                {
                    w.Write(FieldKey(f));
                    Write(w, f.GetValue(o));
                }
            }
        }

        private static object Read(BinaryReader r)
        {
            Tag tag = (Tag)r.ReadByte();
            switch (tag)
            {
                case Tag.Null: return null;
                case Tag.Bool: return r.ReadBoolean();
                case Tag.Byte: return r.ReadByte();
                case Tag.Short: return r.ReadInt16();
                case Tag.Int: return r.ReadInt32();
                case Tag.Long: return r.ReadInt64();
                case Tag.UInt: return r.ReadUInt32();
                case Tag.ULong: return r.ReadUInt64();
                case Tag.Float: return r.ReadSingle();
                case Tag.Double: return r.ReadDouble();
                case Tag.Char: return r.ReadChar();
                case Tag.String: return r.ReadString();
                case Tag.Enum:
                    {
                        Type type = ReadType(r);
                        // Enum.ToObject turns the stored long back into a value of the enum type.
                        return Enum.ToObject(type, r.ReadInt64());
                    }
                case Tag.Bytes: return r.ReadBytes(r.ReadInt32());
                case Tag.Array:
                    {
                        Type element = ReadType(r);
                        Array a = Array.CreateInstance(element, r.ReadInt32());
                        for (int i = 0; i < a.Length; i++)
                        {
                            a.SetValue(Read(r), i);
                        }
                        return a;
                    }
                case Tag.List:
                    {
                        // Elements are added in their saved order to a list made by the type's
                        // parameterless constructor.
                        IList l = (IList)Activator.CreateInstance(ReadType(r));
                        int count = r.ReadInt32();
                        for (int i = 0; i < count; i++)
                        {
                            l.Add(Read(r));
                        }
                        return l;
                    }
                case Tag.Dictionary:
                    {
                        IDictionary d = (IDictionary)Activator.CreateInstance(ReadType(r));
                        int count = r.ReadInt32();
                        for (int i = 0; i < count; i++)
                        {
                            object key = Read(r);
                            // The indexer sets each key, so a repeated key keeps the last value
                            // instead of throwing.
                            d[key] = Read(r);
                        }
                        return d;
                    }
                case Tag.Object:
                    {
                        Type type = ReadType(r);
                        // No constructor or field initializer runs, so a field absent from the
                        // data keeps its type's default, such as 0 or null.
                        object o = RuntimeHelpers.GetUninitializedObject(type);
                        Dictionary<string, FieldInfo> fields = new Dictionary<string, FieldInfo>();
                        foreach (FieldInfo f in Fields(type))
                        {
                            fields[FieldKey(f)] = f;
                        }
                        int count = r.ReadInt32();
                        for (int i = 0; i < count; i++)
                        {
                            string key = r.ReadString();
                            // The value is read even when no field matches, so the reader stays
                            // aligned with the next pair.
                            object value = Read(r);
                            FieldInfo f;
                            if (fields.TryGetValue(key, out f))
                            {
                                f.SetValue(o, value);
                            }
                        }
                        return o;
                    }
            }
            // A tag byte outside the enum, such as one from corrupt or foreign data, ends here.
            throw new SerializationException("Bad tag " + tag);
        }
    }

    public class SerializationException : Exception
    {
        public SerializationException(string message) : base(message)
        {
        }
    }
}
