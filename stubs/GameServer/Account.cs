// Server stand-in: the one account it keeps in memory (platform sign-in, keys, lord, resources,
// heroes, items, buildings, tasks...) and the answers built from it. An answer is an instance of the
// response class that the client reads for the action; each of its fields is taken from the state
// (by name, by type, or the element that the request's id names), and what the state has nothing
// for is sent empty but present, as a server sends a whole record. The few actions that change the
// state are in Changes below; there are no game rules beyond keeping the answers consistent.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Thrift.Protocol;
using TTypes;
using Q = QUARIZA;

namespace GameServer
{
	/// <summary>An answer that is an error of the game: status 250 with msg_code and message.</summary>
	public class GameError : Exception
	{
		public readonly string MsgCode;

		public GameError(string msgCode, string message) : base(message)
		{
			MsgCode = msgCode;
		}
	}

	public partial class Account
	{
		const int FILL_DEPTH = 4;
		static readonly Assembly messages = typeof(MsgLord).Assembly;

		// Platform (QUARIZA) side.
		public string UserId = "user-1";
		public string AccessToken;
		public string ProviderType;
		public string ProviderUserId;
		public bool TermsAgree;
		public bool AdAgree;
		readonly List<Q.MsgSocial> socials = new List<Q.MsgSocial>();
		int reserveSeq;

		// Game side: the keys of the signed-up lord, and the state fields answers are built from,
		// under the names of the response fields that carry them.
		public string AccessKey;
		public string SecretKey;
		readonly Dictionary<string, object> state = new Dictionary<string, object>();
		readonly Dictionary<string, Action<TBase, TBase>> changes;
		// When each task ends; its Due_to goes out as the seconds left.
		readonly Dictionary<string, DateTime> taskEnds = new Dictionary<string, DateTime>();
		int taskSeq;
		public int DevelopSeconds = 60;

		public string ServerAddress;
		public string CdnAddress;
		/// <summary>The CDN files' version: their newest change in seconds since 2020, so a client that keeps older files fetches them again.</summary>
		public int ResourceVersion = 1;

