/*
 * Abstract popup that plays a queue of TalkData entries as a two-sided conversation. InitTalk
 * resets the view, fills the queue and starts PlayTalkFlow, while a separate sequence preloads
 * backgrounds and hero skeletons. PlayTalkFlow routes the head entry to a title, system or center
 * overlay, or to Next, which dequeues a line, builds animSeq and then types the text with
 * PlayTalkFlow as its completion, so typing drives the loop. Skip, wired to taps, the title tween
 * and the back button, dismisses overlays or finishes typing. When nothing is left, everything is
 * torn down and the subclass's End runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using valvanor.anim;
using valvanor.log;
using valvanor.ngui;
using UnityEngine;
using com.evlalix.network;

public abstract class TalkDialog : PopupBase
{
	/// <summary>
	/// Format for NPC portrait textures; {0} is the heroType passed to DialogCharacter.SetTexture.
	/// </summary>
	public const string NPC_URL = "${CDN}/res/download/npc/{0}.png";

    private const string EMOTICON_NAME = "icon_emoticon_{0}";
    private const string EMOTICON_ANIM = "emoticon_{0}";
    private const string BG_URL = "${CDN}/res/download/window_bg/{0}";
    private const string HIDE_ANIM = "tutorial_talk_{0}_hide";
    private const string SHOW_ANIM = "tutorial_talk_{0}_show";
    private const string SHOW_BAR = "tutorial_bar_{0}_show";
    private const string SHOW_FRAME = "tutorial_frame_show";

    /// <summary>
    /// heroType or image name token replaced by the lord's head hero: its card id for skeletons,
    /// its name for the name label.
    /// </summary>
    private const string LEAD_HERO = "#THIS#";

    private const string POS_RIGHT = "right";
    private const string POS_LEFT = "left";
    private const string POS_SYSTEM = "System";
    private const string POS_CENTER = "Center";

    private const string SHOW_BOX = "tutorial_{0}_box_show";
    private const string HIDE_BOX = "tutorial_{0}_box_hide";
    /// <summary>
    /// Text containing either tag is shown as a center message even when pos is not Center.
    /// </summary>
    protected const string TAG_MAINPOPUP = "{MAINQUEST_POPUP}";
    protected const string TAG_MAINSTARTPOPUP = "{MAINQUEST_START_POPUP}";

    public valvanor.scene.ObjSwitch titleSwitch;
    public UILabel oneTitle;
    public UILabel foreword;
    public TweenAlpha titleTween;
    public UILabel title;
    public GameObject titleObj;

    public DialogCharacter leftCharacter;
	public DialogCharacter rightCharacter;

    public TalkData current;

    public TexLoader bg;
    public GameObject bgBlock;
    public GameObject noneBgBlock;
    public GameObject bar;
    public GameObject frame;
    public GameObject touch;

    public UILabel questTitle;
    public UILabel detailMsg;
    public UILabel systemMsg;
    public TweenAlpha systemTween;
    public UILabel centerMsg;

	public GameObject leftEmotiBox;
    public UISprite leftEmoticon;
    public Animation leftEmotiAnim;

    public GameObject rightEmotiBox;
    public UISprite rightEmoticon;
    public Animation rightEmotiAnim;

    public Animation leftBoxAnim;
    public Animation rightBoxAnim;

    public Animation anim;

    /// <summary>
    /// Both speakers in left-then-right order, iterated when dimming the silent side and ordering
    /// label depths.
    /// </summary>
    private readonly List<DialogCharacter> characters = new List<DialogCharacter>();
    /// <summary>
    /// Queued animation steps for the current line; cleared by ReleaseDialog and skipped at the
    /// start of Next so a pending transition completes before new steps are added.
    /// </summary>
    private readonly Sequence animSeq = new Sequence(true);

	public static readonly Loggerx log = LogManager.GetLogger(typeof(TalkDialog));

    protected string postAction;

    /// <summary>
    /// Remaining lines; GetNextTalk peeks at the head, and SetSystem, SetCenter or Next remove it.
    /// </summary>
    private Queue<TalkData> talks;

    /// <summary>
    /// Taps on either block layer and the end of the title fade all route to Skip.
    /// </summary>
    protected override void Init(UIWindow window)
    {
        window.SetCallback("block", Skip);
        window.SetCallback("none_bg_block", Skip);
        title.supportEncoding = true;
        if(titleTween != null) {
            EventDelegate.Add(titleTween.onFinished, Skip);
        }
		characters.Add(leftCharacter);
		characters.Add(rightCharacter);
    }

    protected void InitTalk(List<TalkData> talks, Action callback = null)
    {
        // A null or empty list closes the popup at once, and the callback is never called.
        if (talks == null || talks.Count == 0) {
            Close();
            return;
        }

        // Reset before filling the queue; current becomes a blank TalkData so the first Next
        // compares against an empty pos and heroType rather than null.
        ReleaseDialog();
        current = new TalkData();
        this.talks = new Queue<TalkData>(talks);

        anim.Rewind();
        leftBoxAnim.Rewind();
        rightBoxAnim.Rewind();

		postAction = null;

		var firstTalk = GetNextTalk();
		titleObj.SetActive (false);
		bgBlock.SetActive (false);
		noneBgBlock.SetActive (true);
		// Playback starts right away; the preload sequence below runs beside it and only decides
		// when the callback fires.
		PlayTalkFlow();

		// Preloads every background and each non-npc_ hero skeleton across all talks, resolving
		// the lead-hero token first; npc_ heroes use flat textures and need no skeleton.
		var seq = new Sequence(true);
		foreach(var t in talks){
			if(t.bg.IsNotEmpty()){
				seq.Add(c=>bg.Load(c, BG_URL, t.bg));
			}
			if(t.heroType.IsNotEmpty() && !t.heroType.Contains("npc_")) {
				string heroType = t.heroType == LEAD_HERO ? GetLeadHeroType() : t.heroType;
				seq.Add(c=>HeroSkelPool.Instance.Preload(heroType, true, c));
			}
		}
		seq.Play(callback);
    }

    /// <summary>
    /// Card id of the hero set as the lord's head hero.
    /// </summary>
    private string GetLeadHeroType()
    {
        return Net.Instance.GetHeroes().GetHero(Net.Instance.GetLord().Head_hero_id).Card_id;
    }

    /// <summary>
    /// Peeks without removing and returns null on an empty queue; callers decide when to Dequeue.
    /// </summary>
    protected TalkData GetNextTalk()
    {
        if (talks.NotEmpty()) {
            return talks.Peek();
        } else {
            return null;
        }
    }

    /// <summary>
    /// Clears both characters, drops pending steps and hides every overlay, box and label; the
    /// queue and current are left untouched.
    /// </summary>
    private void ReleaseDialog()
    {
		leftCharacter.Clear();
		rightCharacter.Clear();
        animSeq.ClearSequence();
		rightEmotiBox.SetActiveEx(false);
		leftEmotiBox.SetActiveEx(false);
        bar.SetActiveEx(false);
        frame.SetActiveEx(false);
        touch.SetActiveEx(false);
        title.SetText(string.Empty);
        questTitle.SetText(string.Empty);
		systemMsg.gameObject.SetActiveEx(false);
		centerMsg.gameObject.SetActiveEx(false);
		leftEmoticon.spriteName = string.Empty;
		rightEmoticon.spriteName = string.Empty;
    }

    /// <summary>
    /// Shows the title overlay without dequeuing, so after Skip dismisses it, Next dequeues that
    /// same entry and plays it as a line unless its pos is System.
    /// </summary>
    private void SetTitle(TalkData data)
    {
		titleObj.SetActiveEx(data.title != null);

        if (data.title != null) {
            titleTween.SetActiveEx(true);
            titleTween.ResetToBeginning();
            titleTween.Play();
            // With no foreword the single-label layout shows the title; otherwise titleSwitch
            // selects the two-label layout.
            if(data.foreword.IsEmpty()) {
                titleSwitch.Set(false);
                oneTitle.SetMessage(TalkData.ReplaceTokens(data.title));
            } else {
                titleSwitch.Set(true);
                foreword.SetMessage(TalkData.ReplaceTokens(data.foreword));
                title.SetMessage(TalkData.ReplaceTokens(data.title));
            }

            if (data.detail.IsEmpty()) {
                detailMsg.gameObject.SetActiveEx(false);
            } else {
                detailMsg.gameObject.SetActiveEx(true);
                detailMsg.SetText(TalkData.ReplaceTokens(data.detail));
            }
        }
    }

    /// <summary>
    /// Swaps to the background block only when the entry has a background, and dequeues at once so
    /// the Next called by Skip starts on the following entry.
    /// </summary>
    private void SetSystem(TalkData data)
    {
		systemMsg.gameObject.SetActiveEx(true);
        systemTween.SetActiveEx(true);
        systemTween.ResetToBeginning();
        systemTween.Play();
		systemMsg.SetText(data.GetText());
		var hasBg = data.bg.IsNotEmpty();
		if (hasBg) {
			noneBgBlock.SetActiveEx(!hasBg);
			bgBlock.SetActiveEx(hasBg);
			bg.Load(BG_URL, data.bg);
		}
		talks.Dequeue();
    }

    /// <summary>
    /// Hides the touch prompt and, like system messages, dequeues immediately; Skip later hides the
    /// label and calls Next.
    /// </summary>
    private void SetCenter(TalkData data)
    {
		centerMsg.gameObject.SetActiveEx(true);
		touch.SetActiveEx(false);
		centerMsg.SetText(data.GetColorText());
        talks.Dequeue();
    }

    /// <summary>
    /// Order matters: a title wins over System or Center pos, and the popup tags count only when
    /// pos matched neither. Everything else, including an empty queue, goes to Next.
    /// </summary>
    public void PlayTalkFlow()
    {
        var t = GetNextTalk();
        if (talks.Empty() || t == null) {
            Next();
        } else if (t.title.IsNotEmpty()) {
            ReleaseDialog();
            SetTitle(t);
        } else if (t.pos.EqualsEx(POS_SYSTEM)) {
            SetSystem(t);
        } else if (t.pos.EqualsEx(POS_CENTER)) {
            SetCenter(t);
        } else if(t.GetText().Contains(TAG_MAINPOPUP) || t.GetText().Contains(TAG_MAINSTARTPOPUP)) {
            SetCenter(t);
        } else {
            Next();
        }
    }

    public void Next()
    {
        // Forces any running step sequence to its end before new steps are queued.
        animSeq.Skip();
        // Read from the entry just finished: if it has no nextId and the new entry has no
        // background, the background block is hidden.
        var noTalk = current.nextId.IsEmpty();
        var prev = current;
        // A System entry at the head is not played here; it falls through to the closing branch
        // just like an empty queue.
        if (talks.NotEmpty() && GetNextTalk().pos != POS_SYSTEM) {
            var next = talks.Dequeue();
			if (next.bg != null) {
				bgBlock.SetActiveEx(true);
				noneBgBlock.SetActiveEx(false);
				bg.Load(BG_URL, next.bg);
			} else if (noTalk) {
				bgBlock.SetActiveEx(false);
				noneBgBlock.SetActiveEx(true);
			}
            // Only a pos equal to left, ignoring case, uses the left side; every other value uses
            // the right side.
            var isLeft = POS_LEFT.EqualsIgnoreCase(next.pos);
            var boxAnim = isLeft ? leftBoxAnim : rightBoxAnim;
			var character = isLeft ? leftCharacter : rightCharacter;
			var view = character.heroView;
			var textName = character.textName;
            // The frame slides in only when it is not already showing, that is on the first line
            // after it was hidden.
            if(!frame.activeInHierarchy) {
                animSeq.Add(new AnimTurn(anim, SHOW_FRAME));
                if(Net.Instance.GetAlert().Main_quest != null) {
                }
            }
            // The speaker is swapped only when side or hero differs from the previous line; a
            // continuing speaker just gets new text and emoticon.
            if (prev.pos != next.pos || prev.heroType != next.heroType) {
                // Hides the current hero first only when one is loaded and a different one is
                // coming, e.g. left showing one hero and next naming another on the left: hide
                // box, hide animation, release the view, then load.
                if (view.GetHeroType().IsNotEmpty() && view.GetHeroType() != next.heroType && next.pos.IsNotEmpty() && IsCharacterChanged(view, character, next)) {
					animSeq.Add(()=>{
	                    boxAnim.PlayIgnoreScale(string.Format(HIDE_BOX, next.pos.ToLower()));
						touch.SetActiveEx(false);
					});
                    animSeq.Add(new AnimTurn(anim, string.Format(HIDE_ANIM, next.pos.ToLower())));
                    animSeq.Add(()=> view.Release());
                }
                // This step must call c on every path or animSeq stalls: npc_ types load a flat
                // texture and release the skeleton, other types call c only after the skeleton
                // load finishes, and an empty heroType continues at once.
                animSeq.Add(c => {
                    if (textName != null) {
                        if(next.heroType != null) {
                            textName.gameObject.SetActiveEx(true);
                            if(next.GetImageName() == LEAD_HERO) {
                                textName.SetText(Net.Instance.GetHeroes().GetHero(Net.Instance.GetLord().Head_hero_id).Name);
                            } else {
                                textName.SetText(next.GetImageName());
                            }
                        } else {
							// A null heroType hides both name labels, not only this side's.
							leftCharacter.textName.gameObject.SetActiveEx(false);
							rightCharacter.textName.gameObject.SetActiveEx(false);
                        }
                    }
                    if(next.heroType.IsNotEmpty()) {
                        if (next.heroType.Contains("npc_")){
							character.SetTexture(next.heroType);
							view.Release();
							c.Call();
						} else {
							string heroType = next.heroType == LEAD_HERO ? GetLeadHeroType() : next.heroType;
							view.Load(heroType, false, s => c.Call());
							character.ClearTexture();
						}
                    } else {
                        c.Call();
					}

                });
                // Shows the side whenever the hero type differs; the bar is added only when the
                // other side already holds a hero, so it appears once two speakers are on screen.
                if (view.GetHeroType() != next.heroType && next.pos.IsNotEmpty() && IsCharacterChanged(view, character, next)) {
                    animSeq.AddConcurrent(new AnimTurn(anim, string.Format(SHOW_ANIM, next.pos.ToLower())));
                    var other = isLeft ? rightCharacter.heroView.GetHeroType() : leftCharacter.heroView.GetHeroType();
                    if (!bar.activeInHierarchy && other.IsNotEmpty()) {
                        animSeq.AddConcurrent(new AnimTurn(anim, string.Format(SHOW_BAR, next.pos.ToLower())));
                    }
                }
            }
            // Only ids that parse as TalkEmoticonType get a queued emoticon step; otherwise both
            // emoticon boxes hide immediately rather than in sequence.
            if (next.emotionId != null && EnumClass<TalkEmoticonType>.Parse(next.emotionId) != null) {
				animSeq.Add(a => {
                    bool isEmotionLeft = isLeft;
                    leftEmotiBox.SetActiveEx(isEmotionLeft);
            	    rightEmotiBox.SetActiveEx(!isEmotionLeft);
                    var emoticon = isEmotionLeft ? leftEmoticon : rightEmoticon;
					emoticon.color = Color.white;
                    var emoAnim = isEmotionLeft ? leftEmotiAnim : rightEmotiAnim;
                    var emoName = string.Format(EMOTICON_NAME, next.emotionId);
                    emoticon.spriteName = emoName;
					emoticon.MakePixelPerfect();
					// The sprite is set either way, but its pop-in animation plays only when it is
					// active and enabled.
					if (emoticon.isActiveAndEnabled) {
						emoAnim.Rewind();
						string animName = string.Format(EMOTICON_ANIM, next.emotionId);
						emoAnim.PlayIgnoreScale(animName);
					}
					a.Call();
				});
            } else {
				leftEmotiBox.SetActiveEx(false);
				rightEmotiBox.SetActiveEx(false);
			}
            // Set before the steps play, so a Skip during the transition already sees the new
            // entry's pos and id.
            current = next;
            // After every step ends the text types out; Begin's completion is PlayTalkFlow, which
            // advances to the next entry.
            animSeq.Play(() => {
                var label = next.GetColorText();
                character.text.gameObject.SetActiveEx(true);
                character.text.label.SetText(label);
                character.text.Begin(PlayTalkFlow);
                character.textBg.SetActiveEx(true);
                touch.SetActiveEx(true);
				log.Debug(label);

				// Keeps the speaker's bubble on top: maxDepth is the highest label depth of both
				// sides, and a speaker label below it moves to maxDepth+2 with its background at
				// maxDepth+1. Example: left label 5, right label 8, left speaking gives background
				// 9 and label 10.
				int maxDepth = 0;
				characters.ForEachEx(chr => maxDepth = chr.text.gameObject.GetComponentEx<UILabel>().depth > maxDepth ? chr.text.gameObject.GetComponentEx<UILabel>().depth : maxDepth);

				characters.ForEachEx(chr =>
				{
					if (chr == character)
					{
						chr.textBg.color = new Color(1f, 1f, 1f);
						if (chr.textBg.transform.Find ("tail").GetComponent<UITexture>() != null) {
							chr.textBg.transform.Find ("tail").GetComponent<UITexture> ().color = new Color (1f, 1f, 1f);
						}
						if(chr.text.gameObject.GetComponentEx<UILabel>().depth != maxDepth)
						{
							chr.textBg.depth = (maxDepth + 1);
							chr.text.gameObject.GetComponentEx<UILabel>().depth = (maxDepth + 2);
						}
					}
					else
					{
						// The silent side's bubble and tail are dimmed to 40% grey.
						chr.textBg.color = new Color(0.4f, 0.4f, 0.4f);
						if (chr.textBg.transform.Find ("tail").GetComponent<UITexture>() != null) {
							chr.textBg.transform.Find ("tail").GetComponent<UITexture> ().color = new Color (0.4f, 0.4f, 0.4f);
						}
					}
				});

                character.text.Begin(PlayTalkFlow);
				// Samples the named clip at the given frame and then stops it, freezing the hero
				// in that pose.
				if (next.heroAni.IsNotEmpty ()) {
					view.GetSkeleton().Sample(next.heroAni, next.frame);
					view.GetSkeleton().StopClip();
				}
                boxAnim.PlayIgnoreScale(string.Format(SHOW_BOX, next.pos.ToLower()));
            });
        } else {
			// Closing branch: hide both names, then, if no sequence is running, queue hide
			// animations for each visible bubble and loaded hero, the first with Add and the rest
			// with AddConcurrent.
			leftCharacter.textName.gameObject.SetActiveEx(false);
			rightCharacter.textName.gameObject.SetActiveEx(false);
            if (!animSeq.IsPlaying()) {
                if (leftCharacter.text.gameObject.activeInHierarchy) {
					if (animSeq.IsEmpty()) {
                        animSeq.Add(new AnimTurn(leftBoxAnim, string.Format(HIDE_BOX, POS_LEFT)));
                    }
                    else {
                        animSeq.AddConcurrent(new AnimTurn(leftBoxAnim, string.Format(HIDE_BOX, POS_LEFT)));
                    }
                }
                if (rightCharacter.text.gameObject.activeInHierarchy) {
					if (animSeq.IsEmpty()) {
                        animSeq.Add(new AnimTurn(rightBoxAnim, string.Format(HIDE_BOX, POS_RIGHT)));
                    }
                    else {
                        animSeq.AddConcurrent(new AnimTurn(rightBoxAnim, string.Format(HIDE_BOX, POS_RIGHT)));
                    }
                }
				if (leftCharacter.heroView.IsLoaded()) {
	                if (animSeq.IsEmpty()) {
	                    animSeq.Add(new AnimTurn(anim, string.Format(HIDE_ANIM, POS_LEFT)));
	                }
	                else {
	                    animSeq.AddConcurrent(new AnimTurn(anim, string.Format(HIDE_ANIM, POS_LEFT)));
	                }
				}
				if (rightCharacter.heroView.IsLoaded()) {
	                if (animSeq.IsEmpty()) {
	                    animSeq.Add(new AnimTurn(anim, string.Format(HIDE_ANIM, POS_RIGHT)));
	                }
	                else {
	                    animSeq.AddConcurrent(new AnimTurn(anim, string.Format(HIDE_ANIM, POS_RIGHT)));
	                }
				}
                // End runs only after those hide animations finish and the dialog is released.
                animSeq.Play(()=>{
                    animSeq.ClearSequence();
                    ReleaseDialog();
                    End();
                });
            } else {
                // With a sequence still playing, teardown happens at once without hide animations.
                animSeq.ClearSequence();
                ReleaseDialog();
                End();
            }
        }
    }

	/// <summary>
	/// With a skeleton loaded, compares its type; otherwise asks the character whether its NPC
	/// texture already matches.
	/// </summary>
	private bool IsCharacterChanged(HeroSkeletonView view, DialogCharacter character, TalkData next) {
		if (view.GetHeroType().IsNotEmpty()) {
			return view.GetHeroType() != next.heroType;
		} else {
			return !character.IsHero(next.heroType);
		}
	}

    /// <summary>
    /// Handles one tap in priority order: title, system message, center message, then the spoken
    /// line.
    /// </summary>
    public virtual void Skip()
    {
        if (titleObj.activeInHierarchy) {
            // Taps are ignored while the title tween is still enabled.
            if (titleTween.isActiveAndEnabled) {
                return;
            }
            titleObj.SetActiveEx(false);
            // The title entry is still at the queue head, so its background decides which block
            // shows.
            var bg = GetNextTalk().bg;
            bgBlock.SetActiveEx(bg != null);
            noneBgBlock.SetActiveEx(bg == null);

            Next();
        } else if (systemMsg.gameObject.activeInHierarchy) {
            systemMsg.gameObject.SetActiveEx(false);
			Next();
        } else if (centerMsg.gameObject.activeInHierarchy) {
            centerMsg.gameObject.SetActiveEx(false);
			Next();
        } else {
			// Lines whose id contains T_Feedback wait only for box animations, then finish typing
			// and advance at once.
			if (current != null && current.id.Contains ("T_Feedback")) {
				if (leftBoxAnim.isPlaying || rightBoxAnim.isPlaying) {
					return;
				}
				if (POS_LEFT.EqualsIgnoreCase (current.pos)) {
					leftCharacter.text.Skip ();
				} else {
					rightCharacter.text.Skip ();
				}
				Next ();
			} else {
				// Other lines ignore taps while any transition runs, and a tap only finishes
				// typing; advancing is left to the typing completion.
				if (IsPlaying(leftBoxAnim) || IsPlaying(rightBoxAnim) || animSeq.IsPlaying()) return;
				animSeq.Skip();
				if (POS_LEFT.EqualsIgnoreCase(current.pos)) {
					leftCharacter.text.Skip();
				}
				else {
					rightCharacter.text.Skip();
				}
			}
        }
    }

    /// <summary>
    /// Counts an animation as stopped when any enabled state has reached its end even though
    /// isPlaying is still true, logging the clip, so such a clip cannot block Skip.
    /// </summary>
    bool IsPlaying(Animation anim)
    {
        if(anim.isPlaying) {
            foreach(AnimationState state in anim) {
                if (state.enabled && state.normalizedTime >= 1) {
                    Debug.LogWarningFormat("Playing but under 1 happend Clip : {0}", state.clip.name);
                    return false;
                }
            }
            return true;
        }
        return false;
    }
    protected override void OnBackButton()
    {
        Skip();
    }

    public override PopupLayer GetLayer()
    {
        return PopupLayer.PRIORITY1;
    }

    public override TopMenu.UI_MODE GetUiMode()
    {
        return TopMenu.UI_MODE.HIDE;
    }

    /// <summary>
    /// Called after the dialog is released, following the hide animations when they run.
    /// </summary>
    protected abstract void End();
}

[Serializable]
public class DialogCharacter : ISerializable {
	public HeroSkeletonView heroView;
	public UILabel textName;
	public TextTypingAnim text;
	public UITexture textBg;
	public TexLoader npcTexture;
	public string hero;
	
	public void SetTexture(string heroType){
		hero = heroType;
		npcTexture.Load(TalkDialog.NPC_URL, heroType);
	}
	
	public void ClearTexture() {
		hero = null;
		npcTexture.Clear();
	}
	
	/// <summary>
	/// When hero is an npc_ id and both ids have at least seven characters, only the first seven
	/// are compared, so npc_001_a and npc_001_b match; otherwise exact equality, with two nulls
	/// equal.
	/// </summary>
	public bool IsHero(string newHero) {
		if (hero != null && newHero != null && hero.Length >= 7 && newHero.Length >= 7 && hero.StartsWith("npc_"))
		{
			return hero.Substring(0, 7) == newHero.Substring(0, 7);
		}
		return hero == newHero;
	}

	/// <summary>
	/// Releases the skeleton, empties both labels, hides bubble and text, and drops the NPC
	/// texture.
	/// </summary>
	public void Clear()
	{
		heroView.Release();
		textName.SetText(string.Empty);
		text.label.SetText(string.Empty);
		textBg.SetActiveEx(false);
		text.gameObject.SetActiveEx(false);
		ClearTexture();
	}
	
	/// <summary>
	/// Stores only whether each reference is set, through UnityEngine.Object's bool conversion, not
	/// the objects themselves.
	/// </summary>
	public void GetObjectData(SerializationInfo info, StreamingContext ctxt) {
		info.AddValue("HeroView", (bool) heroView);
		info.AddValue("Name", (bool)textName);
		info.AddValue("Text", (bool)text);
	}
}
