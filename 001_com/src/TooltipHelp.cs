/*
 * Plays a screen's help tooltips one box at a time and then hands control back. Play queues each
 * box's Set step and a closing step on a sequence, and sets the static current while running. It
 * also records in GamePrefs, under the GameObject name, that the help was seen. The info button
 * replays it through OnPlay. btn stays active from the start of Play until the closing step, and
 * IsPlaying checks this.
 */
using UnityEngine;

/**
 * 하단 메뉴별로 다른 헬프
 * 컨텐츠 별로 출력하는게 다르기 때문에 클래스를 만들어 컨텐츠별로 스테이지 진입시 로드한다
 */
public class TooltipHelp : MonoBehaviour {
	public TooltipBox[] boxes;
	public UIButton btn;
	public UIButton btn_info;
	public GameObject infoBtnEffect;
	private valvanor.anim.Sequence seq = new valvanor.anim.Sequence(true);
	private bool bIsPopup = false;

	public static TooltipHelp current;
	void OnEnable() {
		btn.gameObject.SetActive(false);
		btn_info.SetCallback(OnPlay);
	}
	
	public void Play(System.Action callback) {
 		btn.gameObject.SetActive(true);
		// Without boxes, the callback runs at once and nothing is queued.
		if (boxes == null) {
			btn.gameObject.SetActive(false);
			callback.Call();
		} else {
			for (int i=0;i<boxes.GetCount();i++) {
				TooltipBox box = boxes[i];
				// box is copied inside the loop so each step shows its own box. Popups get a null
				// parent instead of this transform.
				seq.Add((c) => box.Set(c, bIsPopup ?null:transform));
			}
			// The closing step restores the info button, clears current and sends the
			// tutorial.trigger event before continuing.
			seq.Add((c) => {
				btn.gameObject.SetActive(false);
				btn_info.SetButtonActive(true);
				current = null;
				EventComponent.SendEvent("tutorial.trigger", null);
				c.Call();
			});
			current = this;
			seq.Play(callback);
			btn_info.SetButtonActive(false);
		}
		// The seen flag is set even when there were no boxes.
		config.ex.GamePrefs.SetBool(name, true);
	}

	public void OnPlay() {
		Play(null);
		infoBtnEffect.SetActiveEx(false);
	}

	public void PlayAble() {
		btn.gameObject.SetActive(false);
	}

	public bool IsPlaying() {
		return gameObject.activeSelf && btn.gameObject.activeSelf;
	}

	public void SetPopup() {
		bIsPopup = true;
	}

	private static System.Predicate<TooltipBox> isActiveBox =(box) => {
		return box.IsActiveBox();
	};
	internal TooltipBox GetActiveBox() {
		return boxes.FindEx(isActiveBox);
	}
}
