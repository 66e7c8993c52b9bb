/*
 * Opens a hero detail popup when a cell is held still for half a second.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using com.evlalix.network;

public class HeroPressDetailView : MonoBehaviour
{

    [HideInInspector]
    public MsgHero hero;

    private bool isDrag = false;

    private Vector3 curPos;

    private float DURATION = 0.5f;

    /// <summary>
    /// A press samples the position every 0.1 s for DURATION and schedules LongPress. Releasing
    /// early cancels LongPress, and any position change seen while sampling marks the press as a
    /// drag, so the popup is skipped.
    /// </summary>
    void OnPress(bool pressed)
    {
        if(pressed)
        {
            isDrag = false;
            curPos = this.transform.position;
            StartCoroutine("checkMoving");
            Invoke("LongPress", DURATION);
        }
        else
        {
			CancelInvoke("LongPress");            
        }         
    }

    void LongPress()
    {
        // The hero is read from the sibling HeroSelectCell when LongPress fires, not at press
        // time.
        hero = GetComponent<HeroSelectCell>().Hero;
        if(!isDrag)
            HeroDetailPopup.Open(hero, false, false, null);
    }

    IEnumerator checkMoving()
    {
        var i = 0.0f;
        while(i < DURATION)
        {
            if(this.transform.position != curPos)
            {
                isDrag = true;
            }
            curPos = this.transform.position; 
            yield return new WaitForSeconds(0.1f);
            i += 0.1f;
        }
    } 

}
