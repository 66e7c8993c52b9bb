/*
 * Popup that shows acquired equipment one piece at a time. The static Open overloads pass the
 * items as the seed, and GetContents stores it. SetContents copies the items into the equips
 * queue, records totalCount, plays the intro animation and shows the first piece. Each tap on the
 * "block" widget calls NextItem, which dequeues and renders the next piece and closes the popup
 * once the queue is empty.
 */
using UnityEngine;
using System.Collections.Generic;
using valvanor.util;

public class EquipAcquisitionPopup : PopupBase
{
    public EquipmentIcon icon;
    public Queue<MsgEquip> equips;
    public UILabel labelHeroLv, labelName, labelEffect, labelCount;
    public UISprite texEft;
    public HeroGradeView grade;
    public Animation anim;
    public UILabel labelDesc;

    /// <summary>
    /// Item count at the start. Together with the remaining queue size it gives the progress shown
    /// in labelCount.
    /// </summary>
    private int totalCount;
    private IEnumerable<MsgEquip> equip;

    protected override void Init(UIWindow window)
    {
        window.AddCallback("block", NextItem);
    }

    protected override void PreOpen()
    {
    }

    protected override void PreClose()
    {
    }

    protected override void PostOpen()
    {
    }

    protected override void SetContentsLazy()
    {
    }

    protected override void GetContents(object seed, System.Action callback)
    {
        this.equip = seed as IEnumerable<MsgEquip>;
        callback.Invoke();
    }

    protected override void SetContents()
    {
        this.equips = new Queue<MsgEquip>(equip);
        this.totalCount = equips.Count;
        // The progress counter is shown only for batches of more than one item.
        if (equips.Count > 1)
        {
            labelCount.gameObject.SetActive(true);
        }
        else
        {
            labelCount.gameObject.SetActive(false);
        }
        anim.PlayIgnoreScale(anim.clip);
        NextItem();
    }

    private void NextItem()
    {
        if (equips.NotEmpty())
        {
            MsgEquip item = equips.Dequeue();
            icon.Init(item);

            labelName.SetText("{0} {1} ({2})", item.Prefix, item.Name, Message.Get(item.Grade));
            // labelEffect is rebuilt for each item. It is cleared, then each positive bonus adds a
            // line, and a newline is inserted only when text already exists. For example, only
            // Int_bonus 3 and Pow_bonus 5 give two lines with no leading blank line.
            labelEffect.SetText(string.Empty);

            if (item.Lds_bonus > 0)
            {
                labelEffect.SetText(labelEffect.text + string.Format("[aae950]{0} {1}:[-] {2}" , Message.Get("VIT"), Message.Get("1171"), item.Lds_bonus));
            }
            if (item.Int_bonus > 0)
            {
                if (labelEffect.text.Length > 0)
                {
                    labelEffect.SetText(labelEffect.text + "\n");
                }
                labelEffect.SetText(labelEffect.text + string.Format("[aae950]{0} {1}:[-] {2}" , Message.Get("INT"), Message.Get("1171"), item.Int_bonus));
            }
            if (item.Pow_bonus > 0)
            {
                if (labelEffect.text.Length > 0)
                {
                    labelEffect.SetText(labelEffect.text + "\n");
                }
                labelEffect.SetText(labelEffect.text + string.Format("[aae950]{0} {1}:[-] {2}" , Message.Get("POW"), Message.Get("1171"), item.Pow_bonus));
            }
            labelHeroLv.SetText("{0} {1} {2}", Message.Get("HERO"), Message.Get("LEVEL"), item.Level_limit);
            grade.SetGrade(item.Grade);

            List<string> descList = new List<string>();
            // Each option description is wrapped in colour markup, and the descriptions are joined
            // with a blank line between them.
            foreach (string eqiupAff in item.Option_desces)
            {
                string affDesc = string.Format("[B7E360]{0}[-]", eqiupAff);
                descList.Add(affDesc);
            }
            string enhanceEffect = StringUtil.Join("\n\n", descList);
            labelDesc.SetText(enhanceEffect);

            // Only the LEGEND grade shows the effect sprite and starts a two-second colour tween
            // on it. Every other grade hides the sprite.
            if (item.Grade == "LEGEND")
            {
                texEft.gameObject.SetActive(true);
                TweenColor.Begin(texEft.gameObject,
                    2f,
                    new Color(0.5f, 0, 1, 0));
            }
            else
            {
                texEft.gameObject.SetActive(false);
            }

            if(totalCount > 1)
            {
                // Position of the item on screen. With 3 items, 2 remain after the first Dequeue,
                // so the label reads 1/3.
                labelCount.SetText("[FBD903]{0}[-]/{1}", totalCount - equips.Count, totalCount);
            }
        }
        else
        {
            Close();
        }
    }

    protected override void PostClose()
    {
    }

    public override PopupLayer GetLayer()
    {
        return PopupLayer.REWARD;
    }

    public override TopMenu.UI_MODE GetUiMode()
    {
        return TopMenu.UI_MODE.STAY;
    }

    protected override void OnFocusImpl(bool focus, object triggerObj)
    {
    }

    /// <summary>
    /// A single non-null item is wrapped in a one-element list and passed to the collection
    /// overload.
    /// </summary>
    public static void Open(MsgEquip item, System.Action<EquipAcquisitionPopup> callback = null)
    {
        if (item != null)
        {
            Open(new List<MsgEquip> { item }, callback);
        }
        else
        {
            callback.Call<EquipAcquisitionPopup>(null);
        }
    }

    public static void Open(IEnumerable<MsgEquip> items, System.Action<EquipAcquisitionPopup> callback = null)
    {
        if (items != null)
        {
            PopupManager.Open<EquipAcquisitionPopup>(items, callback);
        }
        else
        {
            callback.Call<EquipAcquisitionPopup>(null);
        }
    }
}
