// Stand-in for the Helpshift customer-support SDK: there is no support service and no native
// screen, so the install settings, user and meta data are held and the FAQ and conversation
// screens show nothing.
using System.Collections.Generic;

namespace Helpshift
{
	public class HelpshiftSdk
	{
		static HelpshiftSdk instance;

		public string ApiKey { get; private set; }
		public string Domain { get; private set; }
		public string AppId { get; private set; }
		public Dictionary<string, object> Config { get; private set; }
		public string UserIdentifier { get; private set; }
		public string DeviceToken { get; private set; }
		public Dictionary<string, object> MetaData { get; private set; }

		public static HelpshiftSdk getInstance() {
			if (instance == null) {
				instance = new HelpshiftSdk();
			}
			return instance;
		}

		public void install(string apiKey, string domainName, string appId, Dictionary<string, object> config) {
			ApiKey = apiKey;
			Domain = domainName;
			AppId = appId;
			Config = config;
		}

		public void registerDeviceToken(string deviceToken) {
			DeviceToken = deviceToken;
		}

		public void login(string identifier, string name, string email) {
			UserIdentifier = identifier;
		}

		public void setUserIdentifier(string identifier) {
			UserIdentifier = identifier;
		}

		public void updateMetaData(Dictionary<string, object> metaData) {
			MetaData = metaData;
		}

		public void showConversationWithMeta(Dictionary<string, object> metaData) {
			MetaData = metaData;
		}

		public void showFAQs() {
		}

		public void showFAQSection(string sectionPublishId) {
		}

		public void showSingleFAQ(string questionPublishId) {
		}
	}
}
