/*
 * Tests the client's Thrift JSON handling in both directions. Messages written through
 * TJSONProtocol must read back field by field and rewrite to the same text. Input with unknown or
 * mistyped fields must be skipped without losing later fields. A JsonData answer keyed by field
 * ids must fill a response through Read(JsonData, true). The two helpers carry all the stream
 * work: one writes a message out as UTF-8 text, the other reads a message from such text.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using LitJson;
using Thrift.Protocol;
using Thrift.Transport;
using Xunit;

// The request path of the API client (a message written as Thrift JSON into the params) and the
// answer path (JSON keyed by field ids read through Read(JsonData, true)).
public class ThriftJsonTests
{
	// As API/APIClient.cs writes a request: TJSONProtocol over a TStreamTransport, then the rewound output.
	private static string WriteLikeApiClient(TBase message)
	{
		TStreamTransport trans = new TStreamTransport(new MemoryStream(), new MemoryStream());
		message.Write(new TJSONProtocol(trans));
		// Writing leaves the stream's position at its end, so without this rewind ReadToEnd would
		// return an empty string.
		trans.OutputStream.Position = 0;
		return new StreamReader(trans.OutputStream, Encoding.UTF8).ReadToEnd();
	}

	private static void ReadBack(TBase message, string json)
	{
		// The JSON bytes are the transport's only input and it gets no output stream, because
		// reading only consumes input.
		message.Read(new TJSONProtocol(new TStreamTransport(new MemoryStream(Encoding.UTF8.GetBytes(json)), null)));
	}

	[Fact]
	public void RequestWrittenAsThriftJsonReadsBackWithEveryField()
	{
		MsgDenAttackslotRequest request = new MsgDenAttackslotRequest();
		// Quotes, a non-ASCII letter and a newline test JSON string escaping both when writing and
		// when reading back.
		request.Slot_id = "slot \"7\" é\n";
		request.Hero_ids = new List<string> { "h1", "h2" };
		request.Slot_ids = new List<int> { 3, -40000 };
		request.Is_empty = true;
		string json = WriteLikeApiClient(request);
		// TJSONProtocol keys each field by its numeric id and wraps the value in an object tagged
		// with its type, so field 1 comes first as a string.
		Assert.StartsWith("{\"1\":{\"str\":", json);

		MsgDenAttackslotRequest read = new MsgDenAttackslotRequest();
		ReadBack(read, json);
		Assert.Equal(request.Slot_id, read.Slot_id);
		Assert.Equal(request.Hero_ids, read.Hero_ids);
		Assert.Equal(request.Slot_ids, read.Slot_ids);
		Assert.True(read.Is_empty);
		// Writing the read copy gives identical text, so reading lost no field and set no extra
		// flag.
		Assert.Equal(json, WriteLikeApiClient(read));

		MsgVfcSpellInfo spell = new MsgVfcSpellInfo();
		spell.Spell_id = "fire";
		spell.Need_unlock_spell = new List<string> { "spark" };
		spell.Is_locked = false;
		spell.Max_point = 5;
		MsgVfcSpellinfoResponse nested = new MsgVfcSpellinfoResponse();
		// The second element is a default instance with nothing set, and it must come back with
		// nothing set.
		nested.Mage_spell_infos = new List<MsgVfcSpellInfo> { spell, new MsgVfcSpellInfo() };
		nested.Remain_spell_point = 2;
		MsgVfcSpellinfoResponse nestedRead = new MsgVfcSpellinfoResponse();
		ReadBack(nestedRead, WriteLikeApiClient(nested));
		Assert.Equal(2, nestedRead.Mage_spell_infos.Count);
		Assert.Equal("fire", nestedRead.Mage_spell_infos[0].Spell_id);
		Assert.Equal(new List<string> { "spark" }, nestedRead.Mage_spell_infos[0].Need_unlock_spell);
		// Is_locked was assigned false, and it still counts as set because the isset flags are
		// tracked apart from the values.
		Assert.True(nestedRead.Mage_spell_infos[0].__isset.is_locked);
		Assert.Equal(5, nestedRead.Mage_spell_infos[0].Max_point);
		Assert.False(nestedRead.Mage_spell_infos[1].__isset.spell_id);
		// A list that was never assigned stays null after the round trip.
		Assert.Null(nestedRead.Melee_spell_infos);
		Assert.Equal(2, nestedRead.Remain_spell_point);
	}

	[Fact]
	public void UnknownAndMistypedFieldsAreSkipped()
	{
		// Field 9 is unknown to the reader, field 1 comes with another type than the reader's.
		string json = "{\"9\":{\"lst\":[\"rec\",1,{\"1\":{\"map\":[\"i32\",\"dbl\",1,{\"5\":2.5}]}}]},"
			+ "\"1\":{\"i64\":12},\"2\":{\"lst\":[\"str\",1,\"h1\"]},\"4\":{\"tf\":0}}";
		MsgDenAttackslotRequest read = new MsgDenAttackslotRequest();
		ReadBack(read, json);
		// Field 1 arrives as i64 where the reader expects a string, so the value is skipped and
		// slot_id stays unset.
		Assert.False(read.__isset.slot_id);
		// Field 2 still reads correctly after field 9's nested list, struct and map were skipped,
		// which shows that skipping keeps the reader in step with the input.
		Assert.Equal(new List<string> { "h1" }, read.Hero_ids);
		// The value {"tf":0} reads as false but still marks the field as set.
		Assert.True(read.__isset.is_empty);
		Assert.False(read.Is_empty);
	}

	[Fact]
	public void AnswerKeyedByFieldIdsFillsResponseAndKeepsAbsentFields()
	{
		MsgVfcSpellinfoResponse response = new MsgVfcSpellinfoResponse();
		List<MsgVfcSpellInfo> kept = new List<MsgVfcSpellInfo>();
		response.Melee_spell_infos = kept;
		JsonData answer = JsonMapper.ToObject(
			"{\"1\": [{\"1\": \"fire\", \"5\": [\"spark\"], \"7\": true, \"20\": 5}], \"4\": 3, \"3\": null}");
		response.Read(answer, true);
		Assert.Equal("fire", response.Mage_spell_infos[0].Spell_id);
		Assert.Equal(new List<string> { "spark" }, response.Mage_spell_infos[0].Need_unlock_spell);
		Assert.True(response.Mage_spell_infos[0].Is_locked);
		Assert.Equal(5, response.Mage_spell_infos[0].Max_point);
		Assert.Equal(3, response.Remain_spell_point);
		// The list assigned before Read stays the same instance: neither the null under key 3 nor
		// any other key in the answer replaces it.
		Assert.Same(kept, response.Melee_spell_infos);
		// A list absent from the answer and never assigned stays null.
		Assert.Null(response.Range_spell_infos);
	}
}
