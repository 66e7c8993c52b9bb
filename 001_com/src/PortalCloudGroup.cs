/*
 * Manages one fog-of-war area made of several PortalCloud pieces. Init stores the warfog message,
 * wires the close and clear buttons and shows the cost. Clicking a cloud opens a cost tooltip and
 * starts each piece's color tween. Clearing checks the resource cost, asks the server to remove
 * the fog, then shows the returned treasures and plays every cloud's clear animation before hiding
 * the UI. Treasure buttons are matched to server treasures by array index, which must equal the
 * treasure Position. Init must run before OnCloud or OnClearCloud, since both read fog.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using valvanor.ngui;
using valvanor.anim;
using valvanor.util;
using com.evlalix.network;

public class PortalCloudGroup : MonoBehaviour {
	public string cloudId;

	public TexLoader costIcon;
	public UILabel costValue;
	public TexLoader tooltipCostIcon;
	public UILabel tooltipCostValue;
	public UIButton clearBtn;
	public UIButton closeBtn;
	public GameObject uiObj;
	public GameObject tooltipObj;
	public UIButton[] treasureBtns;
	/// <summary>
	/// Collected once in Awake from the children present at that time.
	/// </summary>
	PortalCloud[] clouds;

	MsgPortalWarfog fog;
	List<MsgPortalTreasure> treasures;

	void Awake()
	{
		clouds = GetComponentsInChildren<PortalCloud>();
	}

	void Start()
	{
		// Each button passes itself to OnTreasure, so the handler can look up its index.
		treasureBtns.ForEachEx( (b)=>
		{
			var btn = b;
			b.SetButtonActive(true);
			b.SetCallback<UIButton>(OnTreasure,btn);			
		});
	}

	public void OnCloud()
	{
		// The tooltip opens only while the fog is removable, the clear button is not active and
		// the cost icon is visible.
		if(fog.Is_removable && !clearBtn.isActiveAndEnabled && costIcon.isActiveAndEnabled)
		{
			// The touch position is converted through the main camera, and z is reset so the
			// tooltip stays in the UI plane.
			Vector3 pos = Camera.main.ScreenToWorldPoint(UICamera.currentTouch.pos);
			pos.z = 0;
			tooltipObj.transform.position = pos;
			tooltipObj.SetActiveEx(true);

			clouds.ForEachEx((c) => 
			{
				c.colorTween.ResetToBeginning();
				c.colorTween.enabled = true;
			});
		}
	}

	void OnClearCloud()
	{
		// An unrecognized cost kind maps to ERROR, and then no request is sent.
		NavigatorCondiType type = NavigatorCondiType.ToNaviType(fog.Cost);
		if(type != NavigatorCondiType.ERROR)
		{
			if(Net.Instance.CheckResourceEnough(fog.Cost.Need_count, type))
			{	
				Net.Instance.ClearWarfog(fog.Id, delegate(MsgPortalWarfogResponse res) {
					SetTreasure(res.Warfog_treasures);
					// Unwiring the clear button after success stops further clicks from sending
					// another clear request.
					clearBtn.SetCallback(null);
					ClearCloud();
				}, PortalScene.PortalErrorCallback);
			}
			else
			{//재화 없으면
				OnClose();
			}
		}
		else
		{
			Debug.LogError(string.Format("Why type {0} is coming error?", type.ToString()));
		}
	}

	void OnClose()
	{
		tooltipObj.SetActiveEx(false);
		clouds.ForEachEx((c) => 
		{
			c.colorTween.enabled =false;
			c.sprite.color = Color.white;
		});
	}

	void OnTreasure(UIButton btn)
	{	
		// The button's index in treasureBtns is the treasure Position; -1 means the button is not
		// in the array.
		int treasureNum = Array.FindIndex(treasureBtns, b => b.Equals(btn));
		Animation anim = btn.GetComponent<Animation>();

		if(treasureNum > -1)
		{
			var paramBtn = new List<string>();
			
			// The request carries one id: the treasure whose Position equals this button's index.
			paramBtn.Add(treasures.Find(t=> t.Position == treasureNum).Id);

			Net.Instance.GetTreasure(paramBtn, (MsgPortalTreasureResponse res)=>
			{
				// The button is disabled before the open animation plays. When the animation ends,
				// one reward popup opens per reward and the button is hidden.
				btn.SetButtonActive(false);

				anim.Rewind("treasure_box_open");
				anim.PlayEx("treasure_box_open", (string n)=>
				                                 {
					res.Rewards.ForEachEx((r)=>
					                      {
						CompletePopup.OpenComplete(CompleteType.RewardGain,r, null,null);
					});
					btn.SetActiveEx(false);
				});


			}, PortalScene.PortalErrorCallback);
		}
		else
		{
			Debug.LogError(string.Format("{0} isn't valid treasure but it's activated",btn.name));
		}
	}

	public void Init(MsgPortalWarfog fog)
	{
		this.fog = fog;

		closeBtn.SetCallback(OnClose);
		clearBtn.SetCallback(OnClearCloud);

		tooltipObj.SetActiveEx(false);
		costIcon.SetActiveEx(fog.Is_removable);
		costValue.SetActiveEx(fog.Is_removable);

		costIcon.SetCostIcon(fog.Cost);
		tooltipCostIcon.SetCostIcon(fog.Cost);

		costValue.SetText(fog.Cost.Need_count.ToString());
		tooltipCostValue.SetText(fog.Cost.Need_count.ToString());
	}
	public void SetTreasure(List<MsgPortalTreasure> tres)
	{
		treasures = tres;
		// With a list, button idx is shown only if some treasure has Position idx. For example,
		// positions 0 and 2 show buttons 0 and 2 and hide the rest. A null list hides every
		// button.
		if(tres != null)
		{
			for(int idx=0; idx< treasureBtns.Length; ++idx)
			{
				bool exist = tres.Exists(t=> t.Position == idx);
				
				treasureBtns[idx].SetActiveEx(exist);
			}
		}
		else
		{
			treasureBtns.ForEachEx( (b) =>
			   { b.SetActiveEx(false); });
		}
	}

	public void ClearCloud()
	{
		if(fog !=null)
		{
			costIcon.SetActiveEx(false);
			tooltipObj.SetActiveEx(false);
			
			if(clouds.IsNotEmpty())
			{
				// The callback is attached to the first cloud only, so uiObj hides when that
				// piece's clip finishes.
				clouds[0].clearAnim.AddOneShotCallback((anim)=>
				{
					uiObj.SetActiveEx(false);
				});
				clouds.ForEachEx((c) => 
				                 {
					c.clearAnim.Play();
				});
			}
		}
		else
		{//튜토리얼!
			// With no fog data there is nothing to animate, so the UI is hidden at once.
			uiObj.SetActiveEx(false);
		}
	}
}