		public Account(string resFolder)
		{
			var lord = new MsgLord();
			lord.Id = "lord-1";
			lord.Name = "Lord";
			lord.Level = 1;
			lord.Gold = 5000;
			lord.Gold_max = 100000;
			lord.Food = 5000;
			lord.Food_max = 100000;
			lord.Rune = 100;
			lord.Action_point = 30;
			lord.Action_point_max = 30;
			lord.Morale = 100;
			lord.Morale_max = 100;
			lord.Heroes_count_max = 20;
			lord.Equip_count_max = 50;
			lord.Fame_max = 100;
			// A VIP id is its level as a number, as AttackPopup and AchieveVipTab read it.
			lord.Vip_id = "0";
			lord.Legion_id = "";
			// A lord past the first tutorial: the menu buttons and the buildings are unlocked.
			lord.Unlocked_buttons = EnumClass<BottomButton>.Values.Select(b => b.ToString())
				.Concat(EnumClass<CityId>.Values.Select(c => c.ToString())).Concat(new[] { "initial_end" }).ToList();

			var hero = new MsgHero();
			hero.Id = "hero-1";
			hero.Card_id = FirstCardId(resFolder);
			if (Directory.Exists(resFolder))
				ResourceVersion = (int)(Directory.GetFiles(resFolder, "*", SearchOption.AllDirectories).Max(File.GetLastWriteTimeUtc) - new DateTime(2020, 1, 1)).TotalSeconds;
			hero.Name = hero.Card_id;
			hero.Nick = "";
			hero.Level = 1;
			hero.Level_max = 30;
			hero.Hp = hero.Hp_max = 100;
			hero.Status_hero = "USUAL";
			lord.Head_hero_id = hero.Id;

			var buildings = new List<MsgBuilding>();
			foreach (string type in new[] { "PALACE", "LAB", "ASSEMBLY", "WAREHOUSE", "TAVERN", "KNIGHT_HALL", "PRISON", "BARRACKS", "FARM", "FISHING", "RANCH", "MARKET", "GOLDMINE", "WALL", "TRAP" })
			{
				var building = new MsgBuilding();
				building.Type_building = type;
				building.Name = type;
				building.Level = 1;
				building.Durability = building.Durability_max = 100;
				buildings.Add(building);
			}

			var vip = new MsgVip();
			vip.Id = lord.Vip_id;
			// A VIP name is "VIP" and its level, as the menu popup shows what follows its first three letters.
			vip.Name = "VIP" + lord.Vip_id;

			var setting = new MsgSetting();
			setting.Mode_list = new List<string> { "NORMAL" };

			var planet = new MsgPlanet();
			planet.Id = 1;
			planet.Name = "Local";
			planet.User_id = UserId;

			state["Lord"] = lord;
			state["Heroes"] = new List<MsgHero> { hero };
			state["Buildings"] = buildings;
			state["Tasks"] = new List<MsgTask>();
			state["Items"] = new List<MsgItem>();
			state["Parties"] = new List<MsgParty>();
			state["Episodes"] = new List<MsgEpisode>();
			state["Quests"] = new List<MsgQuest>();
			state["Push_settings"] = new List<MsgPushSetting>();
			state["Vips"] = new List<MsgVip> { vip };
			state["City"] = new MsgCity();
			state["Alert"] = new MsgAlert();
			state["Setting"] = setting;
			state["Planet_list"] = new List<MsgPlanet> { planet };

			changes = new Dictionary<string, Action<TBase, TBase>>
			{
				{ "auth/signup", (q, r) => SignUp((MsgAuthSignupResponse)r) },
				{ "auth/signupdp", (q, r) => SignUp((MsgAuthSignupdpResponse)r) },
				{ "auth/changename", (q, r) => Lord.Name = ((MsgAuthChangenameRequest)q).New_name },
				{ "hero/rename", (q, r) => Hero(((MsgHeroRenameRequest)q).Hero_id).Nick = ((MsgHeroRenameRequest)q).New_nick },
				{ "hero/protect", (q, r) => Hero(((MsgHeroProtectRequest)q).Hero_id).Is_protected = ((MsgHeroProtectRequest)q).Is_protected },
				{ "hero/protectequip", (q, r) => Equip(((MsgHeroProtectequipRequest)q).Equip_id).Is_protected = ((MsgHeroProtectequipRequest)q).Is_protected },
				{ "hero/setheadhero", (q, r) => Lord.Head_hero_id = Hero(((MsgHeroSetheadheroRequest)q).Hero_id).Id },
				{ "auth/pushsetting", (q, r) => PushSetting((MsgAuthPushsettingRequest)q) },
				{ "trigger/setsave", (q, r) => Save((MsgTriggerSetsaveRequest)q) },
				{ "item/use", (q, r) => UseItem((MsgItemUseRequest)q) },
				{ "building/develop", (q, r) => Develop((MsgBuildingDevelopRequest)q, (MsgBuildingDevelopResponse)r) },
				{ "task/develop", (q, r) => Developed((MsgTaskDevelopRequest)q, (MsgTaskDevelopResponse)r) },
				{ "building/repair", (q, r) => Building(((MsgBuildingRepairRequest)q).Type_building).Durability = Building(((MsgBuildingRepairRequest)q).Type_building).Durability_max },
				{ "package/index", (q, r) => Package(((MsgPackageIndexRequest)q).Client_version, (MsgPackageIndexResponse)r) },
				{ "package/index2", (q, r) => Package2((MsgPackageIndex2Request)q, (MsgPackageIndex2Response)r) },
			};
			OpenStore();
			HoldPushSettings();
			HeroesAndItems();
			GemState();
			HireState(resFolder);
			CollectionState();
			MasteryState();
			UnitState();
			CommentState();
			TraitState();
			ChaosCubeState();
			AddExplore(resFolder);
			AddBattles();
			Legions();
			SocialState();
			QuestState();
			CityState();
			PvpState();
			AttendanceState();
			MissionState();
			DenState();
			VisitorState();
			WorldBossState();
			PortalState();
			GoodsState();
			SearchState();
			SecessionState();
		}

		public MsgLord Lord { get { return (MsgLord)state["Lord"]; } }
		public List<MsgHero> Heroes { get { return (List<MsgHero>)state["Heroes"]; } }
		public List<MsgItem> Items { get { return (List<MsgItem>)state["Items"]; } }
		public List<MsgTask> Tasks { get { return (List<MsgTask>)state["Tasks"]; } }
		public List<MsgBuilding> Buildings { get { return (List<MsgBuilding>)state["Buildings"]; } }

