/*
 * Static store for the SDK's configuration and session state, read and written by Core. Load fills
 * the configuration from the Setting asset in Resources and restores the access token and push
 * flag from PlayerPrefs. Save persists just those two values. Clear resets the providers and the
 * session and then persists the result.
 */
using UnityEngine;
using System;

namespace QUARIZA
{
	class Data
	{
		#region Initialization

		public static void Initialize()
		{
			Load();
		}

		#endregion

		#region From Project Settings
		public static string GameID { get; set; }
		public static string AddressStr { get; set; }

		// 게임 소스에 보관할 데이터

		public static string AccessToken { get; set; }

		public static string PushToken { get; set; }
		public static bool PushNotifications { get; set; }


		public static string MarketType { get; set; }

		public static string MarketUrl { get; set; }

		public static string Version { get; set; }

		public static string GameCenterLeaderboard { get; set; }

		public static string GoogleLeaderboard { get; set; }

		public static string TelecomMarketAppID { get; set;}

		public static string SamsungMarketAppID { get; set;}

		public static int SamsungMode{ get; set;}
		#endregion

		#region From HTTP Header

		public static bool IsLoggedIn{ get; set; }

		#endregion

		#region From Server and Social

		public static ClientInfo ClientInfo { get; set; }

		public static AccountInfo AccountInfo { get; set; }

		public static string accountName {get;set;}
		#endregion

		#region Platform independent functions

		/// <summary>
		/// OS 타입
		/// </summary>
		public static string OSType
		{ 
			// A fixed value, whatever the runtime platform.
			get { return "ANDROID"; } 
		}

		/// <summary>
		/// 디바이스 유니크ID.
		/// </summary>
		public static string DeviceUUID
		{
			get
			{
				return SystemInfo.deviceUniqueIdentifier;
			}
		}

		#endregion

		public static void Load()
		{
			Setting settings = Resources.Load<Setting>(Setting.AssetName);

			GameID = settings.GameID;
			MarketType = settings.Market;
			AddressStr = settings.Host;
			GameCenterLeaderboard = settings.GameCenterLeaderBoard;
			GoogleLeaderboard = settings.GoogleLeaderBoard;
			TelecomMarketAppID = settings.TelecomMarketAppID;
			AccessToken	= PlayerPrefs.GetString( Setting.PK_ACCESS_TOKEN );
			
			// When the key is missing, it reads as 1, so push defaults to on. Save writes it back
			// as 1 or 0.
			PushNotifications = PlayerPrefs.GetInt("QUARIZA.PushNotifications", 1) == 1 ? true : false;

			Version = Market.Instance.GetVersion();
		}

		public static void Save()
		{
			PlayerPrefs.SetString( Setting.PK_ACCESS_TOKEN, AccessToken);
			PlayerPrefs.SetInt( "QUARIZA.PushNotifications", PushNotifications == true ? 1 : 0 );
			PlayerPrefs.Save();
		}

		public static void Clear()
		{
			// Providers are reset first. The empty token then makes Core.HasAccount false, push
			// returns to on, and Save persists both.
			ThirdParty.Clear();
			
			IsLoggedIn = false;
			AccessToken = string.Empty;
			PushNotifications = true;
			
			Save();
		}

		
	}
}
