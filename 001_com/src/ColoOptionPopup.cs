/*
 * Drives the colosseum pre-battle popup: GetContents fetches the colosseum index from the server,
 * and SetContents builds the screen from that reply by branching on the status string. In "CHOICE"
 * status the player picks up to five living heroes and one option card, either by hand or through
 * an auto countdown. SelectOption then sends the choice, plays the reveal animations and requests
 * the battle after a delay. In any other status the chosen heroes and the opponent progress track
 * are shown, and the start button requests the battle directly. The res and colosseum fields are
 * shared by all handlers, and each server reply replaces colosseum.
 */
using DaikonForge.Tween;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using com.evlalix.network;
using config.ex;
using valvanor.ngui;
using valvanor.util;
using valvanor;

public class ColoOptionPopup : PopupBase
{
	const String START_BUTTON = "start_btn";
	const String INFO_BUTTON = "info_btn";
	const String RETREAT_BUTTON = "retreat_btn";
	const String CLOSE_BUTTON = "close_btn";

	/// <summary>
	/// Upper bound on team size; both the preselection in SetContents and the replacement rule in
	/// OnHeroSelected cap at this.
	/// </summary>
	const int SELECT_MAX = 5;
    
	public UILabel winCount;
	public UILabel leagueLabel;
	public UILabel battleCounting;
	public UILabel battleCountingChild;
	public GameObject winCountObj;
	public GameObject skelGroupObj;
	public GameObject selectViewObj;
	public GameObject selectViewStartPos;
	public GameObject selectViewDstPos;

	public UISprite fadeInObj;

	public UIGridLayout buffGrid;
	public UIGridLayout heroGrid;
	public UIGridLayout optionGrid;
	public UIGridLayout oppGrid;

	public TweenPosition scoreTween;

	public valvanor.util.IgnoreScaleTimer timer;


	/// <summary>
	/// The option card currently chosen; null until the player or OnRandomSelect picks one, and
	/// checked before a battle can start.
	/// </summary>
	ColosseumOptionCell selectedOption;
	/// <summary>
	/// Most recently picked hero cell; when the team is full, OnHeroSelected deselects this one
	/// first to make room.
	/// </summary>
	ColoHeroCell selectedHero;

	MsgColosseumIndexResponse res;
	MsgColosseum colosseum;

	int selectedCount;
	/// <summary>
	/// Count of heroes with Colosseum_hp above zero, set in SetContents; OnStartBattle uses it to
	/// decide whether a smaller team needs confirmation.
	/// </summary>
	int selectableCount;

	bool is_auto_compete;

	public UIDragToggleTexture autoToggle;

	protected override void OnFocusImpl(bool focus, System.Object triggerObj)
	{
	}

	protected override void SetContentsLazy()
	{			
	}


	protected override void PreOpen()
	{			
	}

	protected override void PostClose()
	{
	}

	protected override void PostOpen()
	{
	}

	protected override void PreClose()
	{
		// Restores the scale that OnOptionSelect changed on the chosen card, and hides the
		// skeleton group that SetContents shows.
		if (selectedOption != null)
			selectedOption.transform.localScale = Vector3.one;
		
		skelGroupObj.SetActiveEx(false);
	}

	protected override void Init(UIWindow window)
	{
		window.SetCallback(START_BUTTON, OnStartBattle);
		window.SetCallback(INFO_BUTTON, OnInfoButton);
		window.SetCallback(RETREAT_BUTTON, OnRetreatButton);
		window.SetCallback(CLOSE_BUTTON, OnRetreatButton);

		// onChange persists the setting through OnAuto; handler routes each toggle request through
		// autoToggleHandler.
		autoToggle.onChange += OnAuto;
		autoToggle.handler += autoToggleHandler;
	}

