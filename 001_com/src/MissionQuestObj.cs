/*
 * Shows a building's mission quest marker: a switch state, an invader particle and a status label.
 * Quest data arrives through Init or the quest-changed and alert events, and _Init applies it only
 * when the quest's Type_building matches this building's target_id. While a popup is on top or
 * popups are pending, bIsUpdate defers the display, and Update applies it once the screen is
 * clear. Otherwise the display follows a one-second Sequence delay.
 */
using UnityEngine;
using com.evlalix.network;
using com.evlalix.effect;
using valvanor.anim;
using valvanor.scene;
using valvanor.util;
using input.ex;

public class MissionQuestObj : MonoBehaviour {
	public ObjSwitch mission_quest_switch;
	public ParticleLoader particle;
	public UILabel labelProcess;
	public UIButton btn;

	/// <summary>
	/// Both sequences are stopped on destroy, so delayed callbacks do not run on a destroyed
	/// object.
	/// </summary>
	Sequence seq = new Sequence(true);
	Sequence seqDelay = new Sequence (true);

	MsgMissionQuestSimple mqs_data;
	BuildingId target_id;
	Transform building_transform;
	/// <summary>
	/// Set by BuildingFocus; cleared whenever an event delivers a new status.
	/// </summary>
	bool focus_end;

	/// <summary>
	/// True while a display waits for popups to close; _Init returns early while it is set.
	/// </summary>
	bool bIsUpdate;

	TimerControl timer_mqs;

	void Awake() {
		EventComponent.RegisterListener("mission_quest.chagned", OnQuestChanged);
		EventComponent.RegisterListener("alert", OnAlert);
		EventComponent.RegisterListener("mission_quest.clear", Clear);
		btn.SetCallback(OnClick, false);
		bIsUpdate = false;
	}

	void OnDestroy() {
		EventComponent.DeregisterListener("mission_quest.chagned", OnQuestChanged);
		EventComponent.DeregisterListener("alert", OnAlert);
		EventComponent.DeregisterListener("mission_quest.clear", Clear);
		seq.Stop ();
		seqDelay.Stop();
	}

	void Update(){
		if (bIsUpdate) {
			bool pending = SingletonBehaviour<PopupManager>.Instance.HasPendingList ();
			PopupBase popup = valvanor.util.Singleton<InputListenerStack>.Instance.GetStackTop () as PopupBase;
			if (popup == null && pending == false) {
				bIsUpdate = false;
				Focus();
				// A deferred STARTED status is shown at once, and any other status waits one
				// second.
				if(mqs_data != null && mqs_data.Type_status == "STARTED") {
					_Init(mqs_data, target_id);
				} else {
					seq.Delay (1.0f);
					seq.Play (() => {
						_Init(mqs_data, target_id);
					});
				}
			}
		}
	}

	public void Clear() {
		this.mqs_data = null;
		ReleaseNone();
	}

	public void Init(MsgMissionQuestSimple mission_quest_simple, BuildingId target_id, Transform transform) {
		this.target_id = target_id;
		building_transform = transform;

		// A null quest clears the stored data but leaves the current marker as it is.
		if (mission_quest_simple == null) {
			this.mqs_data = null;
			return;
		}

		BuildingId m_type_building = BuildingId.ParseEx(mission_quest_simple.Type_building);
		if (target_id == m_type_building) {
			// Work is done only for a first quest or a changed status; repeating the same status
			// is ignored.
			if(this.mqs_data == null || mission_quest_simple.Type_status != this.mqs_data.Type_status) {
				if(seq.IsPlaying()){
					seq.Stop();
				}
				this.mqs_data = mission_quest_simple;
				bool pending = SingletonBehaviour<PopupManager>.Instance.HasPendingList ();
				PopupBase popup = valvanor.util.Singleton<InputListenerStack>.Instance.GetStackTop () as PopupBase;
				// With the screen clear the status shows after one second; otherwise Update takes
				// it up later.
				if (popup == null && pending == false) {
					if (focus_end == false) {
						Focus ();
					}
					bIsUpdate = false;
					seq.Delay(1f);
					seq.Play(()=>{
						_Init(mqs_data, this.target_id);
					});
				}else{
					bIsUpdate = true;
				}
			}
		}
	}

