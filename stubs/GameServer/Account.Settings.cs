// Server stand-in: the settings. The account holds a value for every push setting type that the
// client's settings tab names (the client changes only a type it holds); auth/pushsetting sets one.
// Account codes: auth/codecreate makes a nine-digit code for the account to move to another device, good
// for ten minutes; auth/codepoke names the account of a code, auth/codelink moves it. Secession: an account asked to be deleted (none
// to start; the account tab's delete button asks, auth/signoutrequest) waits a day, logs in to
// no lord meanwhile (EC_0133) and can be restored (auth/signoutcancel). The review prompt's answer. Coupons: a number is good once (auth/coupon answers SUCCESS, then USED); another is INVALID.
using System;
using System.Collections.Generic;
using Thrift.Protocol;
using TTypes;

namespace GameServer
{
	public partial class Account
	{
		/// <summary>The coupon numbers, each with whether it was used.</summary>
		public readonly Dictionary<string, bool> Coupons = new Dictionary<string, bool> { { "WELCOME1", false } };
		/// <summary>When the account asked to be deleted may be deleted; null while it is not to be.</summary>
		public DateTime? SecessionDue;
		const int SecessionSeconds = 86400;
		/// <summary>Account codes, each with the user id of the account that made it.</summary>
		public readonly Dictionary<string, string> AccountCodes = new Dictionary<string, string>();
		public string StatusReview { get { return (string)state["Status_review"]; } }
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
			changes["auth/coupon"] = (q, r) => ((MsgAuthCouponResponse)r).Type_coupon_result = UseCoupon(((MsgAuthCouponRequest)q).Coupon_number);
		}

		void SecessionState()
		{
			Action<TBase, TBase> login = changes["auth/login2"];
			changes["auth/login2"] = (q, r) =>
			{
				if (SecessionDue != null)
				{
					throw new GameError("EC_0133", "The account is to be deleted");
				}
				login(q, r);
			};
			changes["auth/signoutinfo"] = (q, r) =>
			{
				var info = (MsgAuthSignoutinfoResponse)r;
				info.Complete_suspend_time = SecessionSeconds;
				info.Complete_available_in = SecessionDue == null ? 0 : Math.Max(0, (int)(SecessionDue.Value - DateTime.UtcNow).TotalSeconds);
				info.Is_completed = SecessionDue != null && info.Complete_available_in == 0;
			};
			changes["auth/signoutrequest"] = (q, r) =>
			{
				SecessionDue = DateTime.UtcNow.AddSeconds(SecessionSeconds);
				((MsgAuthSignoutrequestResponse)r).Complete_available_in = SecessionSeconds;
			};
			changes["auth/signoutcancel"] = (q, r) => SecessionDue = null;
			// The review prompt: the lord has not been asked (NONE) until auth/review keeps the answer.
			state["Status_review"] = "NONE";
			changes["auth/review"] = (q, r) => state["Status_review"] = ((MsgAuthReviewRequest)q).Status_review;
		}

		QUARIZA.MsgAuthCodecreateResponse CodeCreate(QUARIZA.MsgAuthCodecreateRequest request)
		{
			Token(request.Access_token);
			string code = new System.Random().Next(100000000, 1000000000).ToString();
			AccountCodes[code] = UserId;
			return new QUARIZA.MsgAuthCodecreateResponse { Account_code = code, Expires_in = 600 };
		}

		QUARIZA.MsgAuthCodepokeResponse CodePoke(QUARIZA.MsgAuthCodepokeRequest request)
		{
			Token(request.Access_token);
			string userId;
			AccountCodes.TryGetValue(request.Account_code ?? "", out userId);
			return new QUARIZA.MsgAuthCodepokeResponse { Code_user_id = userId };
		}

		QUARIZA.MsgAuthCodelinkResponse CodeLink(QUARIZA.MsgAuthCodelinkRequest request)
		{
			Token(request.Access_token);
			// A code moves its account, once, to the provider of the device that enters it.
			bool known = AccountCodes.Remove(request.Account_code ?? "");
			if (known)
			{
				ProviderType = request.Type_provider;
			}
			return new QUARIZA.MsgAuthCodelinkResponse { Type_result = known ? "OK" : "WRONG_CODE" };
		}

		string UseCoupon(string number)
		{
			bool used;
			if (number == null || !Coupons.TryGetValue(number, out used))
			{
				return "INVALID";
			}
			Coupons[number] = true;
			return used ? "USED" : "SUCCESS";
		}
	}
}
