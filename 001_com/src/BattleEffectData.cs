using UnityEngine;

public class BattleEffectData
{
	public readonly string effect;
	public readonly string bone;
	public readonly int depth;
	public readonly bool isStatic;
	public readonly bool passThrough;
	public string sound;
	public string skillId;

	public EffectGenType genType;
	// The kind that makes one effect on each target.
	public const EffectGenType targetGenerator = EffectGenType.each;

	/// <summary>
	/// Optional prefix * or + for depth, then optional [static] and [move] flags, then the name up
	/// to a bracket, + or -, then an optional [bone:...].
	/// </summary>
	static readonly System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"(?<depth>[*+])?(?<static>\[static\])?(?<move>\[move\])?(?<effect>[^\[\]+-]+)(\[bone:(?<bone>.*)\])?");

	public BattleEffectData()
	{
		// By default. If you need to change you may overwrite this
	}

	public BattleEffectData(string str, string defaultBone)
	{
		// e.g. prefix [bone:head]
		if (StringEx.IsNotEmpty(str))
		{
			System.Text.RegularExpressions.Match match = regex.Match(str);
			// With no match, the whole input string is used as the effect name.
			this.effect = GetMatchValue(match, "effect", str);
			this.bone = GetMatchValue(match, "bone", defaultBone);
			string depthStr = GetMatchValue(match, "depth", string.Empty);
			this.isStatic = StringEx.IsNotEmpty(GetMatchValue(match, "static", string.Empty));
			this.passThrough = StringEx.IsNotEmpty(GetMatchValue(match, "move", string.Empty));
			if (depthStr == "*") depth = -1;
			else if (depthStr == "+") depth = 1;
			else depth = 0;
		} 
		else
		{
			// depth keeps its default of 0 here.
			this.effect = null;
			this.bone = defaultBone;
			this.isStatic = false;
			this.passThrough = false;
		}
	}

	string GetMatchValue(System.Text.RegularExpressions.Match m, string groupName, string def)
	{
		System.Text.RegularExpressions.Group group = m.Groups[groupName];
		return group != null && group.Success ? group.Value : def;
	}

	public bool IsFlippable()
	{
		// A name ending in "_x", in any case, marks the effect as flippable.
		return StringEx.IsNotEmpty(this.effect) && this.effect.EndsWith("_x", System.StringComparison.OrdinalIgnoreCase);
	}

	public override string ToString()
	{
		return this.effect;
	}

	public override bool Equals (object obj)
	{
		if (obj is BattleEffectData)
		{
			BattleEffectData data = obj as BattleEffectData;
			// Equality and hashing use only the effect name; bone, depth and flags are ignored.
			// A null effect name hashes to zero.
			return data.effect == this.effect;
		}
		return false;
	}

	public override int GetHashCode ()
	{
		return this.effect != null ? this.effect.GetHashCode () : 0;
	}
}
