/*
 * Spine blend modes normal, additive, multiply and screen, numbered 0 to 3.
 */
using UnityEngine;

namespace Spine
{
	public enum BlendMode
	  {
		normal,
		additive,
		multiply,
		screen
	  }
}
