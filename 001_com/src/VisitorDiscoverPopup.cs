/*
 * Popup announcing a discovered visitor. PopupManager opens it with a VisitorDiscoverData seed.
 * GetContents stores the seed, asks the network layer to refresh inventory and reports ready.
 * SetContents then fills the spawn icon, flag animation, optional ticket reward, name,
 * description, a hero preview and a leave timer. The move button hands off to VisitorPopup, and
 * the away button just closes.
 */
using UnityEngine;
using core.ex;
using com.evlalix.network;

public class VisitorDiscoverPopup : PopupBase {
	public const string MOVE_BUTTON = "move_btn";
	public const string AWAY_BUTTON = "away_btn";
	/// <summary>
	/// Template whose {0} takes the flag asset name chosen in SetContents.
	/// </summary>
	public const string FLAG_URL = "${CDN}/res/download/visitor/{0}.asset";
	
	public HeroSkeletonView skelview;
	public SpineView apineFlag;
	public valvanor.ngui.TexLoader texSpawn;
	public UILabel labelName, labelDesc;
	public TimerBar timer;
	
	// if ticket button is active
	public valvanor.ngui.TexLoader texTicket;
	public UILabel labelTicket;

	protected override void Init(UIWindow window) {
		window.SetCallback(MOVE_BUTTON, OnMoveButton);
		window.SetCallback(AWAY_BUTTON, OnAwayButton);
	}

	protected override void PreOpen(){}
	protected override void PreClose(){}
	protected override void PostOpen(){}
	protected override void PostClose(){}
	protected override void OnFocusImpl(bool focus, object triggerObj) {}
	private VisitorDiscoverData data;
	protected override void GetContents(object seed, System.Action callback) {
		// The as-cast gives null for any other seed type, and SetContents reads data without a
		// check, so Open must be given a VisitorDiscoverData.
		data = seed as VisitorDiscoverData;
		
		// ask ticket amount
		Net.Instance.InvalidateInven();
		
		ActionEx.Call(callback);	
	}
	
	protected override void SetContents() {
		// set spawn info
		texSpawn.SetSpawnIcon(data.spawn);
		
		// set flag and ticket button
		texTicket.gameObject.SetActive(false);
		string flagUrl;
		
		// The ticket row is hidden first, so only the thief-guild and Velrono visitor types turn
		// it back on, each with its own label text and the gain amount.
		switch(data.gain.Type_spawn_gain) {
			case MsgTypeSpawnGain.VISITOR_THIEFGUILD:
				flagUrl = Cdn.ReplaceVariable(FLAG_URL, "visitor_shadow");
				texTicket.gameObject.SetActive(true);
				texTicket.SetConsumeIcon(data.gain.Ticket_type);
				labelTicket.SetText("{0} x {1}", Message.Get("1693"), data.gain.Gain_amount);
				break;
			case MsgTypeSpawnGain.VISITOR_VELRONO:
				flagUrl = Cdn.ReplaceVariable(FLAG_URL, "visitor_magic");
				texTicket.gameObject.SetActive(true);
				texTicket.SetConsumeIcon(data.gain.Ticket_type);
				labelTicket.SetText("{0} x {1}", Message.Get("1694"), data.gain.Gain_amount);
				break;
			// VISITOR_KING and any unlisted type share the knight flag and show no ticket.
			case MsgTypeSpawnGain.VISITOR_KING:
			default:
				flagUrl = Cdn.ReplaceVariable(FLAG_URL, "visitor_knight");
				break;
		}
		apineFlag.Load(flagUrl);

		// set text
		labelName.SetText(data.spawn.Name);
		labelDesc.SetText(data.spawn.Desc);

		// set view
		MsgVisitor visitor = data.gain.Visitor;
		// Only heroes at the visitor's highest card grade are candidates. One is picked at random
		// (the upper bound is exclusive) and shown flipped, and no hero is shown when the list is
		// empty.
		System.Collections.Generic.List<MsgVisitorHero> newheroes = visitor.Visitor_heroes.FindAll(h => h.Grade == visitor.Type_card_grade_max);
		int heroIndex = 0;
		if(newheroes.IsNotEmpty()) {
			heroIndex = UnityEngine.Random.Range(0, newheroes.GetCount());
			skelview.Load(newheroes[heroIndex].Card_id, true, delegate(HeroSkeleton s) { s.FlipX(true); });
		}
		// for timer
		timer.Init(new TimerData(visitor.Leaves_in));
	}
	
	protected override void SetContentsLazy() {
	}
	
	public static void Open(object data, System.Action<VisitorDiscoverPopup> callback = null) {
		PopupManager.Open<VisitorDiscoverPopup>(data, callback);
	}
	
	private void OnMoveButton() {
		// The new popup's callback closes this one.
		VisitorPopup.Open(new MsgVisitorPopupData(data.gain.Visitor, true), PopupId => Close());
	}
	
	private void OnAwayButton() {
		Close();
	}
}
