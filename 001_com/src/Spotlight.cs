/*
 * Drives a spotlight that points at one spawn on the explore field and shows that spawn's name and
 * description. The player's on/off choice lives in the static visible flag, which is loaded from
 * and saved to GamePrefs. Dragging the scroll bar, or a spotlight event carrying an ExploreSpawn,
 * moves the light; ShedLight looks up the spawn under a world position. Update then turns the
 * light toward the chosen spawn and stretches it to the distance, or in inspect mode swings it
 * back and forth between two fixed points. ShowFeverSpotlight plays a separate grow, sweep and
 * shrink sequence across the spawn list.
 */
using System;
using DaikonForge.Tween;
using valvanor.log;
using UnityEngine;

public class Spotlight : MonoBehaviour
{
	public static readonly Loggerx log = LogManager.GetLogger(typeof(Spotlight));
	const float spinSpeed = 8;
	public SpawnManager spawnMgr;
	public UIScrollBar bar;
	public UIScrollView scroll;
	public UIButton button;
	public Transform spotUi;
	public UILabel spotTitle;
	public UILabel spotDesc;
	public UISprite idleLight;
	public GameObject spotObject;

	public GameObject feverObject;
	public UISprite feverLight;

	public Animation radarAnim;
	public TweenAlpha radarTween;
	public GameObject radarObj;
	private Camera cam;
	private ExploreSpawn spotCell;
	private Vector3 spotCellPos;
	private Vector3 spotPos;
	/// <summary>
	/// Static, so every Spotlight shares the player's on/off choice.
	/// </summary>
	public static bool visible;
	private int originSpotHeight;
	private Quaternion targetQuater;
	private bool inspect = false;
	public Transform inspectLeft;
	public Transform inspectRight;
	public Color color1 = Color.yellow;
	public Color color2 = Color.yellow;
	public float inspectSpeed = 3;

	private Quaternion q1;
	private Quaternion q2;
	private Quaternion targetQ;

	void OnEnable() {
		EventComponent.RegisterListener("spotlight", OnSpotlight);
		visible = config.ex.GamePrefs.GetBool(PrefId.SPOTLIGHT, false);
	}
	void OnDisable() {
		EventComponent.DeregisterListener("spotlight", OnSpotlight);
	}

	void Start()
	{
		EventDelegate.Set(bar.onChange, OnBarChange);
		cam = CameraEx.GetCamera(RenderLayerMethod.GetLayerNo(RenderLayer.EXPLORE_BACK1));
		button.SetCallback(Toggle, false);
		// inspect is false here, so the spotlight starts hidden while the bar follows the saved
		// visible flag.
		SetVisible(inspect);
		// Base height for a distance of 1; Update multiplies it by the distance to the spotted
		// cell.
		originSpotHeight = idleLight.height;
		targetQuater = idleLight.transform.rotation;
		radarAnim.GetComponent<UIWidget>().alpha = 0;
		// These rotations aim the light's downward axis at the two inspect points; inspect mode
		// swings between them, starting with q1.
		targetQ = q1 = Quaternion.FromToRotation(Vector3.down, inspectLeft.position - idleLight.transform.position);
		q2 = Quaternion.FromToRotation(Vector3.down, inspectRight.position - idleLight.transform.position);
	}

	public void Inspect() {
		inspect = true;
		spotObject.gameObject.SetActive(visible);
		bar.gameObject.SetActive(false);
		spotUi.gameObject.SetActive(false);
		radarObj.SetActiveEx(false);
		spotCell = null;
	}
	
	void OnSpotlight(object o) {
		var cell = o as ExploreSpawn;
		if (cell != null) {
			spotCell = null;
			spotPos = cell.transform.position;
			inspect = false;
			SetVisible(true);
		} else {
			// A spotlight event without a spawn hides the light unless inspect mode is on.
			if (!inspect) {
				SetVisible(false);
			}
		}
	}

	void Toggle() {
		visible = !visible;
		config.ex.GamePrefs.SetBool(PrefId.SPOTLIGHT, visible);
		SetVisible(visible);
	}

	public void SetVisible(bool v) {
		if (v && visible) {
			// In inspect mode the short-circuit skips the lookup; otherwise the light shows only
			// if ShedLight finds a spawn for spotPos. The bar below follows only the player's
			// flag.
			v &= inspect || ShedLight(spotPos);
			spotObject.gameObject.SetActive(v);
			spotUi.gameObject.SetActive(v);
			radarObj.SetActiveEx(v);
		} else {
			spotObject.gameObject.SetActive(false);
			spotUi.gameObject.SetActive(false);
			radarObj.SetActiveEx(false);
			spotCell = null;
		}
		bar.gameObject.SetActive(visible);
	}

	void OnBarChange() {
		// The camera for the explore background layer converts the last touch from screen space to
		// a world position.
		spotPos = cam.ScreenToWorldPoint(UICamera.lastTouchPosition);
		SetVisible(enabled);
	}

	bool ShedLight(Vector3 pos) {
		var cells = spawnMgr.SpawnList;
		if (cells.IsNotEmpty()) {
			ExploreSpawn cell = null;
			Vector3[] corners = null;
			for (int i = 0; i < cells.Count; i++) {
				if (cells[i] == null) {
					log.Warn(this, "spawnList[i] is null");
					continue;
				}
				cell = cells[i];
				if (cell == null) {
					log.Warn(this, "Null Cell");
				} else if (cell.icon == null) {
					log.Warn(this, "Null Fg");
				} else if (cell.icon.Target == null) {
					log.Warn(this, "Null Target");
				} else {
					var fg = cell.icon.Target;
					corners = fg.worldCorners;
					var right = (Vector2)corners[2];
					// corners[2] is the icon's top-right corner in NGUI, so the first spawn in
					// list order whose right edge is at or right of pos.x is chosen.
					if (pos.x <= right.x) {
						return ShedLight(cell);
					}
				}
			}
			// When no icon reaches pos.x, the last non-null entry in the list gets the light; an
			// empty list returns false.
			return ShedLight(cell);
		}
		return false;
	}

