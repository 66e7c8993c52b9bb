/*
 * Drives several UIProgressBar objects as one. Each SetValue overload fills the bars in order and
 * stops at the shorter of bars and values, so any extra bars keep their old values and any extra
 * values are ignored.
 */
using UnityEngine;

public class MultiProgressBar : MonoBehaviour
{
	public UIProgressBar[] bars;

    public void SetValue(params float[] val)
    {
        for(int i = 0; i < bars.Length && i < val.Length; i++)
        {
            bars[i].value = val[i];
        }
    }

    public void SetValue(int max, params int[] val)
    {
        for(int i = 0; i < bars.Length && i < val.Length; i++)
        {
            bars[i].SetValue(val[i], max);
        }
    }

	public void SetValue(long max, params long[] val)
    {
        for(int i = 0; i < bars.Length && i < val.Length; i++)
        {
            bars[i].SetValue((float)val[i], (float)max);
        }
    }

    /// <summary>
    /// A position at or past bars.Length returns 0.
    /// </summary>
    public float GetValue(int pos)
    {
        if(pos < bars.Length)
        {
            return bars[pos].value;
        }
        return 0.0f;
    }

    /// <summary>
    /// Tints the sprite on the bar's foreground widget. A position past the end is ignored.
    /// </summary>
    public void SetColor(int pos, Color color)
    {
        if(pos < bars.Length)
        {
            bars[pos].foregroundWidget.GetComponent<UISprite>().color = color;
        }
    }
}
