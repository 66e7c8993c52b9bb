// Stand-in for the Grayscale image effect of Unity's Standard Assets (a camera post-effect):
// nothing is drawn, so it is a component that is only switched on and off.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
	public class Grayscale : MonoBehaviour
	{
	}
}
