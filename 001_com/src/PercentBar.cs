using UnityEngine;
using System;

public class PercentBar : MonoBehaviour 
{
    public UILabel label;
	public UIProgressBar progressBar;
    public int labelPrecision = 2;
	public float barPrecision = 0.01f;
	private float targetPercent;
    private float nowPercent;
    private float old = -1f;
    private Action completeCallback;

    
    /// <summary>
    /// Init starts at 100 and disables itself unless the target exceeds 100.
    /// </summary>
    public void Init(float percent)
    {
        Set(percent, 100f);
    }

    public void Set(float targetPercent, float nowPercent)
    {
		// A target of zero or below becomes 1 to avoid dividing by zero.
		if(targetPercent <= 0) {
			targetPercent = 1;
		}
		this.targetPercent = targetPercent;
        this.nowPercent = nowPercent;
        if(progressBar != null)
        {
            progressBar.value = 0;
        }
        old = -1f;
        // The component only updates while the current value is below the target.
        enabled = (nowPercent < targetPercent);
        Refresh();
    }

    public float GetData()
    {
        return nowPercent;
    }

    public void SetCompleteCallback(Action callback)
    {
        this.completeCallback = callback;
    }

    void Update()
    {
        // The current value climbs to the target, a whole bar a second.
        nowPercent = Mathf.Min(nowPercent + targetPercent * Time.deltaTime, targetPercent);
        Refresh();
        if(nowPercent >= targetPercent)
        {
            enabled = false;
            if(label != null)
                label.SetText("100%");
            // The callback fires once and is then cleared.
            completeCallback.Call();
            completeCallback = null;
        }
    }

	private void Refresh()
	{
		if (label != null)
		{
			float p = 100 * nowPercent / targetPercent;
			label.SetText(string.Format("{0}%", p.ToString()));
		}
		if (progressBar != null)
		{
			float v = nowPercent / targetPercent;
			// The bar only moves in steps of at least barPrecision, e.g. 0.01 means 1% steps. old
			// starts at -1 so the first value always applies; Set resets it to -1.
			if (v - old >= barPrecision)
			{
				old = v;
				progressBar.value = v;
			}
		}
	}
}
