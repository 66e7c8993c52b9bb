/*
 * MonoBehaviour that holds a single UI Text reference, progress, and has no behaviour of its own.
 */
using UnityEngine;
using UnityEngine.UI;
using core.ex;

public class BootstrapScene : MonoBehaviour {
	public Text progress;
}
