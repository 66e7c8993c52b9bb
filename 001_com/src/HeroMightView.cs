/*
 * Shows a party's combined might, its grade name and a grade-coloured banner, and opens a grade
 * popup when its button is pressed. AddHero, RemoveHero and SetMight change the running totals and
 * each calls SetRank, which reads the grade table from Net.Instance settings and redraws the
 * labels. ResetMight only stores the enemy value and does not redraw, so the labels change on the
 * next total update. SetLack and SetCheckEnemy write the same label gradient, and SetRank ends in
 * SetCheckEnemy, so lack colours last only until the totals change again.
 */
using com.evlalix.network;
using System.Collections.Generic;
using UnityEngine;

public class HeroMightView : MonoBehaviour {
	/// <summary>
	/// Five rank colours. SetRank uses one colour for each pair of grades and keeps the last colour
	/// for every grade past them.
	/// </summary>
	public static Color[] RankColors = new Color [] { new Color(191/255f, 197/255f, 196/255f), new Color(155/255f, 206/255f, 16/255f), new Color(37/255f, 170/255f, 219/255f), new Color(134/255f, 87/255f, 229/255f), new Color(237/255f, 176/255f, 78/255f)};
	public static Color DefaultColorTop = new Color(1.0f, 237/255f, 156/255f);
	public static Color DefaultColorBot = new Color(1.0f, 196/255f, 28/255f);
	public static Color LackColorTop = new Color(1.0f, 151/255f, 2/255f);
	public static Color LackColorBot = new Color(1.0f, 24/255f, 0/255f);
	public static Color EnemyColorTop = new Color(1.0f, .0f, .0f);
	public static Color EnemyColorBot = new Color(1.0f, .0f, .0f);
	
	public UILabel partyMight;
	public UILabel partyRank;
	public UISprite partyMightBg;
	public UIButton button;
	
	const string BANNER_URL = "banner_might_{0:D2}";
	
	public bool isLack;
    long might;
	long mightMax;
	
	int rankNum;
	string rank = string.Empty;
    /// <summary>
    /// SetRank compares this with might. A value of -1 turns the comparison off and keeps the
    /// default gradient.
    /// </summary>
    int enemyMight;
	
	void Start() {
		if (null != button) {
			button.SetCallback(OpenInfoPopup);
		}
	}

	public void Clear() {
		SetMight(0);
	}

	public void SetHeroes(List<MsgHero> heroes) {
		// The totals restart from zero before the list is summed hero by hero, and each addition
		// redraws.
		SetMight(0);
		heroes.ForEachEx(AddHero);
	}

	public void AddHero(MsgHero hero) {
		mightMax += hero.GetMaxMight();
		might += hero.GetMight();
		SetRank();
	}
	
	public void RemoveHero(MsgHero hero) {
		mightMax -= hero.GetMaxMight();
		might -= hero.GetMight();
		SetRank();
	}

	public long GetPartyMight() {
        return this.might;
    }

    public void SetMight(long might) {
		this.might = might;
		this.mightMax = might;
		SetRank();
	}

    public void ResetMight(int enemyMight) {
        this.might = 0;
        this.mightMax = 0;
		this.enemyMight = enemyMight;
    }

    void SetRank() {
		if (null != Net.Instance) {
			List<MsgMightGrade> MightGradeContent = Net.Instance.GetSetting().Might_grades;
			
			int i = 0;;

			// The loop keeps the last grade whose Need_might is reached. On the first miss it
			// steps i back to that grade's index. Example with thresholds 0, 100, 200, 300 and
			// might 250: i stops at 3 and becomes 2, so rank is the third grade. If every grade is
			// reached, i ends at Count. If none is reached, rank keeps its earlier text.
			for (i = 0; i < MightGradeContent.Count; i++) {
				if (might >= MightGradeContent[i].Need_might) {
					this.rank = MightGradeContent[i].Grade;
				} else {
					i -= 1;
					break;
				}
			}
			// A might below enemyMight turns the number red, unless enemyMight is -1.
			SetCheckEnemy(might < enemyMight);

			partyMight.SetNumber(this.might);
			partyRank.SetText(this.rank);

			// Integer division pairs the grades. For example, i of 2 gives 1 and i of -1 gives 0,
			// so the example above gets RankColors[1] and banner "banner_might_01".
			int MightGradeNum = (int)(i/2);
			
			if (MightGradeNum < RankColors.Length) {
				partyRank.color = RankColors[MightGradeNum];
			} else {
				partyRank.color = RankColors[RankColors.Length-1];
			}

			if (partyMightBg != null) {
				int level = MightGradeNum < RankColors.Length ? MightGradeNum : RankColors.Length-1;
				partyMightBg.spriteName = string.Format(BANNER_URL, level);
			}
		} else {
			Debug.LogError("Net instance is null, but access to that");
		}
	}
	
	public void SetLack(bool isLack) {
		this.isLack = isLack;
		partyMight.gradientTop = isLack?LackColorTop:DefaultColorTop;
		partyMight.gradientBottom = isLack?LackColorBot:DefaultColorBot;
	}

    public void SetCheckEnemy(bool isCheck) {
        if (this.enemyMight != -1) {
			partyMight.gradientTop = isCheck?EnemyColorTop:DefaultColorTop;
			partyMight.gradientBottom = isCheck?EnemyColorBot:DefaultColorBot;
		} else {
			partyMight.gradientTop = DefaultColorTop;
			partyMight.gradientBottom = DefaultColorBot;
		}
    }

    void OpenInfoPopup() {
        // The long total is cast to int for the popup.
        MightGradePopup.Open((int)might);
    }
}
