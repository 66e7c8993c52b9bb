using System;
using com.evlalix.network;

/// <summary>
/// Boasting of a hero on the player's social feed: SendBoastMessage posts the hero through the
/// signed-in platform, blocking the owner popup meanwhile, and calls back only after a successful
/// post; a failed post shows the platform's status as a warning.
/// </summary>
public static class BoastListPopup
{
	public static void SendBoastMessage(PopupBase owner, MsgHero hero, Action sentCallback)
	{
		string link = Net.Instance.GetSetting().Url_setting.Facebook_url;
		string imgUrl = string.Format("{0}/facebook/hero/{1}.jpg", QUARIZA.Core.ClientInfo["cdn"], hero.Card_id);

		NetSyncBlocker.ShowDP(owner);
		QUARIZA.Core.SocialGamePostRequest(QUARIZAEx.GetSocialType(), null, link, hero.Name, Message.Get("7978"), hero.Name, imgUrl,
			(QUARIZA.Result r) =>
			{
				NetSyncBlocker.Hide(owner);
				if (r.status == QUARIZA.Status.OK)
				{
					sentCallback.Call();
				}
				else
				{
					ConfirmPopup.OpenMessage("WARNING", Message.Get(r.status.ToString()), "OK", (p) => { });
				}
			}
		);
	}
}