		static string FirstCardId(string resFolder)
		{
			string table = Path.Combine(resFolder ?? "", "table", "hero_wiki.csv");
			if (File.Exists(table))
			{
				string[] lines = File.ReadAllLines(table);
				if (lines.Length > 1 && lines[1].Length > 0)
				{
					return lines[1].Split(',')[0];
				}
			}
			return "hero_default";
		}

		#region Game API
		/// <summary>The response class the client reads for control/action, null where its callback reads none.</summary>
		public static Type ResponseType(string control, string action)
		{
			return MessageType(control, action, "Response");
		}

		public static Type RequestType(string control, string action)
		{
			return MessageType(control, action, "Request");
		}

		static Type MessageType(string control, string action, string suffix)
		{
			string name = "Msg" + Capital(control) + Capital(action) + suffix;
			Type type = messages.GetType("TTypes." + name) ?? messages.GetType(name);
			return type != null && typeof(TBase).IsAssignableFrom(type) ? type : null;
		}

		static string Capital(string s)
		{
			return s.Length == 0 ? s : char.ToUpperInvariant(s[0]) + s.Substring(1);
		}

		/// <summary>
		/// The answer to control/action for the request (null where it has no fields): the response
		/// built from the state, after the action's change of the state if it has one.
		/// </summary>
		public TBase Answer(string control, string action, TBase request)
		{
			string key = control + "/" + action;
			((List<MsgPlanet>)state["Planet_list"])[0].Lord_level = Lord.Level;
			foreach (MsgTask task in Tasks)
			{
				task.Due_to = Math.Max(0, (int)Math.Ceiling((taskEnds[task.Id] - DateTime.UtcNow).TotalSeconds));
			}
			Type type = ResponseType(control, action);
			TBase response = type == null ? null : Build(type, request);
			Action<TBase, TBase> change;
			if (changes.TryGetValue(key, out change))
			{
				change(request, response);
			}
			// The lord's equip count is the spare equips held, as the client counts them in its list.
			Lord.Equip_count = Equips.Count(e => string.IsNullOrEmpty(e.Hero_id));
			return response;
		}

		TBase Build(Type type, TBase request)
		{
			var response = (TBase)Activator.CreateInstance(type);
			foreach (PropertyInfo property in Fields(type))
			{
				object value = FromState(property, request);
				if (value != null)
				{
					property.SetValue(response, value);
				}
			}
			Fill(response, 0, new HashSet<Type> { type });
			return response;
		}

		static IEnumerable<PropertyInfo> Fields(Type type)
		{
			return type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0);
		}

