/*
 * Holds one tutorial talk line, loaded from a spreadsheet, and the table that indexes these lines
 * by id. A line's text comes from the message table through textId. Placeholder tags in that text
 * are filled from the lord's name or the current main quest. The table can follow nextId links to
 * build a conversation. It can also group the rows into chapters.
 */
using UnityEngine;
using System.Collections.Generic;
using valvanor.asset;
using System;
using com.evlalix.network;

public class TalkData {
	[SpreadSheetColumn("A")]
	public string id;
	[SpreadSheetColumn("B")]
	public string pos;
	[SpreadSheetColumn("C")]
	public string bg;
	[SpreadSheetColumn("D")]
	public string sound;
	[SpreadSheetColumn("E")]
	public string foreword;
	[SpreadSheetColumn("F")]
	public string title;
	[SpreadSheetColumn("G")]
	public string detail;
	[SpreadSheetColumn("H", "idle")]
	public string emotionId;
	[SpreadSheetColumn("I")]
	public string heroAni;
	[SpreadSheetColumn("J")]
	public float frame;
	[SpreadSheetColumn("K")]
	public string heroType;
	[SpreadSheetColumn("L")]
	public string heroName;
	[SpreadSheetColumn("M")]
	public string nextId;
	[SpreadSheetColumn("N")]
	public string textId;

	private const string TAG_NAME = "{CITYNAME}";
	private const string TAG_TITLE = "{CAMPAIGN_TITLE}";
	private const string TAG_DETAIL = "{CAMPAIGN_DETAIL}";

    const string TUTORIAL_DEFAULT_COLOR = "363636";

    public string GetImageName() {
        // heroName takes priority; heroType is only used when heroName is empty.
        if(StringEx.IsNotEmpty(heroName)) {
            return Message.Get(heroName);
        }
        return Message.Get(heroType);
    }

    public string GetColorText() {
        // Wraps the text in an NGUI colour tag, giving "[363636]text[-]".
        return string.Format("[{0}]{1}[-]", TUTORIAL_DEFAULT_COLOR, GetText());
    }

	public string GetText() {
		return ReplaceTokens(Message.Get(textId));
	}

	public static string ReplaceTokens(string str){
		// Empty or null input is returned unchanged, without touching the network data.
		if(StringEx.IsEmpty(str)){
			return str;
		}

		var quest = Net.Instance.GetAlert().Main_quest;

		// The tags are checked in the order city name, campaign title, campaign detail, and only
		// the first one found is replaced. The quest tags are replaced only when a main quest
		// exists.
		if (str.Contains (TAG_NAME)) {
			str = str.Replace(TAG_NAME, Net.Instance.GetLord().Name);
		} else if(quest != null && str.Contains(TAG_TITLE)){
			str = str.Replace(TAG_TITLE, quest.Title);
		} else if (quest != null && str.Contains(TAG_DETAIL)){
			str = str.Replace(TAG_DETAIL, quest.Quest_detail);
		}

		return str;
	}

	public override string ToString() {
		return id;
	}
}

public class TutorialTalkTable : IndexTable<TutorialTalkTable, TalkData> {
	#region implemented abstract members of IndexTable
    protected override void Init() {
		allowNullRow = true;
        Load("tutorial_trigger_talk.csv", r => r.id);
    }
	#endregion

	/// <summary>
	/// Follows nextId links from the given id. It stops at an empty id, at an id the table lacks,
	/// or at a row already collected. For example, links A→B→A yield [A, B] and log a circular
	/// link. An unknown starting id gives an empty list and a warning.
	/// </summary>
	public List<TalkData> GetList(string id) {
		var rows = new List<TalkData>();
		var cur = id;
		while(StringEx.IsNotEmpty(cur) && Indexer.ContainsKey(cur)) {
			var row = Indexer.Get(cur);
			if(!rows.Contains(row)) {
				rows.Add(row);
				cur = row.nextId;
			} else {
				log.Error("Circular link {0}", cur);
				cur = null;
			}
		}
		if(ICollectionEx.IsEmpty(rows)) {
			log.Warn("trigger talk {0} missing.", id);
		}
		return rows;
	}

    /// <summary>
    /// Walks the rows in table order. A row with both foreword and title starts a new chapter,
    /// keyed by its id. Rows whose id starts with "T_Talk" go into the current chapter, including
    /// the header row itself if its id matches. Rows before the first header are dropped. A
    /// repeated header id makes Dictionary.Add throw.
    /// </summary>
    public Dictionary<string, List<TalkData>> GetTutorialChapter() {
        var ret = new Dictionary<string, List<TalkData>>();
        var talkList = Rows;
        List<TalkData> talks = null;
        string curChapter = null;

        for(int i = 0; i < talkList.Count; i++) {
            if(talkList[i].foreword != null && talkList[i].title != null) {
                if(curChapter != null && talks != null) {
                    ret.Add(curChapter, talks);
                }
                curChapter = talkList[i].id;
                talks = new List<TalkData>();
            }

            if(curChapter != null && talkList[i].id.StartsWith("T_Talk")) {
                talks.Add(talkList[i]);
            }
        }

        if(curChapter != null && talks != null) {
            ret.Add(curChapter, talks);
        }

        return ret;
    }
}
