/*
 * Grid cell that resizes itself by horizontal position. InitCell records the reference scales and
 * x positions of the min and max markers. Each Update then maps the cell's current x to a scale
 * between them and applies it to the base width and height captured in Start.
 */
using UnityEngine;
using valvanor.ngui;
using valvanor.anim;
using valvanor.scene;

public class HeroThumbnailSizing : UIGridCell
{
    public Transform min;
    public Transform max;
    public Transform selectMin;
    public Transform selectMax;

    float thumbnailWidth;
    float thumbnailHeight;

    public HeroInfoView heroView;

    void Start()
    {
        // The unscaled size is read once, so later resizing always starts from this base.
        thumbnailWidth = bound.width;
        thumbnailHeight = bound.height;
    }

    float minScale;
    float maxScale;
    float xmin;
    float xmax;
    float xSelectMin;
    float xSelectMax;
    Transform trans;
    HeroThumbnailCellData data;
    protected override void InitCell(object val)
    {
        data = val as HeroThumbnailCellData;
        trans = transform;
        minScale = min.localScale.x;
        maxScale = max.localScale.x;
        xmin = min.position.x;
        xmax = max.position.x;
        xSelectMin = selectMin.position.x;
        xSelectMax = selectMax.position.x;
    }

    void Update()
    {
        // Nothing happens until InitCell has set trans.
        if (trans == null)
        {
            return;
        }
        float x = trans.position.x;
        // The fraction is 0 at xmax and 1 at xmin, clamped beyond them. With xmax 100, xmin 0 and
        // x 25 it is 0.75, which MathUtil.Interpolate maps between maxScale and minScale.
        float scale = MathUtil.Interpolate(Mathf.Clamp01((x - xmax) / (xmin - xmax)), maxScale, minScale);

        // The scaled size is cut down to a whole number.
        bound.width = (int)(thumbnailWidth * scale);
        bound.height = (int)(thumbnailHeight * scale);
    }
}