		object FromState(PropertyInfo property, TBase request)
		{
			Type type = property.PropertyType;
			object value;
			// Beside the heroes that an answer gives (a draw's, a quest's Pick_results), Equips are the
			// equips it gives, which the client adds to the bag: none here, not the bag itself.
			if (property.Name == "Equips" && property.DeclaringType.GetProperty("Pick_results") != null)
			{
				return null;
			}
			if (state.TryGetValue(property.Name, out value) && type.IsInstanceOfType(value))
			{
				return value;
			}
			if (!typeof(TBase).IsAssignableFrom(type))
			{
				return null;
			}
			// A single record: the state's one of its type, or the element of a state list that the
			// request's id names.
			foreach (object held in state.Values)
			{
				if (held.GetType() == type)
				{
					return held;
				}
			}
			foreach (object held in state.Values)
			{
				if (held is IList && held.GetType().GetGenericArguments()[0] == type && request != null)
				{
					object element = Named((IList)held, type, request);
					if (element != null)
					{
						return element;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// The element that a string field of the request names: the request's "Hero_id" names the
		/// MsgHero whose Id it is ("Equip_id" the MsgEquip whose own Equip_id it is, where the element
		/// has no Id), its "Type" the MsgBuilding whose Type_building it is; a field of
		/// the same name in both ("Type_building") names the element holding the same value. The
		/// element's own id naming no element is an error.
		/// </summary>
		static object Named(IList list, Type elementType, TBase request)
		{
			string element = elementType.Name.Substring(3).ToLowerInvariant();
			foreach (PropertyInfo field in Fields(request.GetType()).Where(p => p.PropertyType == typeof(string)))
			{
				var id = (string)field.GetValue(request);
				bool key = field.Name.Equals(element + "_id", StringComparison.OrdinalIgnoreCase);
				PropertyInfo match = key ? elementType.GetProperty("Id") ?? elementType.GetProperty(field.Name)
					: field.Name == "Type" ? elementType.GetProperty("Type") ?? elementType.GetProperty("Type_" + element)
					: elementType.GetProperty(field.Name);
				if (id == null || match == null || match.PropertyType != typeof(string) || field.Name == "Name")
				{
					continue;
				}
				foreach (object held in list)
				{
					if (id == (string)match.GetValue(held))
					{
						return held;
					}
				}
				if (key)
				{
					throw new GameError("EC_NOT_FOUND", "No " + element + " " + id);
				}
			}
			return null;
		}

		/// <summary>
		/// Gives every empty string, list, map and record field an empty value (a record the state's
		/// one of its type where it holds one); records, and the records in lists, are filled in turn.
		/// A record of the answer itself that the state has none of stays absent: there it is news
		/// (a hero event, a reward, a cleared quest) that the client shows when present.
		/// </summary>
		void Fill(object message, int depth, HashSet<Type> path)
		{
			foreach (PropertyInfo property in Fields(message.GetType()))
			{
				Type type = property.PropertyType;
				object value = property.GetValue(message);
				if (value == null && !IsEvent(property) && !IsSlotted(property))
				{
					if (type == typeof(string))
					{
						property.SetValue(message, "");
					}
					else if (type.IsGenericType && type.GetConstructor(Type.EmptyTypes) != null)
					{
						property.SetValue(message, Activator.CreateInstance(type));
					}
					else if (typeof(TBase).IsAssignableFrom(type) && depth < FILL_DEPTH && !path.Contains(type) && type.GetConstructor(Type.EmptyTypes) != null)
					{
						value = state.Values.FirstOrDefault(held => held.GetType() == type) ?? (depth > 0 ? Activator.CreateInstance(type) : null);
						if (value != null)
						{
							property.SetValue(message, value);
						}
					}
				}
				if (value is TBase && depth < FILL_DEPTH && path.Add(type))
				{
					Fill(value, depth + 1, path);
					path.Remove(type);
				}
				else if (value is IList && type.IsGenericType && typeof(TBase).IsAssignableFrom(type.GetGenericArguments()[0]) && depth < FILL_DEPTH && path.Add(type.GetGenericArguments()[0]))
				{
					foreach (object element in (IList)value)
					{
						Fill(element, depth + 1, path);
					}
					path.Remove(type.GetGenericArguments()[0]);
				}
			}
		}
		#endregion

		#region Changes
		void SignUp(MsgAuthSignupdpResponse response)
		{
			response.Is_new = AccessKey == null;
			NewKeys();
			response.Access_key = AccessKey;
			response.Secret_key = SecretKey;
		}

		void SignUp(MsgAuthSignupResponse response)
		{
			response.Is_new = AccessKey == null;
			NewKeys();
			response.Access_key = AccessKey;
			response.Secret_key = SecretKey;
		}

		void NewKeys()
		{
			AccessKey = Guid.NewGuid().ToString("N");
			SecretKey = Guid.NewGuid().ToString("N");
		}

		MsgHero Hero(string id)
		{
			MsgHero hero = Heroes.Find(h => h.Id == id);
			if (hero == null)
			{
				throw new GameError("EC_HERO", "No hero " + id);
			}
			return hero;
		}

		MsgBuilding Building(string type)
		{
			MsgBuilding building = Buildings.Find(b => b.Type_building == type);
			if (building == null)
			{
				throw new GameError("EC_BUILDING", "No building " + type);
			}
			return building;
		}

		/// <summary>Starts the development of a building by a hero: a DEVELOP task that ends after DevelopSeconds.</summary>
		void Develop(MsgBuildingDevelopRequest request, MsgBuildingDevelopResponse response)
		{
			MsgBuilding building = Building(request.Type);
			MsgHero hero = Hero(request.Hero_id);
			if (Tasks.Exists(t => t.Target_id == building.Type_building || t.Hero_id == hero.Id))
			{
				throw new GameError("EC_TASK_BUSY", "Already at work");
			}
			MsgTask task = StartTask("DEVELOP", building.Type_building, hero, DevelopSeconds);
			response.Task = task;
			response.Building = building;
			response.Hero = hero;
		}

		/// <summary>Sends the hero on a task of the type at the target, which ends after the seconds.</summary>
		MsgTask StartTask(string type, string target, MsgHero hero, int seconds)
		{
			var task = new MsgTask();
			task.Id = "task-" + (++taskSeq);
			task.Type_task = type;
			task.Target_id = target;
			task.Hero_id = hero.Id;
			task.Time_total = task.Due_to = seconds;
			taskEnds[task.Id] = DateTime.UtcNow.AddSeconds(seconds);
			Tasks.Add(task);
			return task;
		}

		/// <summary>Ends a DEVELOP task, at once when quick: the building goes up a level and the hero is free.</summary>
		void Developed(MsgTaskDevelopRequest request, MsgTaskDevelopResponse response)
		{
			MsgTask task = Tasks.Find(t => t.Id == request.Task_id && t.Type_task == "DEVELOP");
			if (task == null)
			{
				throw new GameError("EC_TASK", "No task " + request.Task_id);
			}
			// The client counts a task's end in whole seconds, so it may call a task over up to a second early.
			if (!request.Is_quick && taskEnds[task.Id] > DateTime.UtcNow.AddSeconds(1))
			{
				throw new GameError("EC_TASK_RUNNING", "The task is not over");
			}
			Tasks.Remove(task);
			taskEnds.Remove(task.Id);
			MsgBuilding building = Building(task.Target_id);
			building.Level++;
			response.Building = building;
			response.Hero = Hero(task.Hero_id);
		}

		/// <summary>Keeps an episode's save data; the login answer hands the episodes back.</summary>
		void Save(MsgTriggerSetsaveRequest request)
		{
			var episodes = (List<MsgEpisode>)state["Episodes"];
			MsgEpisode episode = episodes.Find(e => e.Id == request.Episode_id);
			if (episode == null)
			{
				episode = new MsgEpisode();
				episode.Id = request.Episode_id;
				episodes.Add(episode);
			}
			episode.Save_data = request.Save_data;
		}

		void PushSetting(MsgAuthPushsettingRequest request)
		{
			var settings = (List<MsgPushSetting>)state["Push_settings"];
			MsgPushSetting setting = settings.Find(s => s.Type_setting == request.Type_setting);
			if (setting == null)
			{
				setting = new MsgPushSetting();
				setting.Type_setting = request.Type_setting;
				settings.Add(setting);
			}
			setting.Value = request.Value;
		}

		void UseItem(MsgItemUseRequest request)
		{
			MsgItem item = Items.Find(i => i.Type == request.Type);
			int amount = Math.Max(1, request.Amount);
			if (item == null || item.Count < amount)
			{
				throw new GameError("EC_ITEM", "Not enough " + request.Type);
			}
			item.Count -= amount;
		}

		void Package(int clientVersion, MsgPackageIndexResponse response)
		{
			response.Client_version = clientVersion;
			response.Resource_version = ResourceVersion;
			response.Status_resource = "OK";
		}

		void Package2(MsgPackageIndex2Request request, MsgPackageIndex2Response response)
		{
			response.Client_version = request.Client_version;
			response.Resource_version = ResourceVersion;
			response.Status_resource = request.Resource_version < ResourceVersion ? "UPDATE" : "OK";
		}
		#endregion

		#region Platform API
		/// <summary>The platform's answer to control/action, keyed by field names; null where it has no fields.</summary>
		public TBase Platform(string control, string action, string thriftJson)
		{
			switch (control + "/" + action)
			{
			case "auth/prepare":
				var prepare = new Q.MsgAuthPrepareResponse();
				prepare.Status_game = "INSERVICE";
				prepare.Message = "";
				prepare.Game_info = new Q.MsgGameInfo();
				prepare.Game_info.Public_key = "";
				prepare.Game_info.Market_url = "";
				prepare.Game_info.Market_version = "";
				prepare.Game_info.Client_infos = new List<Q.MsgClientInfo>
				{
					ClientInfo("address", "{\"address_infos\":[{\"name\":\"local\",\"address_str\":\"" + ServerAddress + "\"}]}"),
					ClientInfo("cdn", CdnAddress),
					ClientInfo("resource_version", ResourceVersion.ToString()),
				};
				return prepare;
			case "auth/signup":
				var signup = Read(new Q.MsgAuthSignupRequest(), thriftJson);
				ProviderType = signup.Type_provider;
				ProviderUserId = signup.Device_uuid;
				AccessToken = Guid.NewGuid().ToString("N");
				var signedUp = new Q.MsgAuthSignupResponse();
				signedUp.Access_token = AccessToken;
				signedUp.Account_info = AccountInfo();
				return signedUp;
			case "auth/login":
				Token(Read(new Q.MsgAuthLoginRequest(), thriftJson).Access_token);
				var login = new Q.MsgAuthLoginResponse();
				login.Account_info = AccountInfo();
				return login;
			case "auth/agreement":
				var agreement = Read(new Q.MsgAuthAgreementRequest(), thriftJson);
				Token(agreement.Access_token);
				TermsAgree = agreement.Terms_agree;
				AdAgree = agreement.Ad_agree;
				var agreed = new Q.MsgAuthAgreementResponse();
				agreed.Account_info = AccountInfo();
				return agreed;
			case "auth/logout":
				Token(Read(new Q.MsgAuthLogoutRequest(), thriftJson).Access_token);
				AccessToken = null;
				return null;
			case "auth/link":
				var link = Read(new Q.MsgAuthLinkRequest(), thriftJson);
				Token(link.Access_token);
				ProviderType = link.Type_provider;
				var linked = new Q.MsgAuthLinkResponse();
				linked.Type_result = "LINKED";
				linked.Linked_user_id = UserId;
				linked.Account_info = AccountInfo();
				return linked;
			case "auth/codecreate":
				return CodeCreate(Read(new Q.MsgAuthCodecreateRequest(), thriftJson));
			case "auth/codepoke":
				return CodePoke(Read(new Q.MsgAuthCodepokeRequest(), thriftJson));
			case "auth/codelink":
				return CodeLink(Read(new Q.MsgAuthCodelinkRequest(), thriftJson));
			case "social/link":
				var social = Read(new Q.MsgSocialLinkRequest(), thriftJson);
				Token(social.Access_token);
				socials.RemoveAll(s => s.Type_sns == social.Type_sns);
				var sns = new Q.MsgSocial();
				sns.Type_sns = social.Type_sns;
				sns.Sns_user_id = UserId;
				socials.Add(sns);
				var socialLinked = new Q.MsgSocialLinkResponse();
				socialLinked.Type_result = "LINKED";
				socialLinked.Account_info = AccountInfo();
				return socialLinked;
			case "social/unlink":
				var unlink = Read(new Q.MsgSocialUnlinkRequest(), thriftJson);
				Token(unlink.Access_token);
				socials.RemoveAll(s => s.Type_sns == unlink.Type_sns);
				var unlinked = new Q.MsgSocialUnlinkResponse();
				unlinked.Account_info = AccountInfo();
				return unlinked;
			case "auth/ping":
			case "auth/pushupdate":
				return null;
			case "payment/reserve":
				Token(Read(new Q.MsgPaymentReserveRequest(), thriftJson).Access_token);
				var reserve = new Q.MsgPaymentReserveResponse();
				reserve.Reserve_id = "reserve-" + (++reserveSeq);
				return reserve;
			case "payment/purchase":
			case "payment/purchase2":
				// No purchase is ever paid here: every receipt is refused.
				var purchase = new Q.MsgPaymentPurchase2Response();
				purchase.Status = "INVALID";
				purchase.Payments = new List<Q.MsgPayment>();
				return action == "purchase2" ? purchase : null;
			default:
				throw new GameError("EC_PLATFORM", "No platform action " + control + "/" + action);
			}
		}

		static T Read<T>(T message, string thriftJson) where T : TBase
		{
			if (thriftJson != null)
			{
				MessageJson.Read(message, thriftJson);
			}
			return message;
		}

		void Token(string accessToken)
		{
			// One account: a token from an earlier run of the stand-in is taken as this account's.
			if (string.IsNullOrEmpty(accessToken))
			{
				throw new GameError("EC_TOKEN", "No access token");
			}
			AccessToken = accessToken;
		}

		static Q.MsgClientInfo ClientInfo(string name, string body)
		{
			var info = new Q.MsgClientInfo();
			info.Name = name;
			info.Body = body;
			return info;
		}

		Q.MsgAccountInfo AccountInfo()
		{
			var info = new Q.MsgAccountInfo();
			info.User_id = UserId;
			info.Terms_agree = TermsAgree;
			info.Ad_agree = AdAgree;
			var account = new Q.MsgAccount();
			account.Type_provider = ProviderType ?? "GUEST";
			account.Provider_user_id = ProviderUserId ?? UserId;
			info.Accounts = new List<Q.MsgAccount> { account };
			info.Socials = new List<Q.MsgSocial>(socials);
			return info;
		}
		#endregion
	}
}
