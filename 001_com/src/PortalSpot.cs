/*
 * Renders one portal map spot from a MsgPortalSpot and exposes its edges for path finding. Init
 * derives type and ownership flags from the message. It then either blanks the spot through
 * SetEmpty or fills the sprite, labels, bubble, timer, harvest button and particles through
 * SetInfo. While enabled, the spot re-runs Init whenever a "spot.changed" event carries a message
 * with its own Id. Clicks raise "spot.selected", and an expired peace or negotiation timer raises
 * "portal.refresh". PortalSpotType supplies the string ids that Type_spot is compared against.
 */
using UnityEngine;
using com.evlalix.effect;
using com.evlalix.network;
using valvanor.scene;

public class PortalSpotType : EnumClass<PortalSpotType> {
	private PortalSpotType(string id) : base(id) {}

	public static readonly PortalSpotType CITY = new PortalSpotType("CITY");
	public static readonly PortalSpotType ARENA = new PortalSpotType("ARENA");
	public static readonly PortalSpotType NEUTRAL = new PortalSpotType("NEUTRAL");
	public static readonly PortalSpotType EMPTY = new PortalSpotType("EMPTY");
}

public class PortalSpot : MonoBehaviour {
	public const string PROTECT_ICON = "icon_portal_protect";
	public const string NEGOTIATE_ICON = "icon_portal_negotiate";
	public const string PEACE_ALLY_ICON = "icon_portal_peace_ally";
	public const string PEACE_ENEMY_ICON = "icon_portal_peace";
	public const string EXIST_ALLY_ICON = "icon_portal_occupation_ally";
	public const string EXIST_ENEMY_ICON = "icon_portal_occupation";

	private const string SPOT_ALLY = "spot_ally_{0:00}";
	private const string SPOT_ENEMY = "spot_enemy_{0:00}";
	private const string SPOT_ARENA = "spot_arena_{0:00}";
	private const string SPOT_NEUTRAL = "{0}_{1:00}";
	private const string SPOT_EMPTY = "spot_empty";
	private const string SPOT_BROKEN = "spot_broken";

	public string spotId;

	public UIButton button;
	public UISprite sprite;
	public UISprite circleForMine;
	public UILabel neutralInfo;
	public UILabel botLabel;
	public UILabel lordLevel;
	public UISprite levelBg;

	public GameObject bubble;
	public UISprite bubbleIcon;
	public UISprite bubbleLvBg;
	public UILabel bubbleLevel;
	public UILabel bubbleName;

	public ObjSwitch useThumbSwitch;
	public TimerBar timer;
	public HeroThumbnail heroThumb;
	public PortalHarvestNotice harvest;

	public ParticleLoader brokenParticle;
	public ParticleLoader destroyParticle;

	public PortalEdge[] edges;

	private bool isLinked;
	private bool isMine;
	private bool isCity;
	private bool isNeutral;
	private bool isArena;
	private bool isBroken;
	private bool isEmpty;
	public MsgPortalSpot data {get; set;}

	void Awake() {
		isLinked = false;
		if(button != null) {
			button.SetCallback(OnPortalSpot);
		}
	}

	void OnEnable() {
		EventComponent.RegisterListener("spot.changed", OnSpotChange);
	}

	void OnDisable() {
		EventComponent.DeregisterListener("spot.changed", OnSpotChange);
	}

	/// <summary>
	/// Messages for other spots are ignored, and a change is applied only after this spot has been
	/// initialised with a non-null message.
	/// </summary>
	void OnSpotChange(object o) {
		MsgPortalSpot ps = o as MsgPortalSpot;
		if(data != null && data.Id == ps.Id) {
			Init(ps);
		}
	}

	/// <summary>
	/// Matches edges by the spot at their far end, so the id passed in is the neighbour's spotId,
	/// not this spot's own id.
	/// </summary>
	public PortalEdge GetEdge(string linkedSpotId) {
		return edges.Find((e)=> e.GetOtherSpot(this).spotId.EqualsEx(linkedSpotId));
	}

