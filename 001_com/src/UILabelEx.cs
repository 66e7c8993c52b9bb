using System.Globalization;
using UnityEngine;

/// <summary>
/// Text setters for labels. Each one leaves a missing label alone, so optional labels of a prefab
/// need no check at the call.
/// </summary>
public static class UILabelEx
{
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
}
