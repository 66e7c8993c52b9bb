/*
 * Lists a visitor's heroes in five stacked grids, from LEGEND down to NORMAL. SetContents sorts
 * the heroes by grade name into five lists, shows each tier's heading only when the visitor's
 * Type_card_grade_max reaches that tier, and positions each heading and grid below the previous
 * grid according to how many rows it filled. VisitorHeroCell draws a hero bright when the
 * visitor's top grade is at least the hero's grade, and grey otherwise. Tapping a hero closes the
 * list and opens its detail popup.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using System;

using System.Xml.Serialization;
using valvanor.scene;
using valvanor.ngui;
using com.evlalix.network;

public class VisitorHeroCell : valvanor.ngui.UIGridCell {
	public valvanor.ngui.TexLoader texFace;
	public UILabel labelName;
    public UIButton heroBtn;
	private VisitorHeroCellData visitor;
	
	protected override void InitCell(object val){
		UIButtonEx.SetCallback(heroBtn, OnHeroBtn);
		visitor = val as VisitorHeroCellData;
		// Both grade strings go through HeroGrade.ParseEx and are compared numerically. Only the
		// name colour and the thumbnail tint differ between the branches.
		if(HeroGrade.ParseEx(visitor.rank).grade >= HeroGrade.ParseEx(visitor.hero.Grade).grade){
			labelName.SetText("[DFDFA9]{0}[-]", visitor.hero.Name);
    		TexLoaderEx.SetHeroThumbnail(texFace, visitor.hero.Card_id);
			texFace.Target.ToNormalColor();
		}else{
			labelName.SetText("[888888]{0}[-]", visitor.hero.Name);
    		TexLoaderEx.SetHeroThumbnail(texFace, visitor.hero.Card_id);
			texFace.Target.ToGrayscale();
		}
	}
	
	/// <summary>
	/// The list is closed before the detail opens. An owned hero with the same card id opens
	/// directly; otherwise the hero's rating is fetched and the detail opens from that response.
	/// </summary>
	void OnHeroBtn(){
		var heros = Net.Instance.GetHeroes();
	    var hero = heros.GetMyHeroByCardId(visitor.hero.Card_id);
		
		GetContainer<VisitorHeroListPopup>().Close();
		if (hero != null) {
			HeroDetailPopup.Open(hero, false, false);
		}else{
			Net.Instance.GetHeroRating(visitor.hero.Card_id, res=> {
				HeroDetailPopup.OpenRes(res);
			});
		}
	}
}

public class VisitorHeroCellData{
	public MsgVisitorHero hero;
	/// <summary>
	/// Holds the visitor's Type_card_grade_max, which the cell compares against the hero's grade.
	/// </summary>
	public string rank;
	public VisitorHeroCellData(MsgVisitorHero hero, string rank){
		this.hero = hero;
		this.rank = rank;
	}
}

[RequireComponent(typeof(UIWindow))]
public class VisitorHeroListPopup : PopupBase {
	public valvanor.ngui.UIGridLayout heroGrid5;
	public valvanor.ngui.UIGridLayout heroGrid4;
	public valvanor.ngui.UIGridLayout heroGrid3;
	public valvanor.ngui.UIGridLayout heroGrid2;
	public valvanor.ngui.UIGridLayout heroGrid1;
	
	public ObjSwitch title5;
	public ObjSwitch title4;
	public ObjSwitch title3;
	public ObjSwitch title2;
	public ObjSwitch title1;

    private MsgVisitor visitor;

	protected override void Init(UIWindow window){
		Window.AddCallback(CLOSE, Close);
	}
	protected override void PreOpen(){
    }
    protected override void PreClose() {
    }
    protected override void PostOpen(){
    }
    protected override void PostClose() {
    }
    protected override void SetContentsLazy() {
    }

    protected override void GetContents(object seed, Action callback) {
        this.visitor = seed as MsgVisitor;
		callback();
    }
	protected override void SetContents() {
		var heroList5 = new List<VisitorHeroCellData>();
		var heroList4 = new List<VisitorHeroCellData>();
		var heroList3 = new List<VisitorHeroCellData>();
		var heroList2 = new List<VisitorHeroCellData>();
		var heroList1 = new List<VisitorHeroCellData>();
		
		//If you have a card of that grade, you can access it.
		foreach(MsgVisitorHero hero in visitor.Visitor_heroes){
			if(hero.Grade == "LEGEND"){
				heroList5.Add(new VisitorHeroCellData(hero, visitor.Type_card_grade_max));
			}if(hero.Grade == "EPIC"){
				heroList4.Add(new VisitorHeroCellData(hero, visitor.Type_card_grade_max));
			}if(hero.Grade == "SPECIAL"){
				heroList3.Add(new VisitorHeroCellData(hero, visitor.Type_card_grade_max));
			}if(hero.Grade == "RARE"){
				heroList2.Add(new VisitorHeroCellData(hero, visitor.Type_card_grade_max));
			}if(hero.Grade == "NORMAL"){
				heroList1.Add(new VisitorHeroCellData(hero, visitor.Type_card_grade_max));
			}
		}
		
		//Grid
		Vector3 gridPos5 = heroGrid5.transform.localPosition;
		//Heading
		float posHead5 = title5.transform.localPosition.y - 1 * heroGrid5.cellSize.y + (1/1) * 20;//Heading

		//Heading
		if(HeroGrade.ParseEx(visitor.Type_card_grade_max).grade >= 5 ){
			title5.Set(true);
		}else{
			title5.Set(false);
		}
		//Grid
		heroGrid5.transform.localPosition = new Vector3(gridPos5.x, posHead5);
		heroGrid5.SetModel(this, heroList5);
		
		//4성
		float posHead4 = heroGrid5.transform.localPosition.y - (((heroList5.Count - 1)/3) + 2) * heroGrid5.cellSize.y;//Heading
		title4.transform.localPosition = new Vector3(gridPos5.x, posHead4);
		if(HeroGrade.ParseEx(visitor.Type_card_grade_max).grade >= 4){
			title4.Set(true);
		}else{
			title4.Set(false);
		}
		
		// Each grid goes one cell below its own heading and is raised by the same 20 units.
		float posGrid4 = heroGrid5.transform.localPosition.y - (((heroList5.Count - 1)/3) + 3) * heroGrid5.cellSize.y + (1/1) * 20;//Grid
		heroGrid4.transform.localPosition = new Vector3(gridPos5.x, posGrid4);
		heroGrid4.SetModel(this, heroList4);
		
		//3성
		float posHead3 = heroGrid4.transform.localPosition.y - (((heroList4.Count - 1)/3) + 2) * heroGrid4.cellSize.y;//Heading
		title3.transform.localPosition = new Vector3(gridPos5.x, posHead3);
		if(HeroGrade.ParseEx(visitor.Type_card_grade_max).grade >= 3){
			title3.Set(true);
		}else{
			title3.Set(false);
		}
		
		// Each lower tier repeats the same pattern, measured from the grid placed just above it.
		float posGrid3 = heroGrid4.transform.localPosition.y - (((heroList4.Count - 1)/3) + 3) * heroGrid4.cellSize.y + (1/1) * 20;//Grid
		heroGrid3.transform.localPosition = new Vector3(gridPos5.x, posGrid3);
		heroGrid3.SetModel(this, heroList3);
		
		//2성
		float posHead2 = heroGrid3.transform.localPosition.y - (((heroList3.Count - 1)/3) + 2) * heroGrid3.cellSize.y;//Heading
		title2.transform.localPosition = new Vector3(gridPos5.x, posHead2);
		if(HeroGrade.ParseEx(visitor.Type_card_grade_max).grade >= 2){
			title2.Set(true);
		}else{
			title2.Set(false);
		}
		
		float posGrid2 = heroGrid3.transform.localPosition.y - (((heroList3.Count - 1)/3) + 3) * heroGrid3.cellSize.y + (1/1) * 20;//Grid
		heroGrid2.transform.localPosition = new Vector3(gridPos5.x, posGrid2);
		heroGrid2.SetModel(this, heroList2);
		
		//1성
		float posHead1 = heroGrid2.transform.localPosition.y - (((heroList2.Count - 1)/3) + 2) * heroGrid2.cellSize.y;//Heading
		title1.transform.localPosition = new Vector3(gridPos5.x, posHead1);
		if(HeroGrade.ParseEx(visitor.Type_card_grade_max).grade >= 1){
			title1.Set(true);
		}else{
			title1.Set(false);
		}
		
		float posGrid1 = heroGrid2.transform.localPosition.y - (((heroList2.Count - 1)/3) + 3) * heroGrid2.cellSize.y + (1/1) * 20;//Grid
		heroGrid1.transform.localPosition = new Vector3(gridPos5.x, posGrid1);
		heroGrid1.SetModel(this, heroList1);
	}
	
	protected override void OnFocusImpl(bool focus, object triggerObj) {
      
    }
	public override TopMenu.UI_MODE GetUiMode() 
	{
    	return TopMenu.UI_MODE.STAY;
    }

    public static void Open (MsgVisitor visitor, Action<VisitorHeroListPopup> callback=null)
    {
        PopupManager.Open<VisitorHeroListPopup>(visitor, callback);
    }
}
