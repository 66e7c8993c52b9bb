/// <summary>
/// The modes of an explore field; MsgField.Field_mode holds the name as a string.
/// </summary>
public enum FieldMode
{
	NORMAL,
	BLACK_HOLE,
}
