using UnityEngine;

namespace input.ex
{
	/// <summary>
	/// Receives hardware keys and focus changes while it is the top of the input listener stack.
	/// </summary>
	public interface InputListener
	{
		void OnButton(KeyCode button, ButtonState state);
		void OnFocus(bool focus, object triggerObj);
	}
}
