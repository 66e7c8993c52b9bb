/*
 * Shows the outcome of a field sweep and reports the rewards to analytics. SetContents sends the
 * tracking event and starts the result animation. The animation's end calls SetView, which fills
 * the stats and reward grids and slides the view in; SetBonusReward then raises the base when
 * bonus rewards exist. The close button stays disabled until this chain finishes. On close, the
 * response is handed to Net through SetExploreCleanupData.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using JsonManager = LitJson.JsonMapper;
using DaikonForge.Tween;
using UnityEngine;
using valvanor.ngui;
using valvanor.scene;
using com.evlalix.network;
using Network = com.evlalix.network.Net;
using com.evlalix.effect;
using valvanor.anim;

[RequireComponent (typeof(UIWindow))]
public class CleanupResultPopup : PopupBase
	{
		public UIGridLayout grid_reward;
		public UIGridLayout grid_reward_bonus;
		public Animation resultAnim;
	
		public BattleResultCell cell;

		public UILabel labelStat;
		public UILabel labelName;
		public ParticleLoader partcleSuccess;
		
		public ObjSwitch switch_stat;

		private CleanupResultPopupData data;

		public GameObject objBase;
		public GameObject objView;

		/// <summary>
		/// Provides the 1.5-second wait before the bonus step when random rewards exist.
		/// </summary>
		private Sequence seq = new Sequence(true);

		protected override void Init (UIWindow window)
		{
			window.AddCallback(BTN_CLOSE, Close);
		}
		
		protected override void PreOpen ()
		{
			// SetBonusReward moves the base to y 180, so each opening puts it back at 0 and hides
			// the view until the animation ends.
			objBase.transform.SetLocalPositionY(0.0f);
			objView.SetActiveEx(false);
			window.GetButton(BTN_CLOSE).SetButtonActive(false);
		}
		
		protected override void PreClose ()
		{
		}
		
		protected override void PostOpen ()
		{
		}
		
		protected override void SetContentsLazy ()
		{
		}
		
		protected override void GetContents(System.Object seed, Action callback)
		{
			data = seed as CleanupResultPopupData;
			callback();
		}
		
		protected override void SetContents ()
		{
			// Copied, so the keys added below go into a new dictionary and not the one returned.
			// Gold and food amounts get fixed keys, and when a type repeats, the last entry's
			// amount wins.
			Dictionary<string, string> arg = new Dictionary<string, string>(Net.Instance.setAndGetSwayParam());
			foreach (var rg in data.res.Gain_rewards) {
				if (rg.Type_reward == "GOLD") {
					arg["ch_rs1"] = rg.Amount.ToString ();
				} else if (rg.Type_reward == "FOOD") {
					arg["ch_rs2"] = rg.Amount.ToString ();
				}
			}
			
			List<GemInfo> gemInfo = new List<GemInfo> ();
			List<VillainInfo> villain = new List<VillainInfo> ();
			List<ItemInfo> itemInfo = new List<ItemInfo> ();
			List<EquipInfo> equipInfo = new List<EquipInfo> ();	
			// Each random reward is sorted into one of four lists by its type, and other types are
			// skipped. An exception while reading one reward is caught and logged, and only that
			// reward is left out.
			foreach (var rg in data.res.Gain_random_rewards) {
				try {
					if (rg.Type_reward == "GEM" || rg.Type_reward == "RANDOM_GEM") {
						// The gem id is split on underscores, and parts 1 and 2 are used: an id
						// a_b_3 gives the name b and the number 3.
						string[] gemStr = rg.Gem.Id.Split ('_');
						gemInfo.Add(new GemInfo(gemStr[1],System.Convert.ToInt32(gemStr[2],10)));
					} else if (rg.Type_reward == "HERO_BOX" || rg.Type_reward == "CARD") {
						var pr = rg.Pick_result;
						var g = new VillainInfo(pr.GetHero().Name, pr.GetHero().Card_id, pr.GetHero().Level, pr.GetHero().Villain_grade, pr.GetHero().GetUnitType().GetTypeNumber());
						villain.Add(g);
					} else if (rg.Type_reward == "ITEM") {
						itemInfo.Add(new ItemInfo(rg.Item.Type,rg.Amount));
					} else if (rg.Type_reward == "EQUIP" || rg.Type_reward == "EQUIP_BOX") {
						var equips = rg.Equip;
						var equipI = new EquipInfo (equips.Name, equips.Type_equip, equips.Level_limit, equips.GetGradeNo (), equips.GetEquipType().ToString ());
						equipInfo.Add (equipI);
					}
				} catch (System.Exception e) {
					Debug.Log ("Exceed limit");
				}
			}
			// Each list is added as JSON only when it has entries, so empty categories send no
			// key.
			if (gemInfo.IsNotEmpty ()) {
				arg.Add("gem_in",JsonManager.ToJson(gemInfo));
			}
			if (villain.IsNotEmpty ()) {
				arg.Add("villain_in", JsonManager.ToJson (villain));
			}
			if (itemInfo.IsNotEmpty()) {
				arg.Add("item_in",JsonManager.ToJson(itemInfo));
			}
			if (equipInfo.IsNotEmpty ()) {
				arg.Add("equip_in",JsonManager.ToJson(equipInfo));			
			}
			arg.Add ("type", "1");
			Sway.trackEvent ("get_reward", arg);
			Singleton<AudioTable>.Instance.Play("BattleResultPopup.win");
			// Rewinding first makes the animation start from its beginning on every opening.
			resultAnim.Rewind();
			// OnResultAnimEnd runs when the animation signals, which starts SetView and the rest of the
			// sequence.
			resultAnim.PlayEx(OnResultAnimEnd);
			NGUIEx.PlayUI(partcleSuccess);
			var areaId = data.field.Field_id.GetSuffixNumber();
			UILabelEx.SetText(labelName, "{0} {1}", data.field.Name, (data.field.Field_id.GetSuffixNumber()-1)%10+1);
		}

		/// <summary>
		/// Lists only the positive stat gains, joined by ", ". For example, Lead 2, Intel 0 and
		/// Power 5 give the VIT entry and then the POW entry.
		/// </summary>
		public string GetMsgStat(MsgStat stat)
		{
			List<string> text = new List<string>();
			if (stat.Lead > 0) {
				text.Add (  string.Format ("[B7E360]VIT[-] + {0}", stat.Lead ));
			}

			if (stat.Intel > 0) {
				text.Add (  string.Format ("[B7E360]INT[-] + {0}", stat.Intel ));
			}

			if (stat.Power > 0) {
				text.Add (  string.Format ("[B7E360]POW[-] + {0}", stat.Power ));
			}
			
			return valvanor.util.StringUtil.Join (", ", text);
		}

		private void SetView()
		{
			objView.SetActiveEx(true);
			objView.transform.SetLocalPositionY(-700);

			// The stat line shows only when the response set add_stat and at least one of its
			// three values is nonzero.
			if (data.res.__isset.add_stat) {
				if (data.res.Add_stat.Intel != 0 || data.res.Add_stat.Power != 0 || data.res.Add_stat.Lead != 0) {
					switch_stat.Set (true);
					UILabelEx.SetText (labelStat, GetMsgStat (data.res.Add_stat));
				} else {
					switch_stat.Set (false);
				}
			} else {
				switch_stat.Set (false);
			}
			cell.SetCell(data.res);

			grid_reward.SetModel<MsgRewardGain>(this,data.res.Gain_rewards);
			grid_reward_bonus.SetModel<MsgRewardGain>(this,data.res.Gain_random_rewards);
			SetViewMove();
		}

		private void SetViewMove()
		{
			TweenGroup tg = new TweenGroup();
			tg.SetMode(TweenGroupMode.Concurrent);
			
			var t = objView.transform.TweenPosition(true)
				.SetEasing(TweenEasingFunctions.GetFunction(EasingType.QuadEaseOut))
				.SetDuration(0.3f)
				.SetEndValue(new Vector3(0f,0f,0f));

			tg.AppendTween(t);

			// Runs when the slide-in stops. With no random rewards, the bonus step starts at once
			// and skips the delay.
			tg.OnStopped((p)=>{
				if(data.res.Gain_random_rewards.GetCount() > 0)
				{
					seq.Delay(1.5f);
					seq.Play(SetBonusReward);
				}else{
					SetBonusReward();
				}
			});
			tg.Play();
		}

		private void SetBonusReward()
		{
			// With bonus rewards, the base slides to y 180 over 0.2 seconds, and the close button
			// is enabled when that tween stops. Without them, the button is enabled at once.
			if(data.res.Gain_random_rewards.GetCount() > 0){
				TweenGroup tg = new TweenGroup();
				tg.SetMode(TweenGroupMode.Concurrent);
				
				var t = objBase.transform.TweenPosition(true)
					.SetEasing(TweenEasingFunctions.GetFunction(EasingType.QuadEaseOut))
					.SetDuration(0.2f)
					.SetEndValue(new Vector3(0f,180f,0f));
				
				tg.AppendTween(t);
				tg.OnStopped((p)=>{
					window.GetButton(BTN_CLOSE).SetButtonActive(true);
				});
				tg.Play();
			}else{
				window.GetButton(BTN_CLOSE).SetButtonActive(true);
			}
		}

		protected override void PostClose ()
		{
			Net.Instance.SetExploreCleanupData(data.res);
		}
		
		protected override void OnFocusImpl(bool focus, System.Object triggerObj)
		{
		}
		
		public override TopMenu.UI_MODE GetUiMode()
		{
			return TopMenu.UI_MODE.STAY;
		}
		
		public static void Open(CleanupResultPopupData data, Action<CleanupResultPopup> callback = null)
		{
			PopupManager.Open<CleanupResultPopup>(data, callback);
		}

		private void OnResultAnimEnd(string s)
		{
			SetView();
		}
	}

public class CleanupResultPopupData
{
	public MsgLandFieldsweepResponse res;
	public MsgField field;
	
	public CleanupResultPopupData(MsgLandFieldsweepResponse res, MsgField field)
	{
		this.res = res;
		this.field = field;
	}
}
