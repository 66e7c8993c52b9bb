/*
 * Represents a route between two PortalSpot ends, with lookups for an end by id, for the opposite
 * end, and for the spot shared by two edges. SetEdgeEnbale swaps every route segment sprite to the
 * green open line or the gray closed line. It does this either at once or, given animation and a
 * start spot, one segment after another beginning at the start spot's side, with the steps spread
 * over 1.5 seconds.
 */
using UnityEngine;
using System;
using valvanor.anim;
using valvanor.util;

public class PortalEdge : MonoBehaviour {
	const string ROUTE_OPEN_RES = "line_route_green";
	const string ROUTE_CLOSE_RES = "line_route_gray";

	const float ANIM_DURATION = 1.5f;

	/* 유니티 에디터 방처 */
	
	public PortalSpot[] spots = new PortalSpot[2]; // 연결된 공간 포탈

	public Transform centerPoint; // o에서 o 사이의 에지의 중간 지점 트랜스폼 => 커브용
	public UISprite routeObj; // 베이스 라인
	public UISprite[] routes; // 애니메이션 라인
	public GameObject point1; // 이벤트 포인트 클릭 시 
	public GameObject point2; // 두 이벤트 포인터 전부 클릭 시 레이저 나가야 함
		
	Sequence edgeColorSeq;
	/* End 유니티 에디터 방처*/

	public PortalSpot GetBuilding(string spotId)
	{
		// Both slots must be filled; otherwise the lookup logs an error and returns null.
		if(spots.IsEmpty() || spots[0] == null || spots[1] == null)
		{
			Debug.LogError("Spots are not enough filled");
			return null;
		}

		foreach(PortalSpot s in spots)
		{
			if(s.spotId.EqualsEx(spotId))
				return s;
		}

		Debug.LogErrorFormat("{0} is not exist edge name {1}", spotId, name);

		return null;
	}

	public void SetEdgeEnbale(bool enable, bool doAnim=false, PortalSpot start= null) {
		string chagedSprite = enable? ROUTE_OPEN_RES: ROUTE_CLOSE_RES;
		
		if(doAnim && start!=null)
		{
			// A new Sequence is built below whenever none is playing. A request that arrives while
			// one is playing changes nothing.
			if(edgeColorSeq == null)
				edgeColorSeq = new Sequence (true);
			if(!edgeColorSeq.IsPlaying())
			{
				// Starting from spots[0] walks routes from the last index down to 0. Starting from
				// any other spot walks from index 0 upward.
				bool revAnim = !IsFrontSpot(start);

				// Forward case with 3 routes: startCount runs -2, -1, 0, so Abs gives indices 2,
				// 1, 0, and animNum becomes 1, 2, 3. Reverse case: indices 0, 1, 2, with animNum
				// 1, 2, 3.
				int startCount = revAnim ? 0: -(routes.Length -1);
				int lastCount = revAnim ? routes.Length: 1;

				edgeColorSeq = new Sequence(true);
				float totalDelay = 0f;
					
				for(; startCount != lastCount ; ++startCount)
				{
					var sprite = routes[Mathf.Abs(startCount)];

					int animNum = revAnim ? startCount+1 : startCount+ routes.Length;
					// The target time for step k is 1.5*(k/N)^2, and subtracting the running total
					// leaves the gap to the previous step. For N=3: 0.167, then 0.5, then 0.833,
					// summing to 1.5.
					float delay = ANIM_DURATION * Mathf.Pow((float)animNum/(float)routes.Length,2);
					delay -= totalDelay;
					totalDelay += delay;
					

					edgeColorSeq.Add(new Sequence.Act((a)=>
					    {
						sprite.spriteName = chagedSprite;
						// Each act swaps its sprite first, then starts a timer of its delay that
						// calls the act's callback.
						TimerControl.CreateTimer(sprite.gameObject, a, delay).Begin();
					}));
				}

				// The built sequence starts 1.2 seconds after this call.
				TimerControl.CreateTimer(gameObject, ()=>
                         { edgeColorSeq.Play();  }, 1.2f).Begin();
			}

		}
		else
		{
			// A running animation is skipped before every sprite is set directly to the final
			// line.
			if(edgeColorSeq!=null && edgeColorSeq.IsPlaying()){
				edgeColorSeq.Skip();}
					
			routes.ForEachEx((s)=> s.spriteName = chagedSprite);
		}
	}

	public PortalSpot GetOtherSpot(PortalSpot spot)
	{
		if(spot == null)
		{
			Debug.LogError("spot is null");
			return null;
		}
		// Returns the end whose spotId differs from the given spot's id.
		return spots.Find(s => s.spotId != spot.spotId);
	}

	public bool IsFrontSpot(PortalSpot s)
	{
		// "Front" means the spot in the first array slot.
		return s.EqualsEx(spots[0]);
	}

	public static PortalSpot GetLinkedSpot(PortalEdge e1, PortalEdge e2)
	{
		if(e1 == null || e2 == null)
		{
			Debug.LogError("edge is null");
			return null;
		}
		for(int idx = 0; idx<e1.spots.Length; ++idx)
		{
			if(e1.spots[idx] != null)
			{
				// Compares each end of e1, in order, with e2's ends, and returns the first shared
				// spot. Null ends of e1 are skipped.
				var linkedSpot = Array.Find(e2.spots, s => e1.spots[idx].EqualsEx(s));
				if(linkedSpot != null)
				{
					return linkedSpot;
				}
			}
		}
		return null;
	}
}
