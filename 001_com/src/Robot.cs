/*
 * Plays back a scripted UI test from a spreadsheet table in non-release builds. Each row names an
 * object to click, with an optional precondition and an expected result. Start loads the table and
 * timers, and Update runs Trigger whenever an attempt is requested. Trigger processes the current
 * row and calls Next once it completes; scene-load and popup events can also complete a pending
 * result. Rows marked ANYTIME run on every attempt that does not advance. A timeout, a logged
 * error or an exception ends the run with a failure popup; passing the last row shows success.
 */
using UnityEngine;
using com.evlalix.network;
using valvanor.util;
using input.ex;
using valvanor.log;
using valvanor.asset;
using core.ex;
using System.Collections.Generic;

public class Robot : MonoBehaviour {
	public class Row {
		public int index;
		[SpreadSheetColumn("A")]
		public string id;
		[SpreadSheetColumn("B")]
		public string condition;
		[SpreadSheetColumn("C")]
		public string objPath;
		[SpreadSheetColumn("D", "OnClick")]
		public string method;
		[SpreadSheetColumn("E")]
		public string result;
		[SpreadSheetColumn("F")]
		public string etc;

		public override string ToString() {
			return string.Format("{0}({1})", id, index);
		}

		public Row Clone() {
			return MemberwiseClone() as Row; 
		}
		/// <summary>
		/// A row with no condition, object path or result is a reference: LoadTable replaces it
		/// with a shallow Clone of the earlier full row that has the same id.
		/// </summary>
		public bool IsRef() {
			return StringEx.IsEmpty(condition) && StringEx.IsEmpty(objPath) && StringEx.IsEmpty(result);
		}

		public string ToCsv() {
			return StringUtil.Join(",", id, condition, objPath, method, result, etc);
		}
	}

	public readonly static Loggerx log = LogManager.GetLogger(typeof(Robot));
	/// <summary>
	/// failTime is the seconds of unscaled time a row may take before the run fails; retryTime is
	/// the interval between repeated attempts.
	/// </summary>
	public float failTime = 30;
	public float retryTime = 0.5f;

	public const string BACK_BUTTON = "BACK_BUTTON";
	public const string TUTORIAL = "TUTORIAL"; 

	private List<Row> rows;
	private List<Row> anytime = new List<Row>();
	/// <summary>
	/// i is the position of the current row in rows; resultPending holds the clicked row's result
	/// until it is seen.
	/// </summary>
	private int i;
	private string resultPending;
	private bool trigger;
	private Timer failTimer;
	private Timer retryTimer;
	public TextAsset tableAsset;
	[Range(0, 1)]
	public float networkError;
	private NetSyncBlocker netBlocker;
	private com.evlalix.network.LzServer server;

	private void Start() {
		// Release builds and a missing table destroy the robot before any listener is registered.
		if (Platform.isReleaseBuild) {
			Dispose();
			return;
		}
		if (tableAsset == null) {
			tableAsset = Resources.Load<TextAsset>(TestConf.ROBOT);
		}

		if (tableAsset == null) {
			Dispose();
			return;
		}
		LoadTable(tableAsset);
		// The robot persists across scenes so that OnLevelWasLoaded can confirm SCENE- results.
		DontDestroyOnLoad(gameObject);
		failTimer = new Timer(OnFail);
		failTimer.Duration = failTime;
		retryTimer = new Timer(RequestTrigger);
		retryTimer.Duration = retryTime;
		RequestTrigger();

		EventComponent.RegisterListener("popup.open_end", OnPopupOpen);
		EventComponent.RegisterListener("popup.closed", OnPopupClose);
		EventComponent.RegisterListener("unlock", OnUnlock);
		EventComponent.RegisterListener("tutorial.trigger", RequestTrigger);
		netBlocker = FindObjectOfType<NetSyncBlocker>();
		Application.logMessageReceived += OnLogMessage;
	}

	private void OnDisable() {
		Application.logMessageReceived -= OnLogMessage;
	}

	/// <summary>
	/// Any assert, error or exception in the log ends the run, including errors from other code.
	/// </summary>
	private void OnLogMessage(string condition, string stackTrace, LogType type) {
		if (type == LogType.Assert || type == LogType.Error || type == LogType.Exception) {
			OnFail(new System.Exception(condition + "\n" + stackTrace));
		}
	}

	private void Dispose() {
		EventComponent.DeregisterListener("popup.open_end", OnPopupOpen);
		EventComponent.DeregisterListener("popup.closed", OnPopupClose);
		EventComponent.DeregisterListener("unlock", OnUnlock);
		EventComponent.DeregisterListener("tutorial.trigger", RequestTrigger);
		Destroy(gameObject);
	}

