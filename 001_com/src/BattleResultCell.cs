/*
 * Draws one hero row of a battle result: the thumbnail, an experience bar animated from the before
 * state to the after state, gained experience and fame, and a tag for heroes that belong to
 * others. InitCell builds the row from a per-hero battle record. SetCell builds it from a field
 * sweep response, compared against the locally cached hero. Both give the bar the same three
 * outcomes: maxed, changed or hidden.
 */
using UnityEngine;
using com.evlalix.network;


public class BattleResultCell : valvanor.ngui.UIGridCell
{
	public HeroThumbnail hero;
	public HeroLevelProgressAnim exp;
	public Animation expAnim;
	public valvanor.ngui.NumberCounter expValue;
	public valvanor.ngui.NumberCounter fameCounter;
	public UILabel fameValue;
	public UILabel lordName;
    public GameObject objName;

	protected override void InitCell(object val)
	{
		MsgBattleHeroInfo data = val as MsgBattleHeroInfo;
		hero.SetHero(data.Hero_before);
		// The normal colour and the cyan bar segments are set first, because later branches may
		// turn them red or gray.
		hero.tex.GetComponent<UITexture>().ToNormalColor();
		exp.progress.SetColor(0, new Color32(0, 189, 189, 255));
		exp.progress.SetColor(1,	new Color32(0, 189, 189, 255));
		exp.progress.SetColor(2,	new Color32(0, 189, 189, 255));

		// Only heroes the player owns show experience; for any other hero the bar and counter are
		// hidden.
		if(com.evlalix.network.Net.Instance.GetHeroes().GetMyHero(data.Hero_before.Id) != null)
		{
			// Any change in level or exp counts as progress, so a hero that gains exp without
			// levelling still shows the counter.
			bool newLevel = data.Hero_before.Level != data.Hero_after.Level || data.Hero_before.Exp != data.Hero_after.Exp;
			// Max means the after state sits at both the level cap and the exp cap. This check is
			// tested before the progress check.
			bool levelMax = data.Hero_after.Level == data.Hero_after.Level_max && data.Hero_after.Exp == data.Hero_after.Exp_max;

			expValue.gameObject.SetActiveEx(true);
			exp.gameObject.SetActiveEx(true);

			HeroLevelProgressData levelData = new HeroLevelProgressData(data.Hero_before.Level, data.Hero_after.Level, data.Hero_before.GetExpRatio(), data.Hero_after.GetExpRatio(), data.Hero_before.Hp_max);
			exp.Begin(levelData);

			if(expAnim != null)
			{
				expAnim.Rewind();
				expAnim.Stop();
			}

			if(levelMax)
			{
				exp.progress.SetColor(1, Color.red);
				expValue.Stop();
				expValue.label.SetText("MAX");
				if(expAnim != null)
				{
					expAnim.Play();
				}
			}
			else if(newLevel)
			{
				expValue.label.color = new Color32(155, 255, 0, 255);
				expValue.Begin(0, data.Add_exp);
			}
			else
			{
				exp.gameObject.SetActiveEx(false);
				expValue.gameObject.SetActiveEx(false);
			}
		}
		else
		{
			exp.gameObject.SetActiveEx(false);
			expValue.gameObject.SetActiveEx(false);
		}
		fameValue.SetText("+{0:N0}", data.Add_fame);

        HeroMap heroes = com.evlalix.network.Net.Instance.GetHeroes();
        if(heroes.IsComradeHero(data.Hero_before.Id)){
            objName.SetActiveEx(true);
            lordName.enabled = true;
            // A comrade hero shows its lord's name in parentheses, or NPC when that name is null
            // or empty.
            string name = string.IsNullOrEmpty(data.Hero_before.Lord_name) ? "NPC" : data.Hero_before.Lord_name;
            lordName.SetText("({0})", name);
        }
        else if(heroes.IsRescueHero(data.Hero_before.Id)){
            objName.SetActiveEx(true);
            lordName.enabled = true;
            lordName.SetText(string.Format("({0})", Message.Get("3232")));
        }
        else{
            objName.SetActiveEx(false);
            lordName.enabled = false;
        }

		// 撤退したので最終値表示
		if(data.Hero_before.Hp > 0 && data.Hero_after.Hp == 0)
		{
			// A hero that had HP before the battle and none after retreated. This branch overrides
			// the earlier exp display with a gray thumbnail, a gray bar and a fixed message, even
			// when the bar was hidden or maxed above.
			if(expAnim != null)
				expAnim.Stop();
			
			hero.tex.GetComponent<UITexture>().ToGrayscale();
			expValue.gameObject.SetActiveEx(true);
			expValue.Stop();
			expValue.label.SetText(Message.Get("1657"));
			expValue.label.color = Color.gray;
			exp.gameObject.SetActiveEx(true);
			exp.progress.SetColor(1, Color.gray);
			exp.progress.SetColor(0, Color.gray);
			exp.progress.SetColor(2, Color.gray);
		}
	}

	public void SetCell(MsgLandFieldsweepResponse res)
	{
		// The cached hero is used as the before state and the response hero as the after state.
		MsgHero lordHero = com.evlalix.network.Net.Instance.GetHeroes ().GetHero (res.Hero.Id);

		hero.tex.GetComponent<UITexture>().ToNormalColor();
		exp.progress.SetColor(1, new Color32(0, 189, 189, 255));


		if(lordHero != null)
		{
			hero.SetHero(lordHero);

			bool newLevel = lordHero.Level != res.Hero.Level || lordHero.Exp != res.Hero.Exp;
			bool levelMax = lordHero.Level == res.Hero.Level_max && res.Hero.Exp == res.Hero.Exp_max;

			expValue.gameObject.SetActiveEx(true);
			exp.gameObject.SetActiveEx(true);

			HeroLevelProgressData levelData = new HeroLevelProgressData(lordHero.Level, res.Hero.Level, lordHero.GetExpRatio(), res.Hero.GetExpRatio(), lordHero.Hp_max);
			exp.Begin(levelData);

			if(expAnim != null)
			{
				expAnim.Rewind();
				expAnim.Stop();
			}

			if(levelMax)
			{
				exp.progress.SetColor(1, Color.red);
				expValue.Stop();
				expValue.label.SetText("MAX");
				if(expAnim != null)
				{
					expAnim.Play();
				}
			}
			else if(newLevel)
			{
				expValue.label.color = new Color32(155, 255, 0, 255);
				expValue.Begin(0, res.Add_exp);
			}
			else
			{
				exp.gameObject.SetActiveEx(false);
				expValue.gameObject.SetActiveEx(false);
			}
		}
		else
		{
			exp.gameObject.SetActiveEx(false);
			expValue.gameObject.SetActiveEx(false);
		}

		fameCounter.SetActiveEx (true);
		// Fame counts up from 0 to the amount gained; InitCell, by contrast, writes the fame label
		// directly.
		fameCounter.Begin(0, res.Add_fame);
	}
}
