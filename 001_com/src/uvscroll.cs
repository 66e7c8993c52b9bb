/*
 * Scrolls a texture offset on one of the renderer's materials at UVaniRate per second, but only
 * while the renderer is enabled.
 */
using UnityEngine;

public class UVscroll : MonoBehaviour
{
	public int materialIndex=0;
	public Vector2 UVaniRate = new Vector2(1, 1);
	public string textureName = "_MainTex";

	Vector2 texcoord = Vector2.zero;
	private Vector2 TexUVScale;

	void Start()
	{
		TexUVScale = GetComponent<Renderer>().material.GetTextureScale(textureName);
	}

	void LateUpdate() 
	{
		texcoord += UVaniRate * Time.deltaTime;
                
		// for UV shifting by ex) 10% shifting, 6.3334 will-be 0.3334 .
		texcoord.x = texcoord.x % 1.0f;
		// The remainder keeps each coordinate's sign, so a negative rate gives offsets between -1
		// and 0.
		texcoord.y = texcoord.y % 1.0f;
		
		if (GetComponent<Renderer>().enabled)
		{
			GetComponent<Renderer>().materials[materialIndex].SetTextureOffset(textureName, texcoord);
		}
	}
}
