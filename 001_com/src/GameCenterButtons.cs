/*
 * Hides itself unless the provider is "GAMECENTER"; a click opens that provider's leaderboard when
 * the account is linked, and otherwise starts account linking.
 */
using UnityEngine;

public class GameCenterButtons : MonoBehaviour {
	void Start() {
		if(QUARIZAEx.GetProvider() != "GAMECENTER") {
			gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Checks the linked state for whichever provider QUARIZAEx currently reports.
	/// </summary>
	bool IsLinked()
	{
		string provider = QUARIZAEx.GetProvider();
		return QUARIZA.Core.AccountInfo.IsLinked(provider);
	}

	void OnClick()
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

	void ShowLeaderBoard()
	{
		QUARIZA.Core.ShowLeaderboard(QUARIZAEx.GetProvider());
	}

	void ShowAchievement()
	{
		QUARIZA.Core.ShowAchievements(QUARIZAEx.GetProvider());
	}
}