	protected override void GetContents(System.Object seed, System.Action callback)
	{
		this.top_info = new TopMenuInfo(Message.Get("5508"), null, "tooltip_coloopt");
		// A null seed means manual entry; otherwise the seed passed by Open(bool, ...) is
		// converted to a bool.
		this.is_auto_compete = seed.IsNull() ? false : Convert.ToBoolean(seed);

		Net.Instance.GetColosseumIndex((MsgColosseumIndexResponse res) =>
		{
			this.res = res;
			this.colosseum = res.Colosseum;

			// The callback only runs after the server reply, so SetContents always sees res and
			// colosseum filled.
			callback.Call();
		});
	}

	protected override void SetContents()
	{
		this.GetButton(START_BUTTON).SetActiveEx(true);
		this.GetButton(CLOSE_BUTTON).SetActiveEx(false);

		skelGroupObj.SetActiveEx(true);
		
		battleCounting.SetActiveEx(false);
		
		// The win streak label only appears from two wins up.
		if (colosseum.Win_count > 1)
		{
			winCountObj.SetActiveEx(true);
			GameEx.SetMessage(winCount, "5481", colosseum.Win_count);
		}
		else
		{
			winCountObj.SetActiveEx(false);
		}

		autoToggle.SetActiveEx(true);
		// SETTING_AUTO is overwritten from IS_AUTO_COMPETE before the toggle reads it, so the
		// toggle starts in the auto-compete state.
		GamePrefs.SetBool(PrefId.SETTING_AUTO, GamePrefs.GetBool(PrefId.IS_AUTO_COMPETE, false));
		autoToggle.Init(GamePrefs.GetBool(PrefId.SETTING_AUTO, false));
		
		this.buffGrid.SetModel(this, colosseum.Buffs);
		
		selectedOption = null;
		fadeInObj.alpha = 0;
		selectedCount = 0;
		selectableCount = 0;
		
		optionGrid.Clear();

		// Puts the score tween and the selection panel back at their start, so a reopened popup
		// replays its entry animation.
		scoreTween.ResetToBeginning();
		selectViewObj.transform.position = selectViewStartPos.transform.position;

		if (colosseum.Status.Equals("CHOICE"))
		{
			this.GetButton(RETREAT_BUTTON).SetActiveEx(true);

			heroGrid.SetModel(this, res.Heroes);

			int selectCount  = (res.Heroes.Count > SELECT_MAX) ? SELECT_MAX : res.Heroes.Count;
			int currentSelectCount = 0;
			var previusSelect = res.Fight_hero_ids;

			// Both branches select a living hero while fewer than selectCount are selected, so the
			// first living heroes in grid order are taken. Example: 7 heroes with the third at 0
			// hp gives selectCount 5; heroes 1, 2, 4, 5 and 6 are selected, and selectableCount
			// ends at 6.
			for (int i = 0; i < res.Heroes.Count; i++)
			{
				if (res.Heroes[i].Colosseum_hp > 0)
				{
					var isEnoughSelect = (currentSelectCount >= selectCount);
					var isSameSelect = previusSelect.IsEmpty() ? (!isEnoughSelect) : (!isEnoughSelect && previusSelect.Contains(res.Heroes[i].Id));
					if (isSameSelect)
					{
						ColoHeroCell cell = heroGrid.GetCellComponent<ColoHeroCell>(0, i);
						cell.SetSelected(true);
						currentSelectCount++;
					}
					else if (!isEnoughSelect)
					{
						var cell = heroGrid.GetCellComponent<ColoHeroCell>(0, i);
						cell.SetSelected(true);
						currentSelectCount++;
					}
					
					selectableCount++;
				}
			}
				
			selectedHero = heroGrid.GetSelectedCell<ColoHeroCell>();
		
			// Shuffled start delays in seconds, so the option doors drop in a random order; option
			// cell i uses arr[i].
			var arr = new float[] { 0.0f, 0.35f, 0.7f };
			arr.Shuffle();

			optionGrid.SetModel(this, colosseum.Options);

			for (int i = 0; i < optionGrid.components.Length; i++)
			{
				var anim = optionGrid.components[i].GetComponent<Animation>();

				TimerControl.CreateTimer(gameObject,
					() => {
					anim.PlayEx("door_down");
					}, arr[i]).Begin();
			}

			// The score panel plays 1.5 seconds in, after the longest door delay of 0.7 seconds.
			TimerControl.CreateTimer(gameObject, () => {
				scoreTween.Play();
			}, 1.5f).Begin();

			oppGrid.Clear();

			// With auto compete on, a countdown runs first; OnRandomSelect then picks an option if
			// none is chosen and starts a second countdown toward OnStartBattle.
			if (GamePrefs.GetBool(PrefId.IS_AUTO_COMPETE, false))
			{
				StartTimerColo(() => {
					OnRandomSelect();
				});
			}
		}
		else
		{
			this.GetButton(RETREAT_BUTTON).SetActiveEx(false);

			// Outside CHOICE the selection panel is placed straight at its end position, with no
			// animation.
			selectViewObj.transform.position = selectViewDstPos.transform.position;

			optionGrid.Clear();

			// Shows only the heroes already sent to fight, in Fight_hero_ids order, each marked
			// selected.
			heroGrid.SetModel(this, res.Fight_hero_ids.ConvertAll(id => res.Heroes.Find(h => h.Id.Equals(id))));
			heroGrid.ForEach<ColoHeroCell>(c => c.SetSelected(true), false);

			List<ColoProgressCellData> dds = 
				colosseum.Opponents.ConvertAll(opp =>
				{
					int idx = colosseum.Opponents.IndexOf(opp);
					ColoProgressCell.ProgressType type;

					// Opponents before Progress are cleared, the one at Progress is current, and
					// later ones wait. For example, Progress 2 with 4 opponents gives CLEAR,
					// CLEAR, PROGRESS, WAIT.
					if (idx < colosseum.Progress)
					{
						type = ColoProgressCell.ProgressType.CLEAR;
					}
					else if (idx > colosseum.Progress)
					{
						type = ColoProgressCell.ProgressType.WAIT;
					}
					else
					{
						type = ColoProgressCell.ProgressType.PROGRESS;
					}

					return new ColoProgressCellData(opp, type, 0);
				});


			oppGrid.SetModel(this, dds);

			// The last opponent has no next one, so its connecting arrow is hidden.
			oppGrid.GetCellComponent<ColoOppCell>(0, colosseum.Opponents.Count - 1).rightArrow.SetActiveEx(false);
		}
	}

