/*
 * Component on the draggable object. On Start it adds a guide prefab as a child and calls
 * TutorialTrigger.SetOtherCams with false. A drag that starts on this object and is released over
 * a DragEndTrigger paired with it swaps heroes, hides the guide and calls SetOtherCams with true.
 * It then fires the trigger callback.
 */
using UnityEngine;
using System;

public class DragBeginTrigger : MonoBehaviour {
	public const string PREFAB_PATH = "tutorial/drag";
	public Action trigger;
	public GameObject inst;
	public GameObject guide;
	bool dragBegin;
	public bool test = true;

	void Start() {
		Show ();
	}

	void Show() {
		GameObject prefab = Resources.Load(PREFAB_PATH) as GameObject;
		// The prefab is instantiated only once and only while test is true. A UIForwardEvents in
		// the copy is pointed back at this object.
		if (test && inst == null) {
			inst = prefab.InstantiateEx<GameObject>();
			inst.transform.SetLayerRecursively(gameObject.layer);
			inst.transform.SetParent(transform, false);
			UIForwardEvents fe = inst.GetComponentInChildrenEx<UIForwardEvents>();
			if (fe != null) {
				fe.target = gameObject;
			}
		}
		TutorialTrigger.SetOtherCams(gameObject.layer, false);
	}

	// drag start
	void OnPress() {
		DragBeginTrigger t = Physics2DEx.Raycast<DragBeginTrigger>((Vector2)Input.mousePosition, gameObject.layer);
		// Records whether the press began on this object, using a raycast on its own layer.
		// OnDragEnd ignores drags that did not.
		dragBegin = t != null && t.gameObject == gameObject;
	}

	void OnDragStart() {
		HeroSkelDrag drag = GetComponent<HeroSkelDrag>();
		if (drag != null)
			drag.tutorial = true;
	}

	void OnDragEnd() {
		if (!dragBegin)
			return;

		// 이동할 곳과 포인터가 일치하면 이동
		DragEndTrigger t = Physics2DEx.Raycast<DragEndTrigger>((Vector2)Input.mousePosition, gameObject.layer);
		if (t != null && t.begin == this) {
			HeroSkelDrag drag = GetComponent<HeroSkelDrag>();
			if (drag != null) {
				drag.tutorial = false;
				drag.SwapHeroes();
			}
			guide.SetActiveEx(false);
			TutorialTrigger.SetOtherCams(gameObject.layer, true);

			// destroy guide. This component will be destroy later
			inst.DestroyEx();
			trigger.Call();
		}
		dragBegin = false;
	}
}