	private void LoadTable(TextAsset table) {
		var s = new SpreadSheet(table);
		s.trimSpace = true;
		// Each row's index is its sheet row number, so the first data row gets 4.
		int startRow = 4;
		rows = s.GetRows<Row>(startRow-1);
		var dic = new Dictionary<string, Row>();
		for(int row=0; row<rows.Count; row++) {
			var r = rows[row];
			r.index = row + startRow;
			// The first full row for an id is stored. A later reference row becomes a clone of it,
			// including its method. A reference row with an unknown id is logged but kept.
			if (dic.ContainsKey(r.id)) {
				if (r.IsRef()) {
					var newR = dic[r.id].Clone();
					rows[row] = newR;
					r = newR;
					r.index = row + startRow;
				}
			} else {
				if (r.IsRef()) {
					log.Error("Invalid row data {0}", r);
				} else {
					dic[r.id] = r;
				}
			}
		}
		// Cell B1 such as "10~12" drops sheet rows 10 to 12: idx1 = 6, idx2 = 8, and three entries
		// are removed.
		if (s.HasCellValue1(1, "B")) {
			var range = s.GetString1(1, "B").Split(new char[]{'~', ' '}, System.StringSplitOptions.RemoveEmptyEntries);
			var idx1 = int.Parse(range[0]) - startRow;
			var idx2 = int.Parse(range[1]) - startRow;
			rows.RemoveRange(idx1, idx2 - idx1 + 1);
		}
		// Walking backwards keeps RemoveAt indices valid; anytime ends up in reverse sheet order.
		for(int i=rows.Count-1; i>= 0; i--) {
			var r = rows[i];
			if (r.condition == "ANYTIME") {
				anytime.Add(r);
				rows.RemoveAt(i);
			}
		}
    }

	public void RequestTrigger() {
		trigger = true;
	}
	private void Update() {
		if (netBlocker.IsVisible()) return; // doesn't reset timeout

		// Each attempt restarts the retry timer, whose expiry requests another attempt, so
		// attempts repeat every retryTime until the row advances.
		if (trigger) {
			trigger = false;
			Trigger();
			retryTimer.Begin();
		} else {
			// The timers pause in the "download" and "battle" scenes, so time there does not count
			// against failTime.
			if (Application.loadedLevelName != "download" && Application.loadedLevelName != "battle") {
				failTimer.Update(Time.unscaledDeltaTime);
				retryTimer.Update(Time.unscaledDeltaTime);
			}
		}
	}

	/// <summary>
	/// Restarting failTimer gives each row its own full failTime.
	/// </summary>
	private void Next() {
		resultPending = null;
		i++;
		RequestTrigger();
		if (i >= rows.Count) {
			OnSuccess();
		}
		failTimer.Begin();
	}

	/// <summary>
	/// When the current row cannot complete, every ANYTIME row is still tried and its return value
	/// is ignored.
	/// </summary>
	private void Trigger() {
		if (i < rows.Count && ProcessRow(rows[i])) {
			Next();
		} else {
			if (StringEx.IsNotEmpty(resultPending)) {
				log.Debug("Robot Waiting Result {0}", resultPending);
			}
			foreach(var r in anytime) {
				 ProcessRow(r);
			}
		}
	}

	private bool ProcessRow(Row r) {
		try {
			if (networkError > 0 && server == null) {
				server = FindObjectOfType<LzServer>();
			}
			if (server != null && UnityEngine.Random.value < networkError) {
				server.errorRequest = "always";
			}

			// for fast skip
			if (StringEx.IsNotEmpty(r.condition) && r.condition != "ANYTIME") {
				// A row with a condition proceeds only if that condition matches the scene name
				// (SCENE-x), the top popup's name (POPUP-x) or an unlocked feature (UNLOCK-x).
				var topPopup = InputListenerStack.Instance.GetStackTop() as PopupBase;
				if (!CheckCondition("SCENE-", Application.loadedLevelName) && 
					!CheckCondition("POPUP-", topPopup != null ? topPopup.name : null) &&
					!IsUnlocked(r.condition)) {
					return false;
				}
			}
			GameObject obj = null;
			// If a found tutorial object lacks a TutorialTrigger, it is dropped and another
			// attempt is requested.
			if (r.objPath == TUTORIAL) {
				obj = GetTutorialObj();
				if (obj != null && obj.GetComponent<TutorialTrigger>() == null) {
					RequestTrigger();
					obj = null;
				}
			} else {
				obj = GameObjectEx.FindPath(r.objPath);
			}
			if (obj != null) {
				// The click is skipped unless the object is active, belongs to the top popup if it
				// is inside one, and its UIWindow is Showing.
				if(obj.activeInHierarchy) {
					var popup = obj.GetComponentInParentEx<PopupBase>();
					if (popup != null && popup != InputListenerStack.Instance.GetStackTop()) {
						return false;
					}
					UIWindow window = obj.GetComponentInParentEx<UIWindow>();
					if (window != null && window.Status != UIPanelStatus.Showing) {
						return false;
					}
					log.Info("NEXT {0}", rows[i]);
					// BACK_BUTTON feeds an Escape press and release through the input stack
					// instead of sending a message.
					if (r.method == BACK_BUTTON) {
						InputListenerStack.Instance.OnButton(KeyCode.Escape, ButtonState.Down);
						InputListenerStack.Instance.OnButton(KeyCode.Escape, ButtonState.Up);
					} else {
						// With RequireReceiver, a missing method logs an error, which OnLogMessage
						// turns into a failure.
						obj.SendMessage(r.method, SendMessageOptions.RequireReceiver);
					}
					// With no result, or an UNLOCK- result that is already met, the row completes
					// at once. Otherwise later attempts click again while the object stays shown.
					resultPending = r.result;
					RequestTrigger();
					if (StringEx.IsEmpty(resultPending)) {
						return true;
					} else if (IsUnlocked(resultPending)) {
						return true;
					}
				} else if(resultPending == "INACTIVE") {
					return true;
				}
			} else if (resultPending == "INACTIVE") {
				return true;
			}
		} catch (System.Exception e) {
			OnFail(e);
		}
		return false;
	}

