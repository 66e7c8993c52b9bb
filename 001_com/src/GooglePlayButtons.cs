/*
 * Chooses which platform button to show from the login provider and routes its clicks. With
 * Google, a linked account toggles between the show and hide animation clips. With Game Center, a
 * linked account opens the leaderboard. In either case an unlinked account starts linking, and any
 * other provider hides both platform buttons.
 */
using UnityEngine;

[RequireComponent(typeof(Animation))]
public class GooglePlayButtons : MonoBehaviour {
	public UIButton google_btn;
	public UIButton gamecenter_btn;

	public UIButton leaderBoard;
	public UIButton achievement;

	Animation anim;
	public AnimationClip showClip;
	public AnimationClip hideClip;

	/// <summary>
	/// Selects the next clip to play: false plays showClip, so the first linked click plays
	/// showClip and later clicks alternate.
	/// </summary>
	bool show;

	void Start() {
		anim = GetComponent<Animation>();
		if (QUARIZAEx.GetProvider() == "GOOGLE") 
		{
			google_btn.SetActiveEx (true);
			gamecenter_btn.SetActiveEx (false);
			google_btn.SetCallback( OnClickGoogle, false);

			// The leaderboard and achievement buttons get callbacks only in the Google branch.
			leaderBoard.SetCallback(ShowLeaderBoard, false);
			achievement.SetCallback(ShowAchievement, false);
			show = false;
		}
		else if (QUARIZAEx.GetProvider() == "GAMECENTER") 
		{
			google_btn.SetActiveEx (false);
			gamecenter_btn.SetActiveEx (true);
			gamecenter_btn.SetCallback (OnClickGameCenter, false);
		}
		else
		{
			google_btn.SetActiveEx (false);
			gamecenter_btn.SetActiveEx (false);
		}
	}

	void OnClickGoogle()
	{
		if (IsLinked())
		{
			if(show) anim.Play(hideClip);
			else     anim.Play(showClip);
			show = !show;
		}
		else
		{
			AccountSettingTab.LinkAccount(this, null);
		}
	}

	void OnClickGameCenter()
	{
		if (IsLinked())
		{
			ShowLeaderBoard();
		}
		else
		{
			AccountSettingTab.LinkAccount(this, null);
		}
	}

	bool IsLinked()
	{
		string provider = QUARIZAEx.GetProvider();
		return QUARIZA.Core.AccountInfo.IsLinked(provider);
	}

	void ShowLeaderBoard()
	{
		QUARIZA.Core.ShowLeaderboard(QUARIZAEx.GetProvider());
	}
	
	void ShowAchievement()
	{
		QUARIZA.Core.ShowAchievements(QUARIZAEx.GetProvider());
	}
}
