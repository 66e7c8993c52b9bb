using UnityEngine;

namespace valvanor.ngui
{
	/// <summary>
	/// Warms up the textures of a scene before they are first shown; the download scene holds one
	/// and calls nothing on it.
	/// </summary>
	public class TexPrerenderer : MonoBehaviour
	{
	}
}
