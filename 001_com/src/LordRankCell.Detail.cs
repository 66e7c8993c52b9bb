using valvanor.ngui;

public partial class LordRankCell : UIGridCell
{
	/// <summary>
	/// Opens the ranked lord's profile, with no invite offered (as the other rank cells do).
	/// </summary>
	void ShowDetail() {
		FriendInfoPopup.Open(lord, FriendInfoPopup.INVITE_PROFILE.NONE);
	}
}
