/*
 * Exposes an array of transforms assigned in the Unity inspector.
 */
using UnityEngine;
public class ExploreCellPosData : MonoBehaviour {

	public Transform[] cells;
}
