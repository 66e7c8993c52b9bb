using System;
using UnityEngine;

namespace valvanor.ngui
{
	/// <summary>
	/// Types the text of its label out a character at a time; Skip shows the rest at once.
	/// </summary>
	public class TextTypingAnim : MonoBehaviour
	{
		public UILabel label;
		public float charsPerSecond = 30f;

		private string text = string.Empty;
		private float shown;
		private bool typing;
		private Action callback;

		void Awake()
		{
			if (label == null) {
				label = GetComponent<UILabel>();
			}
		}

		public bool IsTyping()
		{
			return typing;
		}

		/// <summary>Types the label's current text; callback runs when it is all shown.</summary>
		public void Begin(Action callback = null)
		{
			Begin(label.text, callback);
		}

		public void Begin(string text, Action callback = null)
		{
			this.text = text ?? string.Empty;
			this.callback = callback;
			shown = 0f;
			typing = true;
			label.SetText(string.Empty);
			if (this.text.Length == 0) {
				Skip();
			}
		}

		/// <summary>Shows the text at once without typing.</summary>
		public void SetText(string text)
		{
			typing = false;
			callback = null;
			this.text = text ?? string.Empty;
			label.SetText(this.text);
		}

		/// <summary>Shows the whole text; false when it was already all shown.</summary>
		public bool Skip()
		{
			if (!typing) {
				return false;
			}
			typing = false;
			label.SetText(text);
			Action c = callback;
			callback = null;
			if (c != null) {
				c();
			}
			return true;
		}

		void Update()
		{
			if (!typing) {
				return;
			}
			shown += charsPerSecond * Time.deltaTime;
			if (shown >= text.Length) {
				Skip();
			} else {
				label.SetText(text.Substring(0, (int)shown));
			}
		}
	}
}