	public void Init(MsgPortalSpot spot) {
		data = spot;
		// The link flag is cleared on every Init, so SetLink must be called after Init for
		// IsPassable to see it. A null message stops here and leaves the visuals and the other
		// flags as they were.
		isLinked = false;
		if(spot == null) {
			return;
		}
		MsgLord lord = Net.Instance.GetLord();
		isMine = spot.Lord_id != null && spot.Lord_id.Equals(lord.Id);
		isCity = spot.Type_spot.Equals((string)PortalSpotType.CITY);
		isNeutral = spot.Type_spot.Equals((string)PortalSpotType.NEUTRAL);
		isArena = spot.Type_spot.Equals("ARENA");
		isBroken = spot.Is_defeated || spot.Is_peace;
		isEmpty = spot.Type_spot.Equals((string)PortalSpotType.EMPTY);

		if(isEmpty) {
			SetEmpty();
			return;
		}
		SetInfo(spot);
	}

	void SetSprite(MsgPortalSpot spot) {
		var btn = sprite.GetComponent<UIButton>();
		// Defeated or peaceful spots show the broken sprite whatever their type. Other variants
		// are numbered in tens of levels and padded to two digits: level 37 gives 37 / 10 + 1 = 4,
		// so an allied city shows "spot_ally_04". Cities and arenas cap at 10 and neutral spots at
		// 5, and neutral names begin with the lowercased Effect.
		if(spot.Is_defeated || spot.Is_peace) {
			btn.normalSprite = sprite.spriteName = SPOT_BROKEN;
		} else if(isCity) {
			int lvIdx = Mathf.Min(10, spot.Level/10 + 1);
			string format = spot.Is_friendly? SPOT_ALLY : SPOT_ENEMY;
			string spotName = string.Format(format, lvIdx);
			btn.normalSprite = sprite.spriteName = spotName;
		} else if(isNeutral) {
			int lvIdx = Mathf.Min(5, spot.Level/10 + 1);
			string spotName = string.Format(SPOT_NEUTRAL, spot.Effect.ToLower(), lvIdx);
			btn.normalSprite = sprite.spriteName = spotName;
		} else if(isArena) {
			int lvIdx = Mathf.Min(10, spot.Level/10 + 1);
			btn.normalSprite = sprite.spriteName = string.Format(SPOT_ARENA, lvIdx);
		} else {
			btn.normalSprite = sprite.spriteName = SPOT_EMPTY;
		}
		sprite.MakePixelPerfect();
	}

	private void SetInfo(MsgPortalSpot spot) {
		SetSprite(spot);
		SetBrokenParticle(isBroken);
		botLabel.SetActiveEx(!isNeutral);
		circleForMine.SetActiveEx(isMine && isCity);

		bubble.SetActiveEx(CanUseBubbleUI(spot));
		SetBubbleInfo(spot);

		// A peace countdown takes precedence over a negotiation countdown when both flags are set.
		if(spot.Is_peace || spot.Is_negotiated) {
			SetTimer(spot.Is_peace? spot.Peace_ends_in : spot.Negotiate_ends_in);
		} else {
			timer.Clear();
		}

		// harvest sign
		if(spot.Can_harvest) {
			harvest.ShowButton(spot.Id, spot.Effect);
		} else {
			harvest.HideButton();
		}

		neutralInfo.SetActiveEx(isNeutral);
		if(isNeutral) {
			neutralInfo.SetText(string.Format("Lv.{0} {1}", spot.Level, spot.Name));
		} else {
			botLabel.SetText(spot.Name);
			lordLevel.SetText(spot.Level.ToString());
		}

		levelBg.color = spot.Is_friendly? Color.blue : Color.red;
	}

	/// <summary>
	/// A hero thumbnail replaces the bubble icon only on a neutral spot that is owned by the local
	/// lord, holds an occupying hero, and is neither in negotiation nor at peace.
	/// </summary>
	bool CanShowHeroThumb(MsgPortalSpot spot) {
		bool occupied = StringEx.IsNotEmpty(spot.Occupied_hero_card_id);
		return isMine && isNeutral && occupied && heroThumb != null 
			&& !spot.Is_negotiated && !spot.Is_peace;
	}