	private void _Init(MsgMissionQuestSimple mission_quest_simple, BuildingId target_id) {
		// Skipped while a display is deferred; Update clears the flag before calling back in.
		if (bIsUpdate) return;

		// Resets the switch to NONE and hides the particle first, so a quest for another building
		// leaves the marker blank.
		ReleaseNone();

		if (mission_quest_simple != null) {
			BuildingId m_type_building = BuildingId.ParseEx(mission_quest_simple.Type_building);
			if (target_id == m_type_building) {
				labelProcess.SetText (string.Empty);
				if (mission_quest_switch != null) {
					mission_quest_switch.Set(mission_quest_simple.Type_status);
					// INVADER plays the particle, STARTED and FINISHED set their own messages, and
					// any other status shows the quest label.
					if (mission_quest_simple.Type_status == "INVADER") {
						if(particle != null) {
							particle.gameObject.SetActiveEx(true);
							particle.Play ();
						}
					} else if(mission_quest_simple.Type_status == "STARTED") {
						labelProcess.SetText ("[EFFC3E]{0}[-]", Message.Get ("1149"));
					} else if(mission_quest_simple.Type_status == "FINISHED") {
						labelProcess.SetText (Message.Get ("1150"));
					} else {
						// Quest Start 보유
						labelProcess.SetText ("[EFFC3E]{0}[-]", Message.Get ("QUEST"));
					}
				}
			}
		}
	}

	private void OnQuestChanged(object seed) {
		MsgMissionQuestSimple m_mission_quest_simple = seed as MsgMissionQuestSimple;
		// Without a payload the quest is reread from Net. A quest found there goes straight to
		// _Init, bypassing the delay and the status-change check. No quest, or no target, clears
		// the marker.
		if (m_mission_quest_simple == null) {
			m_mission_quest_simple = Net.Instance.GetMissionQuestSimple();
			if (target_id != null) {
				if (m_mission_quest_simple != null) {
					_Init (m_mission_quest_simple, target_id);
				} else {
					mqs_data = null;
					ReleaseNone ();
				}
			} else {
				mqs_data = null;
				ReleaseNone();
			}
		} else {
			// With a payload, only a quest for this building with a new status is re-initialised
			// through Init.
			BuildingId m_type_building = BuildingId.ParseEx(m_mission_quest_simple.Type_building);
			if (target_id != null) {
				if (m_type_building == target_id) {
					if (mqs_data == null || m_mission_quest_simple.Type_status != mqs_data.Type_status) {
						focus_end = false;
						ReleaseNone ();
						Init (m_mission_quest_simple, target_id, building_transform);
					}
				}
			}
		}
	}

	private void OnAlert(object seed) {
		MsgAuthAlertResponse m_mqa_response = seed as MsgAuthAlertResponse;
		if (target_id != null) {
			if (m_mqa_response != null && m_mqa_response.Mission_quest_simple != null) {
				BuildingId m_type_building = BuildingId.ParseEx(m_mqa_response.Mission_quest_simple.Type_building);
				if (m_type_building == target_id) {
					if (mqs_data == null || m_mqa_response.Mission_quest_simple.Type_status != mqs_data.Type_status) {
						focus_end = false;
						ReleaseNone ();
						Init (m_mqa_response.Mission_quest_simple, target_id, building_transform);
					}
				
				} else {
					mqs_data = null;
					ReleaseNone ();
				}
			}
		}
	}

	private void OnClick() {
		if (target_id != null) {
			EventComponent.SendEvent ("building_click", target_id);
		}
	}

	public void ReleaseNone() {
		if(particle != null) {
			particle.gameObject.SetActiveEx(false);
		}
		if (mission_quest_switch != null) {
			mission_quest_switch.Set ("NONE");
		}
	}

	void Focus() {
	}

	void BuildingFocus() {
		SyncPosition p = GetComponentInParent<SyncPosition>();
		BackgroundParallax bg = GameObject.FindObjectOfType<BackgroundParallax>();
		// The focus scale is the background's scale times the parallax scale of the layer this
		// object syncs to.
		float scale = bg.GetBackground(p.syncTarget).scale * bg.parallaxScale;
		BuildingFocus data = new BuildingFocus();
		data.transform = building_transform;
		data.scale = scale;
		// The focus event is sent only when no tutorial trigger is current, but focus_end is set
		// either way.
		if (TutorialTrigger.current == null) {
			EventComponent.SendEvent("building_focus", data);
		}
		focus_end = true;
	}

	void OnMission() {
		MsgMissionQuestSimple m_mqs = Net.Instance.GetMissionQuestSimple();
		if (m_mqs != null && target_id != null) {
			BuildingId m_type_building = BuildingId.ParseEx(m_mqs.Type_building);
			if (m_mqs.Type_building != null && m_type_building == target_id) {
				Singleton<MissionQuestPlayer>.Instance.StartMissionQuest(m_mqs);
			}
		}
	}
}
