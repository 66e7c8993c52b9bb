/*
 * Scrolls a material's texture offset at `UVaniRate` units per second. The offset is wrapped
 * modulo 1; with a rate of 1, after 1.3 seconds the offset is 0.3.
 */
using UnityEngine;

public class SM_UVscroll : MonoBehaviour
{
    public Vector2 UVaniRate = new Vector2(1f, 1f);
    public string textureName = "_MainTex";
    public int materialIndex;

    private Vector2 TexUVScale;
    private Vector2 texcoord = Vector2.zero;

    private void Start()
    {
		TexUVScale = GetComponent<Renderer>().material.GetTextureScale(textureName);
    }

    private void LateUpdate()
    {
        texcoord += UVaniRate * Time.deltaTime;

		texcoord.x = texcoord.x % 1f;
		texcoord.y = texcoord.y % 1f;

		// The offset keeps advancing while the renderer is disabled, but it is only written to the
		// material while the renderer is enabled.
		if (GetComponent<Renderer>().enabled) {
			GetComponent<Renderer>().materials[materialIndex].SetTextureOffset(textureName, texcoord);
		}
    }
}
