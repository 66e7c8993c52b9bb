// Stand-in for NGUI's text and math helpers (NGUIText, NGUIMath, NGUITools): the enums, colour encoding
// and symbol stripping the code uses; nothing is measured or drawn.
using System;
using System.Text;
using UnityEngine;

public static class NGUIText
{
	public enum Alignment { Automatic, Left, Center, Right, Justified }
	public enum SymbolStyle { None, Normal, Colored }

	public static string EncodeColor(Color c) { return EncodeColor24(c); }
	public static string EncodeColor24(Color c)
	{
		Color32 c32 = c;
		return c32.r.ToString("X2") + c32.g.ToString("X2") + c32.b.ToString("X2");
	}
	public static string EncodeColor32(Color c)
	{
		Color32 c32 = c;
		return c32.r.ToString("X2") + c32.g.ToString("X2") + c32.b.ToString("X2") + c32.a.ToString("X2");
	}
	public static string EncodeColor(string text, Color c) { return "[c][" + EncodeColor24(c) + "]" + text + "[-][/c]"; }
	public static string EncodeAlpha(float a) { return Mathf.RoundToInt(Mathf.Clamp01(a) * 255f).ToString("X2"); }

	public static Color ParseColor(string text, int offset = 0) { return ParseColor24(text, offset); }
	public static Color ParseColor24(string text, int offset = 0)
	{
		return new Color(Hex(text, offset) / 255f, Hex(text, offset + 2) / 255f, Hex(text, offset + 4) / 255f);
	}
	public static Color ParseColor32(string text, int offset = 0)
	{
		return new Color(Hex(text, offset) / 255f, Hex(text, offset + 2) / 255f, Hex(text, offset + 4) / 255f, Hex(text, offset + 6) / 255f);
	}
	static int Hex(string text, int offset) { return Convert.ToInt32(text.Substring(offset, 2), 16); }

	/// <summary>Removes the [..] markup (colours, [b], [-], [url=...]) and leaves the plain text.</summary>
	public static string StripSymbols(string text)
	{
		if (text == null) return null;
		StringBuilder sb = new StringBuilder(text.Length);
		for (int i = 0; i < text.Length; i++) {
			if (text[i] == '[') {
				int close = text.IndexOf(']', i + 1);
				if (close > i && IsSymbol(text.Substring(i + 1, close - i - 1))) { i = close; continue; }
			}
			sb.Append(text[i]);
		}
		return sb.ToString();
	}
	static bool IsSymbol(string s)
	{
		if (s == "-" || s == "b" || s == "/b" || s == "i" || s == "/i" || s == "u" || s == "/u" || s == "s" || s == "/s" || s == "c" || s == "/c" || s == "sub" || s == "/sub" || s == "sup" || s == "/sup" || s == "/url") return true;
		if (s.StartsWith("url=")) return true;
		if (s.Length != 6 && s.Length != 8) return false;
		foreach (char ch in s) if (!Uri.IsHexDigit(ch)) return false;
		return true;
	}
}

public static class NGUIMath
{
	public static Vector2 GetPivotOffset(UIWidget.Pivot pv)
	{
		Vector2 v = Vector2.zero;
		if (pv == UIWidget.Pivot.Top || pv == UIWidget.Pivot.Center || pv == UIWidget.Pivot.Bottom) v.x = 0.5f;
		else if (pv == UIWidget.Pivot.TopRight || pv == UIWidget.Pivot.Right || pv == UIWidget.Pivot.BottomRight) v.x = 1f;
		if (pv == UIWidget.Pivot.Left || pv == UIWidget.Pivot.Center || pv == UIWidget.Pivot.Right) v.y = 0.5f;
		else if (pv == UIWidget.Pivot.TopLeft || pv == UIWidget.Pivot.Top || pv == UIWidget.Pivot.TopRight) v.y = 1f;
		return v;
	}
}

public static class NGUITools
{
	public static void MarkParentAsChanged(GameObject go)
	{
		if (go == null) return;
		// In this stub each UIRect under go is only invalidated, while NGUI's version calls
		// ParentHasChanged on each one so that it looks up its parent again.
		foreach (UIRect r in go.GetComponentsInChildren<UIRect>()) r.Invalidate(false);
	}
}
