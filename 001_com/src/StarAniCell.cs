/*
 * A grid cell for one star in a row. It resets the cell and picks the sprite, then either plays a
 * staggered intro animation followed by a particle effect, or shows the star directly at full
 * colour.
 */
using valvanor.anim;
using valvanor.ngui;
using valvanor.scene;
using UnityEngine;

public class StarAniCell : UIGridCell
{
    public ObjSwitch onOff;
    public Animation anim;
    public UISprite iconSprite;
    public com.evlalix.effect.ParticleLoader particle;
    Sequence seq;

    protected override void InitCell(object val)
    {
        gameObject.SetActiveEx(true);
        iconSprite.alpha = 0;

        StarAniCellData cellData = val as StarAniCellData;
        onOff.Set(cellData.bSet);
        // iTex 0 gives the star sprite; any other value gives the notorious sprite.
        if (iconSprite != null) iconSprite.spriteName = (cellData.iTex == 0) ? "icon_star_on" : "icon_notorious";
        // Cells are reused, so the previous run's sequence and particle are stopped before a new
        // one starts.
        if (seq != null) seq.Stop();
        if(particle != null) particle.Stop();

        if(cellData.aniplay)
        {
            seq = new Sequence(true);
            // Staggers stars by index: iNum 3 waits 0.3 seconds before its animation.
            seq.Delay(0.1f * cellData.iNum);
            seq.Add((c)=>{
                anim.PlayEx("hire_star_in", (p) => 
                    {
                        if(particle != null) particle.PlayUI();
                        // Runs as the animation's callback, plays the particle and then calls c so
                        // the sequence can finish.
                        c();
                     });
            });
            seq.Play();
        }
        else
        {
            onOff.Set(cellData.bSet);
            iconSprite.color = new Color(1,1,1,1);
        }
    }

    void OnDisable()
    {
        if(seq != null)seq.Stop();
    }

    void OnDestroy()
    {
        if (seq != null)seq.Stop();
    }
}

public class StarAniCellData
{
    public bool bSet = false;
    public int iNum = 0;
    public int iTex = 0;
    public bool aniplay = true;

    public StarAniCellData(bool bSet, int iNum, int iTex, bool aniplay = true)
    {
        this.bSet = bSet;
        this.iNum = iNum;
        this.iTex = iTex;
        this.aniplay = aniplay;
    }
}
