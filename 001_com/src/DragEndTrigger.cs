/*
 * Marker on a drop target; begin names the only drag source it accepts.
 */
using UnityEngine;

public class DragEndTrigger : MonoBehaviour {
	public DragBeginTrigger begin;
}
