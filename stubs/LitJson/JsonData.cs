// Stand-in for LitJson: one JSON value (object, array, string, number, bool). Unlike LitJson, reading an
// absent key of an object gives null, as the generated Read(JsonData, bool use_schema) of the messages
// expects (a field absent from an answer keeps its value).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace LitJson
{
	public class JsonData : IEnumerable
	{
		private JsonType type;
		private Dictionary<string, JsonData> inst_object;
		private List<string> object_keys;
		private List<JsonData> inst_array;
		private string inst_string;
		private long inst_number;
		private double inst_double;
		private bool inst_boolean;

		public JsonData()
		{
		}

		public JsonData(bool boolean)
		{
			type = JsonType.Boolean;
			inst_boolean = boolean;
		}

		public JsonData(double number)
		{
			type = JsonType.Double;
			inst_double = number;
		}

		public JsonData(int number)
		{
			type = JsonType.Int;
			inst_number = number;
		}

		public JsonData(long number)
		{
			type = JsonType.Long;
			inst_number = number;
		}

		public JsonData(string str)
		{
			type = JsonType.String;
			inst_string = str;
		}

		public JsonData(object obj)
		{
			if (obj is bool)
			{
				type = JsonType.Boolean;
				inst_boolean = (bool)obj;
			}
			else if (obj is double || obj is float || obj is decimal)
			{
				type = JsonType.Double;
				inst_double = Convert.ToDouble(obj, CultureInfo.InvariantCulture);
			}
			else if (obj is int || obj is short || obj is sbyte || obj is byte || obj is ushort)
			{
				type = JsonType.Int;
				inst_number = Convert.ToInt64(obj, CultureInfo.InvariantCulture);
			}
			else if (obj is long || obj is uint || obj is ulong)
			{
				type = JsonType.Long;
				inst_number = Convert.ToInt64(obj, CultureInfo.InvariantCulture);
			}
			else if (obj is string)
			{
				type = JsonType.String;
				inst_string = (string)obj;
			}
			else
			{
				throw new ArgumentException("Unable to wrap the given object with JsonData");
			}
		}

		public int Count
		{
			get
			{
				if (type == JsonType.Array)
				{
					return inst_array.Count;
				}
				if (type == JsonType.Object)
				{
					return inst_object.Count;
				}
				throw new InvalidOperationException("Instance of JsonData is not a collection");
			}
		}

		public bool IsArray { get { return type == JsonType.Array; } }
		public bool IsDouble { get { return type == JsonType.Double; } }
		public bool IsObject { get { return type == JsonType.Object; } }
		public bool IsString { get { return type == JsonType.String; } }

		public ICollection<string> Keys
		{
			get
			{
				EnsureDictionary();
				return object_keys.AsReadOnly();
			}
		}

		// An absent key reads as null.
		public JsonData this[string prop_name]
		{
			get
			{
				EnsureDictionary();
				JsonData value;
				inst_object.TryGetValue(prop_name, out value);
				return value;
			}
			set
			{
				EnsureDictionary();
				if (!inst_object.ContainsKey(prop_name))
				{
					object_keys.Add(prop_name);
				}
				inst_object[prop_name] = value;
			}
		}

		public JsonData this[int index]
		{
			get
			{
				if (type == JsonType.Object)
				{
					return inst_object[object_keys[index]];
				}
				EnsureList();
				return inst_array[index];
			}
			set
			{
				if (type == JsonType.Object)
				{
					inst_object[object_keys[index]] = value;
					return;
				}
				EnsureList();
				inst_array[index] = value;
			}
		}

		public JsonType GetJsonType()
		{
			return type;
		}

		public void SetJsonType(JsonType type)
		{
			if (this.type == type)
			{
				return;
			}
			inst_object = null;
			object_keys = null;
			inst_array = null;
			if (type == JsonType.Object)
			{
				inst_object = new Dictionary<string, JsonData>();
				object_keys = new List<string>();
			}
			else if (type == JsonType.Array)
			{
				inst_array = new List<JsonData>();
			}
			this.type = type;
		}

		public int Add(object value)
		{
			EnsureList();
			inst_array.Add(ToJsonData(value));
			return inst_array.Count - 1;
		}

		// Arrays enumerate their values, objects their KeyValuePair<string, JsonData> entries in order.
		public IEnumerator GetEnumerator()
		{
			if (type == JsonType.Array)
			{
				return inst_array.GetEnumerator();
			}
			if (type == JsonType.Object)
			{
				return Entries().GetEnumerator();
			}
			throw new InvalidOperationException("Instance of JsonData is not a collection");
		}

		private IEnumerable<KeyValuePair<string, JsonData>> Entries()
		{
			foreach (string key in object_keys)
			{
				yield return new KeyValuePair<string, JsonData>(key, inst_object[key]);
			}
		}

		private void EnsureDictionary()
		{
			if (type == JsonType.None)
			{
				SetJsonType(JsonType.Object);
			}
			if (type != JsonType.Object)
			{
				throw new InvalidOperationException("Instance of JsonData is not a dictionary");
			}
		}

		private void EnsureList()
		{
			if (type == JsonType.None)
			{
				SetJsonType(JsonType.Array);
			}
			if (type != JsonType.Array)
			{
				throw new InvalidOperationException("Instance of JsonData is not a list");
			}
		}

		private static JsonData ToJsonData(object obj)
		{
			if (obj == null)
			{
				return null;
			}
			if (obj is JsonData)
			{
				return (JsonData)obj;
			}
			return new JsonData(obj);
		}

		public static implicit operator JsonData(bool data)
		{
			return new JsonData(data);
		}

		public static implicit operator JsonData(double data)
		{
			return new JsonData(data);
		}

		public static implicit operator JsonData(int data)
		{
			return new JsonData(data);
		}

		public static implicit operator JsonData(long data)
		{
			return new JsonData(data);
		}

		public static implicit operator JsonData(string data)
		{
			return data == null ? null : new JsonData(data);
		}

		public static explicit operator bool(JsonData data)
		{
			if (data.type != JsonType.Boolean)
			{
				throw new InvalidCastException("Instance of JsonData doesn't hold a boolean");
			}
			return data.inst_boolean;
		}

		public static explicit operator double(JsonData data)
		{
			if (data.type == JsonType.Int || data.type == JsonType.Long)
			{
				return data.inst_number;
			}
			if (data.type != JsonType.Double)
			{
				throw new InvalidCastException("Instance of JsonData doesn't hold a double");
			}
			return data.inst_double;
		}

		public static explicit operator int(JsonData data)
		{
			return checked((int)(long)data);
		}

		public static explicit operator long(JsonData data)
		{
			if (data.type != JsonType.Int && data.type != JsonType.Long)
			{
				throw new InvalidCastException("Instance of JsonData doesn't hold an int or a long");
			}
			return data.inst_number;
		}

		public static explicit operator string(JsonData data)
		{
			if (data == null)
			{
				return null;
			}
			if (data.type != JsonType.String)
			{
				throw new InvalidCastException("Instance of JsonData doesn't hold a string");
			}
			return data.inst_string;
		}

		public static explicit operator short(JsonData data)
		{
			return checked((short)(long)data);
		}

		public static explicit operator sbyte(JsonData data)
		{
			return checked((sbyte)(long)data);
		}

		public string ToJson()
		{
			StringBuilder sb = new StringBuilder();
			WriteJson(sb);
			return sb.ToString();
		}

		internal void WriteJson(StringBuilder sb)
		{
			switch (type)
			{
				case JsonType.Object:
					sb.Append('{');
					for (int i = 0; i < object_keys.Count; i++)
					{
						if (i > 0)
						{
							sb.Append(',');
						}
						JsonMapper.WriteString(sb, object_keys[i]);
						sb.Append(':');
						WriteJson(sb, inst_object[object_keys[i]]);
					}
					sb.Append('}');
					break;
				case JsonType.Array:
					sb.Append('[');
					for (int i = 0; i < inst_array.Count; i++)
					{
						if (i > 0)
						{
							sb.Append(',');
						}
						WriteJson(sb, inst_array[i]);
					}
					sb.Append(']');
					break;
				case JsonType.String:
					JsonMapper.WriteString(sb, inst_string);
					break;
				case JsonType.Int:
				case JsonType.Long:
					sb.Append(inst_number.ToString(CultureInfo.InvariantCulture));
					break;
				case JsonType.Double:
					JsonMapper.WriteDouble(sb, inst_double);
					break;
				case JsonType.Boolean:
					sb.Append(inst_boolean ? "true" : "false");
					break;
				default:
					sb.Append("null");
					break;
			}
		}

		private static void WriteJson(StringBuilder sb, JsonData data)
		{
			if (data == null)
			{
				sb.Append("null");
			}
			else
			{
				data.WriteJson(sb);
			}
		}

		public override string ToString()
		{
			switch (type)
			{
				case JsonType.Object: return "JsonData object";
				case JsonType.Array: return "JsonData array";
				case JsonType.String: return inst_string;
				case JsonType.Int:
				case JsonType.Long: return inst_number.ToString(CultureInfo.InvariantCulture);
				case JsonType.Double: return inst_double.ToString(CultureInfo.InvariantCulture);
				case JsonType.Boolean: return inst_boolean.ToString();
				default: return "Uninitialized JsonData";
			}
		}
	}
}
