/*
 * Popup that steps through the might grade list from the settings, starting at the highest grade
 * the passed-in might value reaches. Left and right buttons move one grade at a time. For each
 * grade the popup loads a rank icon, sets the rank colour, and shows the might needed and the
 * grade name. The seed must be an int; Open passes the might argument as that seed.
 */
using com.evlalix.network;
using valvanor;
using valvanor.log;
using valvanor.ngui;
using valvanor.scene;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class MightGradePopup : PopupBase
{
	private const string RIGHT_BUTTON = "right_btn";
	private const string LEFT_BUTTON = "left_btn";
	private const string MRAK_URL = "${CDN}/res/ui/icon/icon_might_{0:D2}.png";

	public TexLoader mightMark;
	public UILabel mightRank;
	public UILabel mightValue;

	private List<MsgMightGrade> grades;
	private int gradeIdx;
	private int mMight;

	protected override void Init(UIWindow window)
	{
		window.AddCallback(RIGHT_BUTTON, () => OnRight());
		window.AddCallback(LEFT_BUTTON, () => OnLeft());
	}

	protected override void GetContents(object seed, Action callback)
	{
		this.grades = Net.Instance.GetSetting().Might_grades;
		mMight = (int)seed;
		callback.Call();
	}

	protected override void SetContents()
	{
		// 가장 높은 rank 선택
		this.gradeIdx = this.grades.FindLastIndex(grade => grade.Need_might <= this.mMight);
		// FindLastIndex returns the last grade whose Need_might is within the might value. With
		// thresholds 0, 100 and 500 and a might of 300, the index is 1. A might below every
		// threshold gives -1, which reaches the assert branch.
		SetGrade(this.gradeIdx);
	}

	protected override void SetContentsLazy()
	{
	}

	protected override void PreOpen() {}
	protected override void PreClose() {}
	protected override void PostOpen() {}
	protected override void PostClose() {}

	public static void Open(int might = 0,Action<MightGradePopup> callback = null)
	{
		PopupManager.Open<MightGradePopup>(might, callback);
	}

	void SetGrade(int idx)
	{
		if (0 <= idx && idx < grades.Count)
		{
			var colorLen = HeroMightView.RankColors.Length;
			// Two grades share one colour and icon. Index 5 gives rank 2, and any index past the
			// colour table is clamped to its last entry, so with 3 colours index 7 also gives rank
			// 2.
			var rank = idx/2 < colorLen ? idx/2 : colorLen-1;
			// The rank fills the URL template padded to two digits, so rank 2 becomes "02".
			mightMark.Load(MRAK_URL, rank);
			mightRank.color = HeroMightView.RankColors[rank];
			this.mightValue.SetNumber(grades[idx].Need_might);
			this.mightRank.SetText(grades[idx].Grade);
			GetButton(LEFT_BUTTON).gameObject.SetActive(idx != 0);
			GetButton(RIGHT_BUTTON).gameObject.SetActive(idx != grades.Count - 1);
		}
		else
		{
			Assert.Fail(this, "grade has over to grades range");
		}
	}

	void OnRight()
	{
		if (this.gradeIdx - 1 < grades.Count)
		{
			SetGrade(++this.gradeIdx);
		}

		GetButton(LEFT_BUTTON).gameObject.SetActiveEx(this.gradeIdx > 0);
		GetButton(RIGHT_BUTTON).gameObject.SetActiveEx(this.gradeIdx + 1 < grades.Count);
	}

	void OnLeft()
	{
		if (this.gradeIdx > 0)
		{
			SetGrade(--this.gradeIdx);
		}

		GetButton(LEFT_BUTTON).gameObject.SetActiveEx(this.gradeIdx > 0);
		GetButton(RIGHT_BUTTON).gameObject.SetActiveEx(this.gradeIdx + 1 < this.grades.Count);
	}

	protected override void OnFocusImpl(bool focus, object triggerObj)
	{ 
	}

	public override TopMenu.UI_MODE GetUiMode()
	{
		return TopMenu.UI_MODE.STAY;
	}
}
