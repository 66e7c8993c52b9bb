namespace input.ex
{
	/// <summary>
	/// Phase of a hardware key: pressed this frame, held, released this frame. The other names are
	/// the same phases under the spellings the scenes use.
	/// </summary>
	public enum ButtonState
	{
		DOWN,
		PRESS,
		UP,
		Down = DOWN,
		Up = UP,
		Released = UP,
	}
}