	/// <summary>
	/// &amp;&amp; binds tighter than ||, so the bubble is hidden for a defeated or harvestable
	/// spot, and for a neutral spot with no conqueror.
	/// </summary>
	bool CanUseBubbleUI(MsgPortalSpot spot) {
		return !(spot.Is_defeated || spot.Can_harvest || isNeutral && spot.Conqueror.IsEmpty());
	}

	void SetBubbleInfo(MsgPortalSpot spot) {
		bool showHero = CanShowHeroThumb(spot);
		useThumbSwitch.Set(showHero);
		if (showHero) {
			heroThumb.SetThumbnail(spot.Occupied_hero_card_id, null);
		} else if (spot.Is_negotiated) {	
			bubbleIcon.spriteName = NEGOTIATE_ICON;
		} else if (!spot.Is_peace) {
			bubbleIcon.spriteName = spot.Is_friendly ? EXIST_ALLY_ICON : EXIST_ENEMY_ICON;
		} else {
			if (isNeutral) {
				bubbleIcon.spriteName = PROTECT_ICON;
			} else {
				bubbleIcon.spriteName = spot.Is_friendly? PEACE_ALLY_ICON : PEACE_ENEMY_ICON;
			}
		}
		// A neutral spot with a conqueror shows that conqueror's level and name; otherwise the
		// spot's own level is shown with an empty name.
		bubbleLevel.SetText(isNeutral && StringEx.IsNotEmpty(spot.Conqueror) ? spot.Conqueror_level.ToString() : spot.Level.ToString());
		bubbleName.SetActiveEx(isNeutral);
		bubbleName.SetText(isNeutral && StringEx.IsNotEmpty(spot.Conqueror) ? spot.Conqueror : string.Empty);
	}

	public void SetLink(bool link) {
		isLinked = link;
	}

	public bool IsLinked() {
		return isLinked;
	}

	public void SetEmpty() {
		var btn = sprite.GetComponent<UIButton>();
		btn.normalSprite = sprite.spriteName = SPOT_EMPTY;
		sprite.MakePixelPerfect();

		circleForMine.SetActiveEx(false);
		botLabel.SetActiveEx(false);
		bubble.SetActiveEx(false);
		neutralInfo.SetActiveEx(false);
		SetBrokenParticle(false);
		harvest.HideButton();
		timer.Clear();
	}

	private void SetTimer(int endIn) {
		timer.SetActive(true);
		timer.SetCompleteCallback(null);  // We need this to prevent a recursive loop
		timer.Init(new TimerData(endIn), string.Empty);
		// The completion callback is attached only after Init, so TimerCallback is tied to the
		// countdown just started.
		timer.SetCompleteCallback(TimerCallback);
	}

	void TimerCallback() {
		timer.SetActive(false);
		EventComponent.SendEvent("portal.refresh");
	}

	public void SetBrokenParticle(bool flag) {
		if(brokenParticle != null && brokenParticle.asset.IsEmpty() == false) {
			brokenParticle.SetActiveEx(flag);
			if(flag) {
				brokenParticle.Play();
			} else {
				brokenParticle.Stop();
			}
		}
	}

	/// <summary>
	/// When destroyParticle is missing or has no asset, nothing runs, including callback.
	/// Otherwise, playing it switches to the broken particle once it finishes, while stopping it
	/// calls callback at once.
	/// </summary>
	public void SetDestroyParticle(bool flag, System.Action callback = null) {
		if(destroyParticle != null && destroyParticle.asset.IsEmpty() == false) {
			destroyParticle.SetActiveEx(flag);
			if(flag) {
				destroyParticle.Play(()=>{
					SetBrokenParticle(true);
					callback.Call();
				});
			} else {
				destroyParticle.Stop();
				callback.Call();
			}
		}
	}

	private void OnPortalSpot() {
		EventComponent.SendEvent("spot.selected", this);
	}

	/// <summary>
	/// A spot is passable only when it has been linked through SetLink and its data marks it
	/// passable or under negotiation. A null spot, or one never given data, is not passable.
	/// </summary>
	public static bool IsPassable(PortalSpot s) {
		if(s == null || s.data == null) {
			return false;
		}
		return s.isLinked && (s.data.Is_passable || s.data.Is_negotiated);
	}
}
