/*
 * Animates a ship sprite along a chain of portal edges, with one tween per pair of neighbouring
 * route waypoints, all queued in a single Sequence. Both Move overloads first turn spot ids into
 * ordered edges through GetPath, then orient each edge's waypoints and add tweens. The trade-ship
 * overload also picks an ally or enemy sprite and starts partway along the path according to the
 * ship's elapsed time. When the sequence ends, the object is deactivated and the caller's callback
 * runs; Skip and Stop drop the sequence, so isMoving reads false.
 */
using System.Collections.Generic;
using UnityEngine;
using com.evlalix.network;

public class PortalShipPath : MonoBehaviour {
	const string ENEMY_TRADE_SHIP = "battleship_enemy";
	const string ALLY_TRADE_SHIP = "battleship_ally";

	public bool isSkippable;
	public bool isFocusable;
	public UIScrollView scroll;
	public UISprite sprite;

	private valvanor.anim.Sequence seq;
	private Transform trans;
	private MsgPortalTradeShip tradeInfo;
	public MsgPortalTradeShip TradeShip { get { return tradeInfo; } }

	private void OnClick() {
		if (isSkippable == true) {
		}
	}

	/// <summary>
	/// Plays the whole path at a fixed 0.05 per waypoint segment. The ship is reset to local origin
	/// and unit scale first, and every waypoint is converted by InverseTransformPoint while the
	/// ship sits at that pose.
	/// </summary>
	public void Move(PortalSpot dst, List<string> paths, System.Action callback) {
		trans = this.transform;
		trans.localScale = Vector3.one;
		trans.localPosition = Vector3.zero;
		Vector3 orgScale = trans.localScale;
		seq = new valvanor.anim.Sequence(true);
		List<PortalEdge> path = GetPath(dst, paths);
		for(int j=0; j<path.Count; j++) {
			List<UISprite> edges = new List<UISprite>(path[j].routes);
			// Each edge is walked toward the spot it shares with the next edge, or toward dst for
			// the last edge. When IsFrontSpot reports that spot, the waypoints are reversed so
			// travel ends there. A missing link logs an error and skips the edge.
			PortalSpot linkedSpot = (j == path.Count -1)? dst : PortalEdge.GetLinkedSpot(path[j], path[j+1]);
			if(linkedSpot == null) {
				Debug.LogError(string.Format("{0} and {1} doesn't have linked spot", path[j], path[j+1]));
				continue;
			}
			if(path[j].IsFrontSpot(linkedSpot)) {
				edges.Reverse();
			}

			for(int r=0; r<edges.Count-1 ; r++) {
				var start = trans.InverseTransformPoint(edges[r].transform.position);
				var end = trans.InverseTransformPoint(edges[r+1].transform.position);
				Vector3 scale = orgScale;
				// Moving left mirrors the sprite by negating the x scale, which is applied when
				// that segment's tween starts.
				if(end.x - start.x < 0) {
					scale.x = -scale.x;
				}
				
				var t = trans.TweenPosition(true).SetStartValue(start).SetEndValue(end).SetDuration(0.05f);
				t.OnStarted((v)=> {
					trans.localScale = scale;
				});
				if(isFocusable) {
					// The scroll view is looked up from the parents once and kept; each tick moves
					// the ship and recentres the view on it.
					if(scroll == null) {
						scroll = GetComponentInParent<UIScrollView>();
					}
					t.OnExecute((v)=>{
						trans.localPosition = v;
						scroll.ScrollCenter(trans);
					});
				}
				seq.Add(new valvanor.anim.TweenTurn(t));
			}
		}
		gameObject.SetActive(true);
		seq.Play(()=> {
			EndCallback();
			callback.Call();
		});
	}

	private void EndCallback() {
		seq = null;
		gameObject.SetActive(false);
	}

	public void Skip() {
		if(seq != null) {
			seq.ClearSequence();
			seq.Skip();
			seq = null;
		}
	}

	public void Stop()
	{
		if(seq != null)
		{
			seq.Stop();
			seq = null;
		}
	}

	public bool isMoving {
		get { return seq != null && seq.IsPlaying(); }	
	}

	/// <summary>
	/// Walks backward from dst, reading p from its second-to-last id down to the first, so the last
	/// id is taken to be dst and is never looked up. For p = [A, B, C] with dst C: i = 1 finds edge
	/// C–B and moves to B, then i = 0 finds B–A; inserting each at the front gives [A–B, B–C]. A
	/// missing edge logs an error and leaves the current spot unchanged.
	/// </summary>
	List<PortalEdge> GetPath(PortalSpot dst, List<string> p) {
		List<PortalEdge> res = new List<PortalEdge>();
		PortalSpot cur  = dst;
		for(int i=p.Count-2; i>=0; i--) {
			var e = cur.GetEdge(p[i]);
			if(e != null) {
				res.Insert(0, e);
				cur = e.GetOtherSpot(cur);
			} else {
				Debug.LogError(string.Format("{0} doesn't linked {1} spot", cur.name, p[i]));
			}
		}
		return res;
	}