	/// <summary>
	/// When TutorialTrigger.current exists, only it is considered; otherwise the first active
	/// trigger with an arrow in the scene is used.
	/// </summary>
	private GameObject GetTutorialObj() {
		if (TutorialTrigger.current != null) {
			if (TutorialTrigger.current.IsActive() && TutorialTrigger.current.HasArrow()) {
				return TutorialTrigger.current.gameObject;
			} else {
				return null;
			}
		}
		var all = FindObjectsOfType<TutorialTrigger>();
		foreach(var t in all) {
			if (t.IsActive() && t.HasArrow()) {
				return t.gameObject;
			} 
		}
		return null;
	}

	private void OnSuccess() {
		log.Info("Robot ends");
		PopupManager.CloseAll();
		MessagePopup.Open("Robot", "Robot test SUCCESS!");
		Dispose();
	}

	private void OnFail() {
		OnFail(new System.Exception(string.Format("Timeout {0} ({1})", rows[i].id, i)));
	}

	/// <summary>
	/// The log handler is removed first, so the LogError below cannot call OnFail again.
	/// </summary>
	private void OnFail(System.Exception ex) {
		Application.logMessageReceived -= OnLogMessage;
		Debug.LogError(ex, this);
		PopupManager.CloseAll();
		MessagePopup.Open("Robot Fails", rows[i] + "\n" + ex.Message);
		Dispose();
	}

	/// <summary>
	/// A pending "SCENE-name" result matching the loaded scene completes the row.
	/// </summary>
	private void OnLevelWasLoaded(int level) {
		if (StringEx.IsNotEmpty(resultPending) && CheckResult("SCENE-", Application.loadedLevelName)) {
			Next();
		}
		RequestTrigger();
	}
	private void OnPopupOpen(object o) {
		if (StringEx.IsNotEmpty(resultPending)) {
			var popup = o as PopupBase;
			// POPUP- results match on open and CLOSE- results on close; both handlers then request
			// an attempt.
			if (CheckResult("POPUP-", popup.name)) {
				Next();
			}
		}
		RequestTrigger();
	}
	private void OnPopupClose(object o) {
		if (StringEx.IsNotEmpty(resultPending)) {
			var popup = o as PopupBase;
			if (CheckResult("CLOSE-", popup.name)) {
				Next();
			}
		}
		RequestTrigger();
	}
	private void OnUnlock() {
		RequestTrigger();
	}

	private bool IsUnlocked(string cond) {
		if (Net.Instance == null || Net.Instance.GetLord() == null) return false;
		// For example, "UNLOCK-shop" asks TutorialManager about "shop". This is false until
		// network lord data exists.
		return cond.StartsWith("UNLOCK-") && TutorialManager.Instance.IsUnlocked(cond.Substring("UNLOCK-".Length));
	}

	private bool CheckResult(string prefix, object val) {
		// For example, resultPending "POPUP-ShopPopup" matches a popup named "ShopPopup"; a null
		// value never matches.
		return val != null && resultPending.StartsWith(prefix) && val.ToString() == resultPending.Substring(prefix.Length);
	}

	private bool CheckCondition(string prefix, object val) {
		return val != null && rows[i].condition.StartsWith(prefix) && val.ToString() == rows[i].condition.Substring(prefix.Length);
	}
}
