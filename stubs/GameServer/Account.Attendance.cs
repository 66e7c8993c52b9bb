// Server stand-in: what the lord is handed at login beside the city: the notice banners of the
// settings (none to start, as the login waits for the notice to be closed; a test may add one).
using System.Collections.Generic;
using TTypes;

namespace GameServer
{
	public partial class Account
	{
		public List<MsgNoticeBanner> NoticeBanners { get { return ((MsgSetting)state["Setting"]).Url_setting.Notice_banners; } }

		void AttendanceState()
		{
			var urls = new MsgUrlSetting();
			urls.Notice_banners = new List<MsgNoticeBanner>();
			((MsgSetting)state["Setting"]).Url_setting = urls;
		}
	}
}
