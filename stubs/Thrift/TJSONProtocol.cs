// Stand-in for the Thrift C# library (0.9.3 synchronous API): the Thrift JSON protocol, written from the
// public description of its wire form. A struct is an object keyed by field id, each value an object
// {"<type>": value}; a list or set is ["<type>", count, values...]; a map is
// ["<key type>", "<value type>", count, {key: value...}]; bools are 1/0; binary is base64; numbers that
// stand as object keys are quoted.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Thrift.Transport;

namespace Thrift.Protocol
{
	public class TJSONProtocol : TProtocol
	{
		private static readonly byte[] COMMA = { (byte)',' };
		private static readonly byte[] COLON = { (byte)':' };
		private static readonly byte[] LBRACE = { (byte)'{' };
		private static readonly byte[] RBRACE = { (byte)'}' };
		private static readonly byte[] LBRACKET = { (byte)'[' };
		private static readonly byte[] RBRACKET = { (byte)']' };
		private static readonly byte[] QUOTE = { (byte)'"' };

		private readonly Stack<JSONBaseContext> contextStack = new Stack<JSONBaseContext>();
		private JSONBaseContext context;
		private readonly LookaheadReader reader;

		public TJSONProtocol(TTransport trans)
			: base(trans)
		{
			context = new JSONBaseContext(this);
			reader = new LookaheadReader(this);
		}

		/// <summary>Makes a JSON protocol over a transport (the API client's way of getting one).</summary>
		public class Factory
		{
			public TProtocol GetProtocol(TTransport trans)
			{
				return new TJSONProtocol(trans);
			}
		}

		// Separators between the values of the current JSON array or object.
		protected class JSONBaseContext
		{
			protected TJSONProtocol proto;

			public JSONBaseContext(TJSONProtocol proto)
			{
				this.proto = proto;
			}

			public virtual void Write()
			{
			}

			public virtual void Read()
			{
			}

			public virtual bool EscapeNumbers()
			{
				return false;
			}
		}

		protected class JSONListContext : JSONBaseContext
		{
			private bool first = true;

			public JSONListContext(TJSONProtocol proto)
				: base(proto)
			{
			}

			public override void Write()
			{
				if (first)
				{
					first = false;
				}
				else
				{
					proto.trans.Write(COMMA);
				}
			}

			public override void Read()
			{
				if (first)
				{
					first = false;
				}
				else
				{
					proto.ReadJSONSyntaxChar(COMMA[0]);
				}
			}
		}

		// Keys and values alternate: a key is preceded by ',' (but the first), a value by ':'.
		protected class JSONPairContext : JSONBaseContext
		{
			private bool first = true;
			private bool colon = true;

			public JSONPairContext(TJSONProtocol proto)
				: base(proto)
			{
			}

			public override void Write()
			{
				if (first)
				{
					first = false;
					colon = true;
				}
				else
				{
					proto.trans.Write(colon ? COLON : COMMA);
					colon = !colon;
				}
			}

			public override void Read()
			{
				if (first)
				{
					first = false;
					colon = true;
				}
				else
				{
					proto.ReadJSONSyntaxChar(colon ? COLON[0] : COMMA[0]);
					colon = !colon;
				}
			}

			public override bool EscapeNumbers()
			{
				return colon;
			}
		}

		// One byte of lookahead over the transport.
		protected class LookaheadReader
		{
			private readonly TJSONProtocol proto;
			private bool hasData;
			private readonly byte[] data = new byte[1];

			public LookaheadReader(TJSONProtocol proto)
			{
				this.proto = proto;
			}

			public byte Read()
			{
				if (hasData)
				{
					hasData = false;
				}
				else
				{
					proto.trans.ReadAll(data, 0, 1);
				}
				return data[0];
			}

			public byte Peek()
			{
				if (!hasData)
				{
					proto.trans.ReadAll(data, 0, 1);
				}
				hasData = true;
				return data[0];
			}
		}

		private void PushContext(JSONBaseContext c)
		{
			contextStack.Push(context);
			context = c;
		}

		private void PopContext()
		{
			context = contextStack.Pop();
		}

		private static string GetTypeNameForTypeID(TType typeID)
		{
			switch (typeID)
			{
				case TType.Bool: return "tf";
				case TType.Byte: return "i8";
				case TType.I16: return "i16";
				case TType.I32: return "i32";
				case TType.I64: return "i64";
				case TType.Double: return "dbl";
				case TType.String: return "str";
				case TType.Struct: return "rec";
				case TType.Map: return "map";
				case TType.Set: return "set";
				case TType.List: return "lst";
				default:
					throw new TProtocolException(TProtocolException.NOT_IMPLEMENTED, "Unrecognized type " + (int)typeID);
			}
		}

