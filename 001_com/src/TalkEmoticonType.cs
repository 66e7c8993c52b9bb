/// <summary>
/// The emoticons a talk line can show beside the speaker: each id names the sprite
/// "icon_emoticon_{id}" and the animation "emoticon_{id}" of TalkDialog. A TalkData.emotionId that
/// is not one of these ("idle", the column's default) shows no emoticon. The sources hold no
/// emoticon art, so the set is empty.
/// </summary>
public class TalkEmoticonType : EnumClass<TalkEmoticonType>
{
	private TalkEmoticonType(string id) : base(id) {}
}
