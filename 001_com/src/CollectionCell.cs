/*
 * Grid cell for one hero card. It draws the card's thumbnail and grade. On tap it opens the hero
 * detail popup from the player's own hero, or, when the player has no hero with that card id, from
 * rating data fetched by card id.
 */
using UnityEngine;
using valvanor.ngui;
using com.evlalix.network;

public class CollectionCell : UILazyGridCell {
	public UnityEngine.GameObject grayObj;

	public HeroThumbnail thumb;
	public UIButton button;

	private CollectionCellData data;

	protected override void InitData(object val) {
		data = val as CollectionCellData;
	}

	protected override void InitCell() {
		string grade = HeroGrade.GetGradeString(data.cardId);
		thumb.SetThumbnail(data.cardId, grade);

		// The gray overlay is active only while the card is not collected.
		grayObj.SetActiveEx(!data.isCollect);

		button.SetCallback(OnHeroThumb);
	}

	private void OnHeroThumb() {
		HeroMap hMap = Net.Instance.GetHeroes();
		MsgHero h = hMap.GetMyHeroByCardId(data.cardId);
		if (h != null) {
			HeroDetailPopup.Open(h, data.isCollect);
		} else {
			Net.Instance.GetHeroRating(data.cardId, delegate(MsgHeroWikisingleResponse res){
				HeroDetailPopup.OpenRes(res);
			});
		}
	}
}

public class CollectionCellData {
	public bool isCollect;
	public string cardId;
}
