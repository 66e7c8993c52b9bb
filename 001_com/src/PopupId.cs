public enum PopupId
{
	/// <summary>
	/// Ids are explicit, so new popups must take an unused number.
	/// </summary>
	ProductionPopup	= 0,
	ConfirmPopupBlack	= 1,
	FatalErrorPopup	= 2,
	// 팝업 매니저 선언시, 팝업 강제 종료에 걸림.
	// 유니티 콘솔에 Warning이 발생 _HeroListPopup
	_HeroListPopup = 3,//뜸으로 인해 fatal error 갈 exception 떠야해서 오류 팝업으로.
}