		private static TType GetTypeIDForTypeName(byte[] name)
		{
			switch (Encoding.UTF8.GetString(name))
			{
				case "tf": return TType.Bool;
				case "i8": return TType.Byte;
				case "i16": return TType.I16;
				case "i32": return TType.I32;
				case "i64": return TType.I64;
				case "dbl": return TType.Double;
				case "str": return TType.String;
				case "rec": return TType.Struct;
				case "map": return TType.Map;
				case "set": return TType.Set;
				case "lst": return TType.List;
				default:
					throw new TProtocolException(TProtocolException.NOT_IMPLEMENTED, "Unrecognized type " + Encoding.UTF8.GetString(name));
			}
		}

		protected void ReadJSONSyntaxChar(byte b)
		{
			byte ch = reader.Read();
			if (ch != b)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA, "Unexpected character: " + (char)ch);
			}
		}

		// Writing

		private void WriteJSONString(byte[] b)
		{
			context.Write();
			trans.Write(QUOTE);
			foreach (byte c in b)
			{
				switch (c)
				{
					case (byte)'"': trans.Write(new[] { (byte)'\\', (byte)'"' }); break;
					case (byte)'\\': trans.Write(new[] { (byte)'\\', (byte)'\\' }); break;
					case (byte)'\b': trans.Write(new[] { (byte)'\\', (byte)'b' }); break;
					case (byte)'\f': trans.Write(new[] { (byte)'\\', (byte)'f' }); break;
					case (byte)'\n': trans.Write(new[] { (byte)'\\', (byte)'n' }); break;
					case (byte)'\r': trans.Write(new[] { (byte)'\\', (byte)'r' }); break;
					case (byte)'\t': trans.Write(new[] { (byte)'\\', (byte)'t' }); break;
					default:
						if (c < 0x20)
						{
							trans.Write(Encoding.ASCII.GetBytes("\\u00" + c.ToString("x2")));
						}
						else
						{
							trans.Write(new[] { c });
						}
						break;
				}
			}
			trans.Write(QUOTE);
		}

		private void WriteJSONInteger(long num)
		{
			context.Write();
			bool escapeNum = context.EscapeNumbers();
			if (escapeNum)
			{
				trans.Write(QUOTE);
			}
			trans.Write(Encoding.ASCII.GetBytes(num.ToString(CultureInfo.InvariantCulture)));
			if (escapeNum)
			{
				trans.Write(QUOTE);
			}
		}

		private void WriteJSONDouble(double num)
		{
			context.Write();
			string str;
			bool special = true;
			if (double.IsNaN(num))
			{
				str = "NaN";
			}
			else if (double.IsPositiveInfinity(num))
			{
				str = "Infinity";
			}
			else if (double.IsNegativeInfinity(num))
			{
				str = "-Infinity";
			}
			else
			{
				str = num.ToString("R", CultureInfo.InvariantCulture);
				special = false;
			}
			bool escapeNum = special || context.EscapeNumbers();
			if (escapeNum)
			{
				trans.Write(QUOTE);
			}
			trans.Write(Encoding.ASCII.GetBytes(str));
			if (escapeNum)
			{
				trans.Write(QUOTE);
			}
		}

		private void WriteJSONBase64(byte[] b)
		{
			context.Write();
			trans.Write(QUOTE);
			// The library writes Thrift JSON base64 without '=' padding, but
			// Convert.ToBase64String pads here, so binary fields from this stub can end in one or
			// two extra '=' characters.
			trans.Write(Encoding.ASCII.GetBytes(Convert.ToBase64String(b)));
			trans.Write(QUOTE);
		}

		private void WriteJSONObjectStart()
		{
			context.Write();
			trans.Write(LBRACE);
			PushContext(new JSONPairContext(this));
		}

		private void WriteJSONObjectEnd()
		{
			PopContext();
			trans.Write(RBRACE);
		}

		private void WriteJSONArrayStart()
		{
			context.Write();
			trans.Write(LBRACKET);
			PushContext(new JSONListContext(this));
		}

		private void WriteJSONArrayEnd()
		{
			PopContext();
			trans.Write(RBRACKET);
		}

		private void WriteTypeName(TType type)
		{
			WriteJSONString(Encoding.ASCII.GetBytes(GetTypeNameForTypeID(type)));
		}

		public override void WriteStructBegin(TStruct struc)
		{
			WriteJSONObjectStart();
		}

		public override void WriteStructEnd()
		{
			WriteJSONObjectEnd();
		}

		public override void WriteFieldBegin(TField field)
		{
			WriteJSONInteger(field.ID);
			WriteJSONObjectStart();
			WriteTypeName(field.Type);
		}

		public override void WriteFieldEnd()
		{
			WriteJSONObjectEnd();
		}

		public override void WriteFieldStop()
		{
		}

		public override void WriteMapBegin(TMap map)
		{
			WriteJSONArrayStart();
			WriteTypeName(map.KeyType);
			WriteTypeName(map.ValueType);
			WriteJSONInteger(map.Count);
			WriteJSONObjectStart();
		}

		public override void WriteMapEnd()
		{
			WriteJSONObjectEnd();
			WriteJSONArrayEnd();
		}

		public override void WriteListBegin(TList list)
		{
			WriteJSONArrayStart();
			WriteTypeName(list.ElementType);
			WriteJSONInteger(list.Count);
		}

		public override void WriteListEnd()
		{
			WriteJSONArrayEnd();
		}

		public override void WriteSetBegin(TSet set)
		{
			WriteJSONArrayStart();
			WriteTypeName(set.ElementType);
			WriteJSONInteger(set.Count);
		}

		public override void WriteSetEnd()
		{
			WriteJSONArrayEnd();
		}

		public override void WriteBool(bool b)
		{
			WriteJSONInteger(b ? 1 : 0);
		}

		public override void WriteByte(sbyte b)
		{
			WriteJSONInteger(b);
		}

		public override void WriteI16(short i16)
		{
			WriteJSONInteger(i16);
		}

		public override void WriteI32(int i32)
		{
			WriteJSONInteger(i32);
		}

		public override void WriteI64(long i64)
		{
			WriteJSONInteger(i64);
		}

		public override void WriteDouble(double d)
		{
			WriteJSONDouble(d);
		}

		public override void WriteString(string s)
		{
			WriteJSONString(Encoding.UTF8.GetBytes(s));
		}

		public override void WriteBinary(byte[] b)
		{
			WriteJSONBase64(b);
		}

		// Reading

		private byte[] ReadJSONString(bool skipContext)
		{
			MemoryStream buffer = new MemoryStream();
			char highSurrogate = '\0';
			if (!skipContext)
			{
				context.Read();
			}
			ReadJSONSyntaxChar(QUOTE[0]);
			while (true)
			{
				byte ch = reader.Read();
				if (ch == QUOTE[0])
				{
					break;
				}
				if (ch != (byte)'\\')
				{
					buffer.WriteByte(ch);
					continue;
				}
				ch = reader.Read();
				switch (ch)
				{
					case (byte)'"': buffer.WriteByte((byte)'"'); break;
					case (byte)'\\': buffer.WriteByte((byte)'\\'); break;
					case (byte)'/': buffer.WriteByte((byte)'/'); break;
					case (byte)'b': buffer.WriteByte((byte)'\b'); break;
					case (byte)'f': buffer.WriteByte((byte)'\f'); break;
					case (byte)'n': buffer.WriteByte((byte)'\n'); break;
					case (byte)'r': buffer.WriteByte((byte)'\r'); break;
					case (byte)'t': buffer.WriteByte((byte)'\t'); break;
					case (byte)'u':
						string hex = new string(new[] { (char)reader.Read(), (char)reader.Read(), (char)reader.Read(), (char)reader.Read() });
						char unit = (char)int.Parse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
						if (char.IsHighSurrogate(unit))
						{
							highSurrogate = unit;
						}
						else if (char.IsLowSurrogate(unit))
						{
							if (highSurrogate == '\0')
							{
								throw new TProtocolException(TProtocolException.INVALID_DATA, "Expected high surrogate char");
							}
							byte[] pair = Encoding.UTF8.GetBytes(new[] { highSurrogate, unit });
							buffer.Write(pair, 0, pair.Length);
							highSurrogate = '\0';
						}
						else
						{
							byte[] one = Encoding.UTF8.GetBytes(new[] { unit });
							buffer.Write(one, 0, one.Length);
						}
						break;
					default:
						throw new TProtocolException(TProtocolException.INVALID_DATA, "Expected control char");
				}
			}
			return buffer.ToArray();
		}

		private static bool IsJSONNumeric(byte b)
		{
			return (b >= (byte)'0' && b <= (byte)'9') || b == (byte)'+' || b == (byte)'-' || b == (byte)'.'
				|| b == (byte)'E' || b == (byte)'e';
		}

		private string ReadJSONNumericChars()
		{
			StringBuilder strbld = new StringBuilder();
			while (IsJSONNumeric(reader.Peek()))
			{
				strbld.Append((char)reader.Read());
			}
			return strbld.ToString();
		}

		private long ReadJSONInteger()
		{
			context.Read();
			bool escapeNum = context.EscapeNumbers();
			if (escapeNum)
			{
				ReadJSONSyntaxChar(QUOTE[0]);
			}
			string str = ReadJSONNumericChars();
			if (escapeNum)
			{
				ReadJSONSyntaxChar(QUOTE[0]);
			}
			long value;
			if (!long.TryParse(str, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA, "Bad data encountered in numeric data");
			}
			return value;
		}

		private double ReadJSONDouble()
		{
			context.Read();
			double value;
			if (reader.Peek() == QUOTE[0])
			{
				string str = Encoding.UTF8.GetString(ReadJSONString(true));
				switch (str)
				{
					case "NaN": return double.NaN;
					case "Infinity": return double.PositiveInfinity;
					case "-Infinity": return double.NegativeInfinity;
				}
				if (!context.EscapeNumbers()
					|| !double.TryParse(str, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
				{
					throw new TProtocolException(TProtocolException.INVALID_DATA, "Numeric data unexpectedly quoted");
				}
				return value;
			}
			if (context.EscapeNumbers())
			{
				ReadJSONSyntaxChar(QUOTE[0]);
			}
			if (!double.TryParse(ReadJSONNumericChars(), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA, "Bad data encountered in numeric data");
			}
			return value;
		}

		private byte[] ReadJSONBase64()
		{
			string str = Encoding.ASCII.GetString(ReadJSONString(false));
			// Adding '=' up to a multiple of four lets this reader decode both padded and unpadded
			// base64.
			while (str.Length % 4 != 0)
			{
				str += "=";
			}
			return Convert.FromBase64String(str);
		}

		private void ReadJSONObjectStart()
		{
			context.Read();
			ReadJSONSyntaxChar(LBRACE[0]);
			PushContext(new JSONPairContext(this));
		}

		private void ReadJSONObjectEnd()
		{
			ReadJSONSyntaxChar(RBRACE[0]);
			PopContext();
		}

		private void ReadJSONArrayStart()
		{
			context.Read();
			ReadJSONSyntaxChar(LBRACKET[0]);
			PushContext(new JSONListContext(this));
		}

		private void ReadJSONArrayEnd()
		{
			ReadJSONSyntaxChar(RBRACKET[0]);
			PopContext();
		}

		private TType ReadTypeName()
		{
			return GetTypeIDForTypeName(ReadJSONString(false));
		}

		public override TStruct ReadStructBegin()
		{
			ReadJSONObjectStart();
			return new TStruct();
		}

		public override void ReadStructEnd()
		{
			ReadJSONObjectEnd();
		}

		public override TField ReadFieldBegin()
		{
			TField field = new TField();
			if (reader.Peek() == RBRACE[0])
			{
				field.Type = TType.Stop;
			}
			else
			{
				field.ID = (short)ReadJSONInteger();
				ReadJSONObjectStart();
				field.Type = ReadTypeName();
			}
			return field;
		}

		public override void ReadFieldEnd()
		{
			ReadJSONObjectEnd();
		}

		public override TMap ReadMapBegin()
		{
			TMap map = new TMap();
			ReadJSONArrayStart();
			map.KeyType = ReadTypeName();
			map.ValueType = ReadTypeName();
			map.Count = (int)ReadJSONInteger();
			ReadJSONObjectStart();
			return map;
		}

		public override void ReadMapEnd()
		{
			ReadJSONObjectEnd();
			ReadJSONArrayEnd();
		}

		public override TList ReadListBegin()
		{
			TList list = new TList();
			ReadJSONArrayStart();
			list.ElementType = ReadTypeName();
			list.Count = (int)ReadJSONInteger();
			return list;
		}

		public override void ReadListEnd()
		{
			ReadJSONArrayEnd();
		}

		public override TSet ReadSetBegin()
		{
			TSet set = new TSet();
			ReadJSONArrayStart();
			set.ElementType = ReadTypeName();
			set.Count = (int)ReadJSONInteger();
			return set;
		}

		public override void ReadSetEnd()
		{
			ReadJSONArrayEnd();
		}

		public override bool ReadBool()
		{
			return ReadJSONInteger() != 0;
		}

		public override sbyte ReadByte()
		{
			return (sbyte)ReadJSONInteger();
		}

		public override short ReadI16()
		{
			return (short)ReadJSONInteger();
		}

		public override int ReadI32()
		{
			return (int)ReadJSONInteger();
		}

		public override long ReadI64()
		{
			return ReadJSONInteger();
		}

		public override double ReadDouble()
		{
			return ReadJSONDouble();
		}

		public override string ReadString()
		{
			return Encoding.UTF8.GetString(ReadJSONString(false));
		}

		public override byte[] ReadBinary()
		{
			return ReadJSONBase64();
		}
	}
}