	public void Move(PortalSpot dst, List<string> paths, MsgPortalTradeShip ship, System.Action callback) {
		bool friendly = Net.Instance.GetLord().Legion_id.Equals(ship.Legion_id);
		sprite.spriteName = friendly? ALLY_TRADE_SHIP: ENEMY_TRADE_SHIP;
		sprite.MakePixelPerfect();

		tradeInfo = ship;
		trans = this.transform;
		trans.localScale = Vector3.one;
		trans.localPosition = Vector3.zero;
		Vector3 orgScale = trans.localScale;
		seq = new valvanor.anim.Sequence(true);

		// Progress is measured within the current half of Time_max. With Time_max 100 and
		// Time_remains 70: passedTime 30, halfTime 50, progress 0.3 and halfProgress 30 / 50 =
		// 0.6. With Time_remains 30 it is (70 − 50) / 50 = 0.4.
		int passedTime = ship.Time_max - ship.Time_remains;
		float halfTime = ship.Time_max / 2f;
		float progress = (float)passedTime / ship.Time_max;
		float halfProgress = ((progress < 0.5f)? passedTime : passedTime - halfTime) / halfTime;
		List<PortalEdge> path = GetPath(dst, paths);
		int totalRouteCnt = 0;
		path.ForEachEx((e)=>{totalRouteCnt += (e.routes.Length - 1);});
		// Each edge counts routes.Length − 1 segments. With 10 segments and halfProgress 0.6 the
		// index is 6 − 1 = 5, clamped into 0..9. Find stops at the first edge whose running total
		// reaches 5, and startRouteIdx is the offset within it.
		int totalRouteIdx = Mathf.Clamp((int)(totalRouteCnt * halfProgress) - 1, 0, totalRouteCnt - 1);
		int countedRouteCnt = 0;
		int startRouteIdx = 0;
		var startEdge = path.Find((e) => {
			if(e.routes.Length - 1 + countedRouteCnt >= totalRouteIdx) {
				startRouteIdx = Mathf.Clamp(totalRouteIdx - countedRouteCnt, 0, e.routes.Length - 1);
				return true;
			} else {
				countedRouteCnt += (e.routes.Length - 1);
			}
			return false;
		});
		if(startEdge == null) {
			Debug.LogError(string.Format("totalRotueCnt is {0} and we count index to {1} but couldn't find", totalRouteCnt, countedRouteCnt));
			return;
		}
		int startPathIdx = path.IndexOf(startEdge);

		int provideTimeRouteCnt = 0;
		for(int j=startPathIdx; j<path.Count; j++) {
			int s = j == startPathIdx? startRouteIdx: 0;
			provideTimeRouteCnt += (path[j].routes.Length - s - 1);
		}
		// The time left in the current half is spread evenly over the remaining segments. In the
		// first half that is Time_remains − halfTime (70 − 50 = 20); in the second half it is all
		// of Time_remains.
		float provideTime = (progress < 0.5f)? ship.Time_remains - halfTime : ship.Time_remains;
		float edgeInterval = provideTime / provideTimeRouteCnt;


		for(int j=startPathIdx; j<path.Count; j++) {
			List<UISprite> edges = new List<UISprite>(path[j].routes);
			PortalSpot linkedSpot = (j == path.Count -1)? dst : PortalEdge.GetLinkedSpot(path[j], path[j+1]);
			if(linkedSpot == null) {
				Debug.LogError(string.Format("{0} and {1} doesn't have linked spot", path[j], path[j+1]));
				continue;
			}
			if(path[j].IsFrontSpot(linkedSpot)) {
				edges.Reverse();
			}

			// Only the starting edge begins at startRouteIdx, and later edges play from their
			// first waypoint. Unlike the other overload, this one never recentres the scroll view.
			for(int r=j==startPathIdx? startRouteIdx: 0; r<edges.Count-1 ; r++) {
				var start = trans.InverseTransformPoint(edges[r].transform.position);
				var end = trans.InverseTransformPoint(edges[r+1].transform.position);
				Vector3 scale = orgScale;
				if(end.x - start.x < 0) {
					scale.x = -scale.x;
				}

				var t = trans.TweenPosition(true).SetStartValue(start).SetEndValue(end).SetDuration(edgeInterval);
				t.OnStarted((v)=> {
					trans.localScale = scale;
				});
				t.OnExecute((v)=>{
					trans.localPosition = v;
				});
				seq.Add(new valvanor.anim.TweenTurn(t));
			}
		}
		gameObject.SetActive(true);
		seq.Play(()=> {
			EndCallback();
			callback.Call();
		});
	}
}
