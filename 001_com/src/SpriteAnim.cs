/*
 * Plays a frame animation from a sprite-sheet texture by setting the material's texture offset and
 * scale. Start builds the frame order for a CountX by CountY grid. Update moves a fractional frame
 * index forward by speed per second in loop, ping-pong or play-once mode, and setTextureNumber
 * maps the chosen cell to UV coordinates. The renderer stays hidden until an optional wait time
 * has passed.
 */
using UnityEngine;

public class SpriteAnim : MonoBehaviour
{
	public int CountX;
	public int CountY;
	public int[] spriteArray;
	public int nowSprite;
	
	float arrayNumber;
	public float speed;
	public enum ePlayType
	{
		// 루프
		ePT_LOOP,
		
		// 왕복
		ePT_PINGPONG,
		
		// 단발
		ePT_ONCE,
	};
	public ePlayType playtype;
	
	public float m_fWaitTime = 0.0f;
	private float m_fCurrentTime = 0.0f;
	
	Material mat;
	MeshRenderer mr;
	int PlayFoward = 0;
	
	public GameObject eventStartReciever;
	public GameObject eventEndReciever;
	
	void Awake()
	{
		mr = GetComponent<MeshRenderer>();
		mr.enabled = false;
	}
	
	// Use this for initialization
	void Start ()
	{
		// default setting
		mat = GetComponent<Renderer>().material;
		if( eventStartReciever != null )
			eventStartReciever.SendMessage("SpriteStart");
		
		// Frames are listed from the top row down, since UV y grows upward: with CountX 2 and
		// CountY 2 the order is 2, 3, 0, 1.
		spriteArray = new int[CountX*CountY];
		
		int idx = 0;
		for( int y = CountY-1; y >= 0; y-- )
		{
			for( int x = 0; x < CountX; x++ )
			{
				spriteArray[idx] = (y*CountX) + x;
				idx++;
			}
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(m_fWaitTime != 0.0f)
		{
			if(m_fCurrentTime < m_fWaitTime)
			{
				m_fCurrentTime += Time.deltaTime;
				return;
			}
		}
		
		mr.enabled = true;
		
		if( (spriteArray != null) && (spriteArray.Length > 0) )
		{
			switch( playtype )
			{
			case ePlayType.ePT_LOOP:
				PlayFoward = 0;
				arrayNumber += speed*Time.deltaTime;
				
				if( arrayNumber >= spriteArray.Length )
				{
					arrayNumber = 0;
					// Resetting the timer makes the wait time apply again before the next cycle,
					// but the renderer stays enabled during that wait.
					m_fCurrentTime = 0;
				}
				int numberLoop = spriteArray[(int)arrayNumber];
				
				setTextureNumber(numberLoop);
				break;
			case ePlayType.ePT_PINGPONG:
				if( PlayFoward == 0 )
				{
					arrayNumber += speed*Time.deltaTime;
				}
				else if( PlayFoward == 1 )
				{
					arrayNumber -= speed*Time.deltaTime;
				}
				
				if( arrayNumber >= spriteArray.Length )
				{
					PlayFoward = 1;
					
					arrayNumber = spriteArray.Length-1;
				}
				else if( arrayNumber < 0.0f )
				{
					PlayFoward = 0;
					arrayNumber = 0;
					
					m_fCurrentTime = 0;
				}
				int numberPing = spriteArray[(int)arrayNumber];
				
				setTextureNumber(numberPing);
				break;
			case ePlayType.ePT_ONCE:
				PlayFoward = 0;
				arrayNumber += speed*Time.deltaTime;
				
				if( arrayNumber >= spriteArray.Length )
				{
					if( eventEndReciever != null )
						eventEndReciever.SendMessage ("SpriteEnd");
						// Destroy runs whether or not an end receiver is set, because only the
						// SendMessage line is inside the if.
						Destroy ( gameObject );
				}
				else
				{
					int numberOnce = spriteArray[(int)arrayNumber];
				
					setTextureNumber(numberOnce);
				}
				break;
			}
		}
	}
	
	public void setTextureNumber( int number )
	{
		Vector2 uvoffset = mat.mainTextureOffset;
		Vector2 uvscale = mat.mainTextureScale;
		
		uvscale.x = 1.0f/(float)CountX;
		uvscale.y = 1.0f/(float)CountY;
		
		uvoffset.x = uvscale.x * (number % CountX);
		// Cell 5 in a 4 by 2 grid is column 1 and row 1, so the offset is (0.25, 0.5) with scale
		// (0.25, 0.5).
		uvoffset.y = uvscale.y * (number / CountX);
		
		mat.mainTextureOffset = uvoffset;
		mat.mainTextureScale = uvscale;
	}
}
