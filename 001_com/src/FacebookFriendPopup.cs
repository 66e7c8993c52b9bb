// The friend popup is written once, as KakaoFriendPopup, whose tabs already stand for the
// Facebook ones (FacebookFriendCell = KakaoFriendCell ...); the Facebook name points at it.
global using FacebookFriendPopup = KakaoFriendPopup;
