/*
 * Shows and hides a jackpot effect by animation. Hide collapses it to zero scale and sets a flag
 * that makes Out skip the hide animation until Show is called again.
 */
using UnityEngine;

public class SlotMachineJackpot : MonoBehaviour
{
	private bool bHide;
	private Animation anim;
	public ParticleSystem particle;
	
	void Awake()
	{
		anim = GetComponent<Animation>();
		
		particle.Stop();
	}

	public void Hide()
	{
		bHide = true;
		
		transform.SetLocalScale(new Vector3(0, 0, 0));
	}

	public void Show()
	{
		bHide = false;

		gameObject.SetActive(true);
		
		anim.Play("slotMachineJackpot");
	}
	
	public void Out()
	{
		if(bHide == true)
			return;

		anim.SetCallback(OnCompleteHide);

		anim.Play("slotMachineJackpotHide");
	}




	public void OnCompleteHide(string str)
	{

	}
}