	protected override void OnBackButton()
	{
		// Back only retreats while the close button is active; SetContents and SelectOption both
		// deactivate it.
		if (GetButton(CLOSE_BUTTON).isActiveAndEnabled)
		{
			this.OnRetreatButton();
		}
	}


	/// <summary>
	/// Shows a countdown from 5 on battleCounting. Each timer callback decrements count before
	/// showing it, so the label reads 5, 4, 3, 2, 1, 0. On reaching 0 the timer is stopped, the
	/// label hidden and action run.
	/// </summary>
	void StartTimerColo(Action action)
	{
		battleCounting.SetActiveEx(true);
		battleCountingChild.SetActiveEx(false);

		var count = 5;
		GameEx.SetMessage(battleCounting, "5569",
						  count);

		timer.SetTimerData(1, () =>
		{
			GameEx.SetMessage(battleCounting, "5569",
							  count -= 1);

			if (count < 1)
			{
				timer.StopAllCoroutines();
				battleCounting.SetActiveEx(false);

				action.Call();
			}

		}, true);
		timer.Begin();
	}

	public override TopMenu.UI_MODE GetUiMode() { return TopMenu.UI_MODE.BACK_BUTTON; }


	public static void Open(Action<ColoOptionPopup> callback = null)
	{
		PopupManager.Open<ColoOptionPopup>(callback: callback);
	}
	public static void Open(bool is_auto, Action<ColoOptionPopup> callback = null)
	{
		PopupManager.Open<ColoOptionPopup>(is_auto, callback);
	}

