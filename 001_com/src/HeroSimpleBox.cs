/*
 * Fills a hero summary panel from a MsgHero and animates the panel open and closed. Init with a
 * null hero falls through to Clear, which zeroes every number, blanks the texts and hides the unit
 * icon. Otherwise it writes the name, nick, HP bar, stats, bonuses and unit into the widgets. Open
 * and Close play the "box_open" and "box_close" clips, and Close deactivates the object only in
 * the clip's completion callback.
 */
using com.evlalix.network;
using System;
using UnityEngine;

public class HeroSimpleBox : MonoBehaviour
{
	public HeroThumbnail hero_thumb;

	public UILabel atk;

	public UILabel hp;

	public UILabel pow;

	public UILabel powBonus;

	public UILabel intel;

	public UILabel intelBonus;

	public UILabel vip;

	public UILabel vipBonus;

	public UILabel unitType;

	public UISprite unitIcon;

	public UILabel heroName;

	public UILabel heroNick;

	public UIProgressBar bar;

	public Animation anim;

	public void Init(MsgHero hero, int level = 0)
	{
		if (hero == null)
		{
			this.Clear();
		}
		else
		{
			this.hero_thumb.SetHero(hero);
			heroNick.SetText(hero.Nick);
			heroName.SetText(hero.Name);
			// The HP bar is optional on this panel, so a prefab without one still fills the other
			// fields.
			if (this.bar != null)
			{
				this.bar.SetValue((float)hero.GetHp(false), (float)hero.Hp_max);
			}
			this.atk.SetPlainNumber((long)hero.Atk);
			this.hp.SetPlainNumber((long)hero.GetHp(false));
			// HP is written first as a plain number and then, if below max, wrapped in a red color
			// tag. supportEncoding must be on so the tag is parsed rather than shown. For example,
			// 40 of 100 HP shows "40" in red.
			if (hero.GetHp(false) < hero.Hp_max)
			{
				this.hp.supportEncoding = true;
				this.hp.SetText("[ff0000]{0}[-]", new object[]
				{
					this.hp.text
				});
			}
			this.pow.SetPlainNumber((long)hero.Pow);
			this.intel.SetPlainNumber((long)hero.Intel);
			this.vip.SetPlainNumber((long)hero.Lds);
			// A bonus is shown only when positive: Pow_bonus 5 gives "(+5)", while 0 or a negative
			// value passes null and leaves no text.
			powBonus.SetText((hero.Pow_bonus <= 0) ? null : string.Format("(+{0})", (hero.Pow_bonus)), new object[0]);
			intelBonus.SetText((hero.Intel_bonus <= 0) ? null : string.Format("(+{0})", (hero.Intel_bonus)), new object[0]);
			vipBonus.SetText((hero.Lds_bonus <= 0) ? null : string.Format("(+{0})", (hero.Lds_bonus)), new object[0]);
			// Clear hides the unit icon, so it must be shown again here before a new sprite is
			// set.
			this.unitIcon.gameObject.SetActive(true);
			MsgUnit unit = hero.GetUnit();
			this.unitType.SetText(unit.Name, new object[0]);
			// The sprite name is the unit id lowercased, so the atlas must hold sprites named that
			// way.
			this.unitIcon.spriteName = unit.Unit_id.ToLower();
		}
	}

	public void Clear()
	{
		this.heroName.SetText(string.Empty, new object[0]);
		this.heroNick.SetText(string.Empty, new object[0]);
		this.atk.SetPlainNumber(0L);
		this.hp.SetPlainNumber(0L);
		this.pow.SetPlainNumber(0L);
		this.intel.SetPlainNumber(0L);
		this.vip.SetPlainNumber(0L);
		this.powBonus.SetText(string.Empty, new object[0]);
		this.intelBonus.SetText(string.Empty, new object[0]);
		this.vipBonus.SetText(string.Empty, new object[0]);
		this.unitIcon.gameObject.SetActive(false);
	}

	public void Open()
	{
		this.anim.PlayEx("box_open", delegate(string s)
		{
			this.gameObject.SetActive(true);
		});
		// The object is activated at once so the open clip runs on a visible panel; the completion
		// callback sets it active again.
		this.gameObject.SetActive(true);
	}

	public void Close()
	{
		this.anim.PlayEx("box_close", delegate(string s)
		{
			// During the close clip the panel stays active and is hidden only once the clip
			// reports completion.
			this.gameObject.SetActive(false);
		});
	}

	public void CloseFast()
	{
		// Jumps the close clip to its end instead of playing it through.
		this.anim.Fastforward("box_close");
	}
}
