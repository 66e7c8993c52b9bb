/*
 * A ScriptableObject asset that holds one game's configuration strings: host, game ID, market,
 * project ID, leaderboard IDs and telecom market app ID. It also provides static preference keys
 * and a zone value. The zone only takes effect in debug builds or the editor, where it is appended
 * to the access-token key.
 */
using UnityEngine;

namespace QUARIZA
{
	public class Setting : ScriptableObject
	{
		/// <summary>
		/// These private serialized fields can be edited on the asset and are read or written
		/// through the matching public properties below.
		/// </summary>
		[SerializeField] private string host;
		[SerializeField] private string gameID;
		[SerializeField] private string market;
		[SerializeField] private string projectID;
		[SerializeField] private string gameCenterLeaderBoard;
		[SerializeField] private string googleLeaderBoard;
		[SerializeField] private string telecomMarketAppID;		

		public static string AssetName = "QUARIZASetting";

		private static string zone = string.Empty;
		public static string Zone {
			get { 
				// Outside debug builds and the editor, any zone that was set is ignored and this
				// returns an empty string.
				if (Debug.isDebugBuild || Application.isEditor)
					return zone;

				return string.Empty;
			}

			set { zone = value; }
		}

		private const string pk_access_token = "QUARIZA.AccessToken";
		/// <summary>
		/// Unlike the access-token key, this key never gets the zone added to it.
		/// </summary>
		public const string PK_PUSH_NOTIFICATIONS = "QUARIZA.PushNotifications"; 
		/// <summary>
		/// In debug builds and the editor the zone is appended so each zone keeps its own token;
		/// zone "qa" gives "QUARIZA.AccessTokenqa".
		/// </summary>
		public static string PK_ACCESS_TOKEN {
			get { 
				if (Debug.isDebugBuild || Application.isEditor)
					return pk_access_token + Zone;

				return pk_access_token;
			}

			// Assigning here sets the shared zone rather than the key itself, so setting "qa"
			// makes the getter return "QUARIZA.AccessTokenqa" in debug builds.
			set { zone = value; }
		}

		public string Host {
			get { return host; }
			set { host = value; }
		}

		public string GameID {
			get { return gameID; }
			set { gameID = value; }
		}

		public string Market {
			get { return market; }
			set { market = value; }
		}

		public string ProjectID {
			get { return projectID; }
			set { projectID = value; }
		}

		public string GameCenterLeaderBoard {
			get { return gameCenterLeaderBoard; }
			set { gameCenterLeaderBoard = value; }
		}

		public string GoogleLeaderBoard {
			get { return googleLeaderBoard; }
			set { googleLeaderBoard = value; }
		}

		public string TelecomMarketAppID {
			get { return telecomMarketAppID; }
			set { telecomMarketAppID = value; }
		}
	}
}