	/// <summary>
	/// Passes the requested state on to t; both branches forward the value b.
	/// </summary>
	void autoToggleHandler(bool b, Action<bool> t)
	{
		if (b)
		{
			t(true);
		}
		else
		{
			t(b);
		}
	}

	void OnAuto(bool b)
	{
		GamePrefs.SetBool(PrefId.SETTING_AUTO, b);
	}

	internal void OnHeroSelected(ColoHeroCell cell)
	{
		// Clicks are ignored outside CHOICE and for heroes with no hp left.
		if (!colosseum.Status.Equals("CHOICE")) return;

		if (cell.Hero.Colosseum_hp <= 0) return;

		// Clicking a selected hero deselects it, and clears selectedHero if that hero was the last
		// pick.
		if (cell.IsSelected())
		{
			if (selectedHero == cell) 
				selectedHero = null;

			cell.SetSelected(false);
		}
		else 
		{
			var list = heroGrid.GetSelectedCellList<ColoHeroCell>();

			// A full team swaps out the last pick, or the last list entry when there is none, so
			// the count stays at SELECT_MAX.
			if (list.Count >= SELECT_MAX) 
			{
                if(selectedHero != null)
                {
                    selectedHero.SetSelected(false);
                }
                else
                {
				    list.GetLast().SetSelected(false);
                }
			}

			selectedHero = cell;
			cell.SetSelected(true);
		}
	}

	internal void OnOptionSelect(ColosseumOptionCell cell)
	{
		// The selection panel animation plays only on the first choice.
		if (selectedOption == null)
			selectViewObj.GetComponent<Animation>().Play();
		
		// Picking a new card shrinks the others to 0.9 and grows it to 1.2; picking the same card
		// again does nothing.
		if (selectedOption != cell)
		{
			optionGrid.ForEach<Transform>(t =>
			{
				var c = t.GetComponent<ColosseumOptionCell>();
				
				if (c != cell)
				{
					c.ScalingAnimation(0.9f);
				}
				else
				{
					c.ScalingAnimation(1.2f);
				}
			});
			
			selectedOption = cell;
		}
	}

	void OnRetreatButton()
	{
		if (colosseum.Status.Equals("CHOICE"))
		{
			// The countdown is stopped while the confirm dialog is open, and wasCounting records
			// whether it was running so Cancel can restart it.
			bool wasCounting = battleCounting.gameObject.activeSelf;
			if (!this.timer.IsNull())
				this.timer.StopAllCoroutines();

			Action<ConfirmPopup> onFinish = (ConfirmPopup p) =>
			{
				if (p.IsOk())
				{
					// The analytics end event is sent only when there is at least one win; id is
					// Win_count minus 1, so 3 wins sends "2".
					if (this.colosseum.Win_count != 0) 
					{
					    Dictionary<string, string> param = Net.Instance.setAndGetSwayParam();
						param.Add("result", "abandon");
						param.Add("category", "colosseum");
						param.Add("id", (colosseum.Win_count - 1).ToString());
						Sway.trackTimedEventEnd("stage_end", param);
					}
					
					Net.Instance.RetreatColosseum((MsgColosseumRetreatResponse res) =>
					{
						// The countdown is already stopped when the retreat is asked for; it is
						// stopped again here once the server confirms the retreat.
						ColoSelectPopup.isAutoCompete = false;
						
						if(!this.timer.IsNull())
							this.timer.StopAllCoroutines();
						
						GamePrefs.SetBool(PrefId.IS_AUTO_COMPETE, false);
						GamePrefs.SetBool(PrefId.IS_AUTO_COMPETE_ING, false);
						EventComponent.SendEvent("colo_auto_stop");
						Close();
					});
				}
				else if (wasCounting)
				{
					// On Cancel a running countdown restarts: toward a random option if none is
					// chosen yet, or toward starting the battle otherwise.
					StartTimerColo(selectedOption.IsNull() ? (Action)OnRandomSelect : OnStartBattle);
				}
			};

			ConfirmPopup.OpenMessage("WARNING", "5740", "OK", onFinish);
		}
		else
		{
			// Retreat is refused outside CHOICE, with a notice.
			NoticePopup.Open(new NoticePopupData(2, true, Message.Get("6098")));
		}
	}

