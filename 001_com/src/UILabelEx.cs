using System.Globalization;
using System.Runtime.CompilerServices;
using UnityEngine;

/// <summary>
/// Text setters for labels. Each one leaves a missing label alone, so optional labels of a prefab
/// need no check at the call.
/// </summary>
public static class UILabelEx
{
	/// <summary>The lexicon key of each translated label and the text it was given for it.</summary>
	private static readonly ConditionalWeakTable<UILabel, string[]> translated = new ConditionalWeakTable<UILabel, string[]>();

	/// <summary>Empties the label.</summary>
	public static void SetText(this UILabel label)
	{
		SetText(label, string.Empty);
	}

	public static void SetText(this UILabel label, string text)
	{
		if (label == null) {
			return;
		}
		label.text = text ?? string.Empty;
	}

	public static void SetText(this UILabel label, string format, params object[] args)
	{
		if (label == null) {
			return;
		}
		label.text = string.Format(format, args);
	}

	/// <summary>The number with thousands separators, e.g. 12,345.</summary>
	public static void SetNumber(this UILabel label, long n)
	{
		SetText(label, n.ToString("N0", CultureInfo.InvariantCulture));
	}

	/// <summary>
	/// The number without separators, e.g. 12345; with sign a positive number gets a '+', and a
	/// colour wraps it in that NGUI colour tag.
	/// </summary>
	public static void SetPlainNumber(this UILabel label, long n, string color = null, bool sign = false)
	{
		string text = (sign && n > 0 ? "+" : string.Empty) + n.ToString(CultureInfo.InvariantCulture);
		if (color != null) {
			text = "[" + color + "]" + text + "[-]";
		}
		SetText(label, text);
	}

	/// <summary>
	/// Shows the label's lexicon key in the current language. A label whose text is a lexicon key
	/// (as a prefab holds it) keeps that key, so a later call after a language change shows it in the
	/// new language; a label whose text was set otherwise since is left as it is.
	/// </summary>
	public static void Translate(this UILabel label)
	{
		if (label == null) {
			return;
		}
		string[] entry;
		if (!translated.TryGetValue(label, out entry) || entry[1] != label.text) {
			if (!Message.Has(label.text)) {
				return;
			}
			translated.Remove(label);
			entry = new string[] { label.text, null };
			translated.Add(label, entry);
		}
		entry[1] = Message.Get(entry[0]);
		label.text = entry[1];
	}
}
