// Server stand-in: the settings. The account holds a value for every push setting type that the
// client's settings tab names (the client changes only a type it holds); auth/pushsetting sets one.
using System.Collections.Generic;
using TTypes;

namespace GameServer
{
	public partial class Account
	{
		public List<MsgPushSetting> PushSettings { get { return (List<MsgPushSetting>)state["Push_settings"]; } }

		void HoldPushSettings()
		{
			foreach (string type in new[] { "SETTING_PUSH_PVP", "SETTING_PUSH_RAID" })
			{
				var setting = new MsgPushSetting();
				setting.Type_setting = type;
				setting.Value = true;
				PushSettings.Add(setting);
			}
		}
	}
}