	public override void CloseButton()
	{
		this.OnRetreatButton();
	}

	void OnInfoButton()
	{
		HelpInfoPopup.Open(null, "colosseum");
	}

	void OnStartBattle()
	{
		if (!timer.IsNull())
		{
			timer.StopAllCoroutines();
			battleCounting.SetActiveEx(false);
		}
		
		var heroIds = heroGrid.GetSelectedCellList<ColoHeroCell>().ConvertAll(c => c.HeroId);

		// The required team size is the living-hero count capped at SELECT_MAX; for example, 3
		// living heroes need only 3.
		var selectMax = (selectableCount > SELECT_MAX) ? SELECT_MAX : selectableCount;

		// In FIGHT status the selection is already done, so the battle is requested at once.
		if (colosseum.Status.Equals("FIGHT"))
		{
			RequestBattle();	
		}
		else if (selectedOption == null || heroIds.IsEmpty())
		{
			// A missing option shows message 5490; an empty team shows 5491.
			MessagePopup.OpenMessage("CAUTION", (selectedOption == null) ? "5490" : "5491", "OK");
		}
		else if (heroIds.Count < selectMax)
		{
			// Message 5501 receives the required count and the actual count.
			var msg = Message.Get("5501", selectMax, heroIds.Count);

			ConfirmPopup.OpenRaw(Message.Get("CAUTION"), msg, "OK", p =>
			{
				if(p.IsOk())
				{
					SelectOption(heroIds);
				}
			});
		}
		else
		{
			SelectOption(heroIds);
		}
	}

	void OnRandomSelect()
	{
		if (selectedOption.IsNull())
		{
			// Random.Range with int bounds excludes the upper bound, so it returns 0 or 1, and one
			// of the first two cells is picked.
			OnOptionSelect(optionGrid.GetCellComponent<ColosseumOptionCell>(UnityEngine.Random.Range(0, 2), 0));
		}

		StartTimerColo(OnStartBattle);
	}

