// Server stand-in: turns the project's message classes into the JSON the client reads and back.
// Answers go out in the plain form that the generated Read(JsonData, use_schema) reads: a struct is
// an object keyed by field id (game API) or by field name (platform API), a list or set an array, a
// map an object, a value plain. Requests come in as Thrift JSON (TJSONProtocol), as the client writes them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.Json;
using Thrift.Protocol;
using Thrift.Transport;

namespace GameServer
{
	public static class MessageJson
	{
		/// <summary>The message as JSON keyed by field ids (byName false) or by field names.</summary>
		public static string Write(TBase message, bool byName)
		{
			var stream = new MemoryStream();
			using (var writer = new Utf8JsonWriter(stream, new JsonWriterOptions { Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping }))
			{
				message.Write(new PlainJsonProtocol(writer, byName));
			}
			return Encoding.UTF8.GetString(stream.ToArray());
		}

		/// <summary>Fills the message from the Thrift JSON text that the client's TJSONProtocol wrote.</summary>
		public static void Read(TBase message, string thriftJson)
		{
			var input = new MemoryStream(Encoding.UTF8.GetBytes(thriftJson));
			message.Read(new TJSONProtocol(new TStreamTransport(input, new MemoryStream())));
		}
	}

	/// <summary>A write-only protocol that prints the plain JSON form; map keys become property names.</summary>
	class PlainJsonProtocol : TProtocol
	{
		readonly Utf8JsonWriter writer;
		readonly bool byName;
		// One entry a container open: in a map, whether a key or a value comes next.
		enum Slot { NotMap, Key, Value }
		readonly Stack<Slot> open = new Stack<Slot>();

		public PlainJsonProtocol(Utf8JsonWriter writer, bool byName) : base(null)
		{
			this.writer = writer;
			this.byName = byName;
		}

		/// <summary>True when the value is a map key: it is then written as the property name.</summary>
		bool IsKey()
		{
			if (open.Count == 0 || open.Peek() == Slot.NotMap)
			{
				return false;
			}
			Slot slot = open.Pop();
			open.Push(slot == Slot.Key ? Slot.Value : Slot.Key);
			return slot == Slot.Key;
		}

		void Value(string text, Action write)
		{
			if (IsKey())
			{
				writer.WritePropertyName(text);
			}
			else
			{
				write();
			}
		}

		void Begin(Slot slot, bool array)
		{
			IsKey();
			open.Push(slot);
			if (array)
			{
				writer.WriteStartArray();
			}
			else
			{
				writer.WriteStartObject();
			}
		}

		void End(bool array)
		{
			open.Pop();
			if (array)
			{
				writer.WriteEndArray();
			}
			else
			{
				writer.WriteEndObject();
			}
		}

		public override void WriteStructBegin(TStruct struc) { Begin(Slot.NotMap, false); }
		public override void WriteStructEnd() { End(false); }

		public override void WriteFieldBegin(TField field)
		{
			writer.WritePropertyName(byName ? field.Name : field.ID.ToString());
		}

		public override void WriteFieldEnd() { }
		public override void WriteFieldStop() { }
		public override void WriteMapBegin(TMap map) { Begin(Slot.Key, false); }
		public override void WriteMapEnd() { End(false); }
		public override void WriteListBegin(TList list) { Begin(Slot.NotMap, true); }
		public override void WriteListEnd() { End(true); }
		public override void WriteSetBegin(TSet set) { Begin(Slot.NotMap, true); }
		public override void WriteSetEnd() { End(true); }
		public override void WriteBool(bool b) { Value(b ? "true" : "false", () => writer.WriteBooleanValue(b)); }
		public override void WriteByte(sbyte b) { Value(b.ToString(), () => writer.WriteNumberValue(b)); }
		public override void WriteI16(short i16) { Value(i16.ToString(), () => writer.WriteNumberValue(i16)); }
		public override void WriteI32(int i32) { Value(i32.ToString(), () => writer.WriteNumberValue(i32)); }
		public override void WriteI64(long i64) { Value(i64.ToString(), () => writer.WriteNumberValue(i64)); }
		public override void WriteDouble(double d) { Value(d.ToString(System.Globalization.CultureInfo.InvariantCulture), () => writer.WriteNumberValue(d)); }
		public override void WriteString(string s) { Value(s, () => writer.WriteStringValue(s)); }
		public override void WriteBinary(byte[] b) { WriteString(Convert.ToBase64String(b)); }

		public override TStruct ReadStructBegin() { throw new NotSupportedException(); }
		public override void ReadStructEnd() { throw new NotSupportedException(); }
		public override TField ReadFieldBegin() { throw new NotSupportedException(); }
		public override void ReadFieldEnd() { throw new NotSupportedException(); }
		public override TMap ReadMapBegin() { throw new NotSupportedException(); }
		public override void ReadMapEnd() { throw new NotSupportedException(); }
		public override TList ReadListBegin() { throw new NotSupportedException(); }
		public override void ReadListEnd() { throw new NotSupportedException(); }
		public override TSet ReadSetBegin() { throw new NotSupportedException(); }
		public override void ReadSetEnd() { throw new NotSupportedException(); }
		public override bool ReadBool() { throw new NotSupportedException(); }
		public override sbyte ReadByte() { throw new NotSupportedException(); }
		public override short ReadI16() { throw new NotSupportedException(); }
		public override int ReadI32() { throw new NotSupportedException(); }
		public override long ReadI64() { throw new NotSupportedException(); }
		public override double ReadDouble() { throw new NotSupportedException(); }
		public override byte[] ReadBinary() { throw new NotSupportedException(); }
	}
}
