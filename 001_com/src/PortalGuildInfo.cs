/*
 * Shows the player's and the enemy's points on two number labels through Set.
 */
using UnityEngine;
using valvanor.anim;

[ExecuteInEditMode]
public class PortalGuildInfo : MonoBehaviour {	
	public UILabel labelPoint1;
	public UILabel labelPoint2;
	
	void Enable()
	{

	}

	void Disabel()
	{
		
	}
	
	public void Set(int myPoint, int enemyPoint)
	{
		labelPoint1.SetNumber(myPoint);
		labelPoint2.SetNumber(enemyPoint);
	}
	

}