	void SelectOption(List<String> heroIds)
	{
		// On reply colosseum is replaced, and RequestBattle later checks the status from that
		// reply.
		Net.Instance.SelectColoOption(selectedOption.OptionId, heroIds ,(MsgColosseumChoiceResponse res) =>
		{
			colosseum = res.Colosseum;

			this.GetButton(RETREAT_BUTTON).SetActiveEx(false);
			this.GetButton(START_BUTTON).SetActiveEx(false);
			this.GetButton(CLOSE_BUTTON).SetActiveEx(false);
			battleCountingChild.SetActiveEx(true);

			scoreTween.PlayReverse();
			PlayHeroGridAnim();

			optionGrid.ForEach<Transform>(trans =>
			{
				var c = trans.GetComponent<ColosseumOptionCell>();
			
				// Unchosen cards shrink to nothing in 0.25 seconds while the chosen one moves to
				// the local origin. The rest of the sequence runs only after that move stops and
				// the door_open animation ends.
				if (c != selectedOption)
				{
					trans.TweenScale().SetEndValue(Vector3.zero).SetDuration(0.25f).Play();
				}
				else
				{
					trans.TweenPosition().SetEndValue(Vector3.zero).SetDuration(0.25f).Play()
						.OnStopped(tween => 
							{
								c.GetComponent<Animation>().PlayEx("door_open", 
								                                 (animName) => 
								                                 { 
								 	skelGroupObj.SetActiveEx(false);

									var dds = 
									colosseum.Opponents.ConvertAll(opp =>
									{
										// Every opponent is shown as WAIT at this stage.
										var type = ColoProgressCell.ProgressType.WAIT;
										
										return new ColoProgressCellData(opp, type, 0);
									});

									oppGrid.SetModel(this, dds);
									
									oppGrid.GetCellComponent<ColoOppCell>(0, colosseum.Opponents.Count - 1).rightArrow.SetActiveEx(false);

									// RequestBattle fires 5 seconds after the door opens,
									// alongside the label countdown.
									float sum = 5;
									
									TimerControl.CreateTimer(gameObject, 
									                         RequestBattle, 
									                         sum).Begin();

									battleCounting.SetActiveEx(true);
									
									var count = 5;
									GameEx.SetMessage(battleCounting, "5569",
									                  count);
									
									timer.SetTimerData(1, () =>
									{
										GameEx.SetMessage(battleCounting, "5569",
										                  count -= 1);
										
										// This countdown stops once it shows 1, so the label reads
										// 5, 4, 3, 2, 1 while the battle request timer runs.
										if (count < 2)
										{
											timer.StopAllCoroutines();
										}
										
									}, true);
									timer.Begin();

									c.SetActiveEx(false);
									// The fade overlay jumps to full and fades out over 2 seconds
									// after a 0.5 second delay, covering the swap from option card
									// to opponent track.
									fadeInObj.alpha = 1;

									fadeInObj.TweenProperty<float>("alpha")
										.SetStartValue(1.0f).SetEndValue(0.0f)
										.SetDelay(0.5f).SetDuration(2).Play();
								});
							});
				}
			});

		});
	}

	/// <summary>
	/// Selected heroes slide into a centred row and the others fade out. Each x offset is (rank in
	/// the selected list minus half the count) times the cell width, minus the grid x. With 5
	/// selected, half is 2, so ranks 0 to 4 land at -2 to +2 cell widths, corrected by the grid's
	/// own offset.
	/// </summary>
	void PlayHeroGridAnim()
	{
		var cells = heroGrid.components.ConvertAll(c => c.GetComponent<ColoHeroCell>());

		var selectedCells = heroGrid.GetSelectedCellList<ColoHeroCell>();

		int heroCount = selectedCells.Count;
		int halfCount = heroCount / 2;

		for (int i = 0; i < cells.Count; i++)
		{
			if (cells[i].IsSelected())
			{
				int selectedCellIndex = selectedCells.FindIndex(c => c.HeroId.EqualsEx(cells[i].HeroId));
				float sum = (selectedCellIndex - halfCount) * heroGrid.cellSize.x - heroGrid.transform.localPosition.x;

				cells[i].TweenPosition(true).SetEndValue(new Vector3(sum, 0))
					.SetEasing(TweenEasingFunctions.GetFunction(EasingType.EaseOut)).Play();
			}
			else
			{
				cells[i].heroThumb.tex.Target.TweenProperty<float>("alpha")
					.SetStartValue(1.0f).SetEndValue(0.0f)
					.SetEasing(TweenEasingFunctions.GetFunction(EasingType.EaseOut)).Play();
			}
		}
	}

	void RequestBattle()
	{
		// Only FIGHT status starts a battle; the selected heroes are sent along with the current
		// colosseum.
		if (colosseum != null && colosseum.Status.Equals("FIGHT"))
		{
			var futureHeroes = heroGrid.GetSelectedCellList<ColoHeroCell>().ConvertAll(c => c.Hero);
			BattleScene.RequestColosseumBattle(futureHeroes, colosseum);
		}
		else
		{
			UnityEngine.Debug.LogError("Need to take condition");
		}
	}
}
