/*
 * Cycles the material's main texture through an array at a fixed interval and scrolls a texture
 * offset each frame by speed.
 */
using UnityEngine;

public class UVAnim : MonoBehaviour
{
	//material이 교체되는 주기~
	public float					changeInterval = 0.33f;
	public Texture[] 				textures;
	public Renderer					rend;

	private int 					materialIndex = 0;
	public Vector2 					speed = new Vector2(1.0f, 0.0f);
	private string 					textureName = "_MainTex";
	private Vector2 					uvOffset = Vector2.zero;

	//material이 수평으로 순차적으로 변하도록..(가로로 펼쳐져 있는 texture전제하에.)
	void Start()
	{
		rend = GetComponent<Renderer>();
	}
	
	void Update()
	{
		if(textures.Length == 0)
		{
			return;
		}

		// With changeInterval 0.33, at Time.time 1.0 the index is 3, then wrapped by the array
		// length.
		int index = Mathf.FloorToInt(Time.time / changeInterval);
		index = index % textures.Length;
		rend.material.mainTexture = textures[index];
	}

	void LateUpdate() 
	{
		// The offset keeps growing and is never wrapped.
		uvOffset += (speed * Time.deltaTime);

		if (GetComponent<Renderer>().enabled)
		{
			GetComponent<Renderer>().materials[materialIndex].SetTextureOffset(textureName, uvOffset);
		}
	}
}
