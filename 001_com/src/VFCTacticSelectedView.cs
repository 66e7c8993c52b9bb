/*
 * Shows one equipped tactic slot: its icon, its level as points over maximum, its name and its
 * description, or blanks when it is given null. A tap calls the registered callback with this view
 * before clearing it, so the callback still sees IsSet as true and the old tactic.
 */
using UnityEngine;
using com.evlalix.network;

public class VFCTacticSelectedVIew : MonoBehaviour
{
    public valvanor.ngui.TexLoader icon;
    public UILabel spellLevel;
    public UILabel name;
    public UILabel description;
    public UIButton button;

    private System.Action<VFCTacticSelectedVIew> callback;
    private bool isSet;

    private MsgVfcSpellInfo tacticInfo;

    public void Init(MsgVfcSpellInfo tactic)
    {
        tacticInfo = tactic;
        button.SetCallback(OnButton);
        if (tactic == null)
        {
            Clear();
            return;
        }

        icon.SetVFCTacticIcon(tactic.Spell_id);

        spellLevel.SetText(tactic.Point.ToString() + "/" + tactic.Max_point.ToString());
        name.SetText(tactic.Name);
        description.SetText(tactic.Body, tactic.Factor);

        isSet = true;
    }

    public bool IsSet()
    {
        return isSet;
    }

    public MsgVfcSpellInfo GetTacticInfo()
    {
        return tacticInfo;
    }

    /// <summary>
    /// Clear does not reset tacticInfo, so GetTacticInfo keeps returning the last tactic until the
    /// next Init.
    /// </summary>
    private void Clear()
    {
        icon.Clear();
        name.SetText(string.Empty);
        description.SetText(string.Empty);
        spellLevel.SetText(string.Empty);
        isSet = false;
    }

    public void SetCallback(System.Action<VFCTacticSelectedVIew> callback)
    {
        this.callback = callback;
    }

    public void OnButton()
    {
        callback.Call<VFCTacticSelectedVIew>(this);
        Clear();
    }
}
