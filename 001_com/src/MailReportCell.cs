/*
 * Renders one report row in a lazily filled grid. InitData stores the MsgReport, and InitCell uses
 * its type and sentiment strings to pick the background sprite, the resource layout, the icon, the
 * time, the titles and the pillage amounts. A click opens the battle report popup for BATTLE,
 * GUILD_BATTLE and VFC_BATTLE, and the legion report popup for any other type.
 */
using UnityEngine;
using valvanor.ngui;
using com.evlalix.network;

public class MailReportCell : UILazyGridCell 
{
    public UISprite bg;
    public UILabel time;
    public UILabel title;
    public UILabel subTitle;
	public GameObject goldObj;
	public UILabel goldValue;
	public GameObject foodObj;
	public UILabel foodValue;
	public GameObject medalObj;
	public UILabel medalValue;
    public UIButton button;
    public valvanor.ngui.TexLoader icon;
    /// <summary>
    /// Set by InitData; InitCell expects it to hold a MsgReport, since the 'as' cast gives null
    /// otherwise.
    /// </summary>
    private MsgReport report;
    public GameObject res_box;
    public valvanor.scene.ObjSwitch res_switch;
    public valvanor.ngui.TexLoader medalIcon;
    
    protected override void InitData(object val)
    {
        this.report = val as MsgReport;
    }
	
	protected override void InitCell()
    {
        // The creation time is converted here and shown below as ticks.
        var time = LocalTime.LocalTimeToRealTime(report.Created_at);
        // Battle and conquest reports take their background from sentiment: GOOD gives success,
        // BAD gives fail, and anything else gives notice. Every other type gets notice. BATTLE and
        // VFC_BATTLE share one resource layout, and GUILD_BATTLE has its own.
        if(report.Type_report == "BATTLE" || report.Type_report == "GUILD_BATTLE" || report.Type_report == "VFC_BATTLE")
        {
            if(report.Type_sentiment == "GOOD")
            {
                bg.spriteName = "box_mail_success";
            }
            else if(report.Type_sentiment == "BAD")
            {
                bg.spriteName = "box_mail_fail";
            }
            else
            {
                bg.spriteName = "box_mail_notice";
            }

            if (report.Type_report == "BATTLE" || report.Type_report == "VFC_BATTLE")
            {
                res_switch.Set("BATTLE");
            }
            else
            {
                res_switch.Set("GUILD_BATTLE");
            }
        }
        else if (report.Type_report == "CONQUEST")
        {
            if (report.Type_sentiment == "GOOD")
            {
                bg.spriteName = "box_mail_success";
            }
            else if (report.Type_sentiment == "BAD")
            {
                bg.spriteName = "box_mail_fail";
            }
            else
            {
                bg.spriteName = "box_mail_notice";
            }

            res_switch.Set("DEFAULT");
        }
        else
        {
            bg.spriteName = "box_mail_notice";
            res_switch.Set("DEFAULT");
        }
        
        icon.SetReportIcon(report);
        this.time.SetDateTime(time.Ticks);

        // The message key is built from the type, so a CONQUEST report looks up "REPORT_CONQUEST".
        this.title.SetText(Message.Get("REPORT_"+report.Type_report));
        this.subTitle.SetText(report.Title);
		// Gold and food are negated unless the sentiment is GOOD, so a BAD report with
		// Pillage_gold 500 shows -500. Medals keep their sign.
		int sym = report.Type_sentiment=="GOOD" ? 1 : -1;
        SetNumber(goldObj, goldValue, report.Pillage_gold * sym, 0);
        SetNumber(foodObj, foodValue, report.Pillage_food * sym, 0);
        SetNumber(medalObj, medalValue, report.Pillage_medal, 0);
        medalIcon.SetMedalIcon(report.Type_report);
        button.SetCallback(Clicked);
    }
   
    /// <summary>
    /// Maps the stored report's sentiment to a box sprite: GOOD, BAD or otherwise.
    /// </summary>
    private string GetSpriteBg(MsgReport r)
    {
        if(report.Type_sentiment == "GOOD")
        {
            return "box_4";
        }
        else if(report.Type_sentiment == "BAD")
        {
            return "box_3";
        }
        return "box_5";
    }

	
	/// <summary>
	/// A zero value hides the whole object, label included. Otherwise the object is shown and the
	/// label gets the threshold and the value.
	/// </summary>
	private void SetNumber(GameObject obj, UILabel label, int val, int threshold) {
		if (val!=0) {
			obj.SetActive(true);
			label.SetResource(threshold, val, true);
		} else {
			obj.SetActive(false);
		}
	}

    /// <summary>
    /// Battle types split first into attack or defence via GetBattleType, then into BAD or other; a
    /// defence battle that isn't BAD gives icon_report_10. LEGION is fixed, CONQUEST depends on
    /// GOOD, and RAID splits three ways into BAD, SOSO and other. Unknown types give null.
    /// </summary>
    private string GetIconName(MsgReport report)
    {
        if (report.Type_report == "BATTLE" || report.Type_report == "GUILD_BATTLE" || report.Type_report == "VFC_BATTLE")
        {
            if (report.GetBattleType() == BattlePartyType.ATTACK)
            {
                if (report.Type_sentiment == "BAD")
                {
                    return "icon_report_13"; 
                }
                return "icon_report_12";
            }
            else
            {
                if (report.Type_sentiment == "BAD")
                {
                    return "icon_report_11"; 
                }
                return "icon_report_10";
            }
        }
        if (report.Type_report == "LEGION")
        {
            return "icon_report_07";
        }
        if (report.Type_report == "CONQUEST")
        {
            if (report.Type_sentiment == "GOOD")
            {
                return "report_conquest_success";
            }
            else
            {
                return "report_conquest_fail";
            }
        }
        if (report.Type_report == "RAID")       // 레이드몹 배틀
        {
            if(report.Type_sentiment == "BAD")
            {
                return "icon_report_16";
            }
            else if (report.Type_sentiment == "SOSO")
            {
                return "icon_report_15";
            }
            return "icon_report_14";
        }

        return null;
    }

    private void Clicked()
    {
        // Uses the same three battle types as InitCell to choose the popup.
        if (this.report.Type_report == "BATTLE" || report.Type_report == "GUILD_BATTLE" || report.Type_report == "VFC_BATTLE")
        {
            BattleReportPopup.Open(this.report);
        }
        else
        {
            LegionReportPopup.Open(this.report);
        }
    }
}