	void Update()
	{
		if (inspect) {
			var newQ = Quaternion.Lerp(idleLight.transform.rotation, targetQ, Time.deltaTime *inspectSpeed);
			idleLight.transform.rotation = newQ;
			// Once the rotation is within 0.01 of the target, the target flips between q1 and q2,
			// which produces the sweep.
			if (newQ.ApproximatelyEquals(targetQ, 0.01f)) {
				targetQ = (targetQ == q1) ? q2 : q1;
			}
		} else {
			if (spotCell != null) {
				var spotMe = idleLight.transform.TransformPoint(idleLight.transform.position);
				var spotOther = spotCell.transform.TransformPoint(spotCell.transform.position);
				var delta = spotMe - spotOther;
				
				// Atan2 with x first measures the angle from the y axis: a delta of (1, 1) gives
				// 45 degrees and a rotation of -45 about z.
				var degree = Math.Atan2(delta.x, delta.y) * 180 / Math.PI;
				targetQuater = Quaternion.AngleAxis((float)-degree, Vector3.forward);
				
				float value = Vector2.Distance(new Vector2(spotMe.x, spotMe.y), new Vector2(spotOther.x, spotOther.y));
				// A base height of 100 and a distance of 2.5 gives 250.
				idleLight.height = (int)(originSpotHeight * value);
			}
			idleLight.transform.rotation = Quaternion.Lerp(idleLight.transform.rotation, targetQuater, Time.deltaTime*spinSpeed);
		}
	}

	bool ShedLight(ExploreSpawn cell) {
		if (cell != null && cell.data != null) {
			var fg = cell.icon.Target;
			var corners = fg.worldCorners;
			// Labels and the radar restart only when the spawn or its icon's bottom-left corner
			// changes, so repeated bar changes over the same spawn leave them alone.
			if (spotCell != cell || spotCellPos != corners[0]) {
				spotCell = cell;
				spotCellPos = corners[0];
				spotTitle.SetText(cell.data.Name);
				spotDesc.SetText(cell.data.Desc);
				radarObj.transform.position = cell.transform.position;
				if (!radarAnim.isPlaying) {
					radarAnim.Rewind();
					// The completion handler rewinds and replays, so once started the radar loops.
					radarAnim.PlayEx(delegate(string clip) {
						radarAnim.Rewind();
						radarAnim.Play();
					});
					radarTween.enabled = true;
					radarTween.ResetToBeginning();
					radarTween.Play();
				}
			}
			return true;
		}
		return false;
	}

	public void ShowFeverSpotlight(Action callback = null) {
		var list = spawnMgr.SpawnList;
		SetVisible(false);
		feverObject.SetActiveEx(true);
		// Needs at least one spawn in the list; the sweep runs from the first spawn's angle to the
		// last spawn's angle.
		var first = list[0].transform;
		var last = list[list.Count-1].transform;
		Vector3 feverMe = feverObject.transform.TransformPoint(feverObject.transform.position);
		Vector3 spotOther = first.TransformPoint(first.position);
		Vector3 delta = feverMe - spotOther;
		double startDegree = Math.Atan2(delta.x, delta.y) * 180 / Math.PI;

		Vector3 spotOther2 = last.TransformPoint(last.position);
		Vector3 delta2 = feverMe - spotOther2;
		double endDegree = Math.Atan2(delta2.x, delta2.y) * 180 / Math.PI;
		feverLight.transform.rotation = Quaternion.AngleAxis((float)-startDegree, Vector3.forward);
		var swingEase = TweenEasingFunctions.GetFunction(EasingType.Swing);
		var enterEase = TweenEasingFunctions.GetFunction(EasingType.BackOut);
		var offEase = TweenEasingFunctions.GetFunction(EasingType.BounceOut);
		new Tween<float>()
			.SetStartValue(0)
			.SetEndValue(1700)
			.SetEasing(enterEase)
			.SetDuration(0.5f)
			.OnExecute(
			delegate(float value)
			{
				feverLight.height = (int)value;
			}).Play()
			.OnStopped(f0=> {
				callback.Call();
				float startValue = feverLight.transform.localEulerAngles.z;
				// Sweeps by the gap between the current angle and -endDegree, wrapped by 360.
				// Under an unrotated parent, startDegree 30 gives a local z of 330; endDegree 10
				// then gives 360-(330+10)=20, ending at 350, which is -10.
				float endValue = (360-(startValue+(float)endDegree));
				new Tween<float>()
					.SetStartValue(0)
					.SetEndValue(endValue)
					.SetEndRelative(false)
					.SetDelay(0.25f)
					.SetDuration(0.8f)
					.SetEasing(swingEase)
					.OnExecute(
						delegate(float value)
						{
							feverLight.transform.localEulerAngles = new Vector3(0,0,startValue+value);
						}).Play()
						.OnStopped(f1=> {
							int lightWidth = feverLight.width;
							new Tween<float>()
							.SetStartValue(lightWidth)
							.SetEndValue(1)
							.SetDuration(0.5f)
							.SetEasing(offEase)
							.OnExecute(
								delegate(float value)
								{
									feverLight.width = (int)value;
								}).Play().OnStopped(f2=> {
									feverObject.SetActiveEx(false);
									// Restores the width so the next fever run starts from full
									// width.
									feverLight.width = lightWidth;
								});
						});
			});
	}
}
