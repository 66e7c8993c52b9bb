/*
 * Grid cell that shows a hero's skeleton and name, grayed out when the hero is not collected.
 * Awake hooks the skeleton's click to OnSkeleton. On a click, a hero the player owns opens its
 * detail popup directly. Any other hero first fetches its rating from the server and then opens
 * the popup from that response.
 */
using UnityEngine;
using com.evlalix.network;

public class SkeletonCell : valvanor.ngui.UILazyGridCell {
	public HeroSkeletonView skeleton;
    public UILabel heroName;
	private SkeletonCellData data;

    void Awake() {
        skeleton.clickCallback += OnSkeleton;
    }
	
	protected override void InitData(object val) {
		data = val as SkeletonCellData;
	}
	
	protected override void InitCell() {
        if(skeleton != null) {
            // Only collected heroes animate as soon as they load.
            skeleton.playOnLoad = data.isCollected;
            skeleton.Load(data.card_id, true, (HeroSkeleton f) => {
                // Runs in the load callback so the idle effects exist to be hidden and released
                // before the model turns gray.
                if(!data.isCollected) {
                    f.HideIdleEffect();
                    f.ReleaseIdleEffects();
                    f.ToGrayscale();
                }
            });
        }
        if(heroName != null) {
            heroName.text = data.hero_name;
            if(data.isCollected) {
                // Warm yellow (255, 197, 75) marks collected heroes and mid gray (120, 120, 120)
                // marks the rest.
                heroName.color = new Color32(255, 197, 75, 255);
            } else {
                heroName.color = new Color32(120, 120, 120, 255);
            }
        }
	}
	
	private void OnSkeleton() {
        HeroMap heroes = com.evlalix.network.Net.Instance.GetHeroes();
        MsgHero myHero = heroes.GetMyHeroByCardId(data.card_id);
        if(myHero != null) {
            // The collected flag is passed along with the owned hero.
            HeroDetailPopup.Open(myHero, data.isCollected);
        } else {
            com.evlalix.network.Net.Instance.GetHeroRating(data.card_id, res => {
                HeroDetailPopup.OpenRes(res);
            });
        }
	}
	
    private void OnDestory() {
        skeleton.clickCallback -= OnSkeleton;
    }
}

public class SkeletonCellData {
	public string card_id;
	public string hero_name;
	public bool isCollected;
}
