/*
 * Offers a food or gold harvest button for a building and plays the harvested amount. ShowButton
 * must run first to store the building and wire the button matching the reward type. Harvest then
 * sends the request and, on response, shows the amount in that reward's colour and particle, and
 * hides both buttons.
 */
using com.evlalix.network;
using UnityEngine;
using valvanor.log;
using valvanor.ngui;
using valvanor.util;


[RequireComponent(typeof(Animation))]
public class HarvestNotice : MonoBehaviour {
  public UILabel value;
  public UIButton foodButton;
  public UIButton goldButton;
  public com.evlalix.effect.ParticleLoader foodParticle;
  public com.evlalix.effect.ParticleLoader goldParticle;
  public Color foodLabelColor = new Color32(246, 188, 17, 255);
  public Color goldLabelColor = new Color32(255, 219, 13, 255);
  private BuildingId buildingId;
  void Start() {
    // Both buttons stay hidden until ShowButton picks one.
    foodButton.SetActiveEx(false);
    goldButton.SetActiveEx(false);
  }

  public void ShowButton(BuildingId bid, string rewardType) {
    buildingId = bid;
    UIButton showButton = null;
    UIButton hideButton = null;
    // A reward type other than FOOD or GOLD still stores bid but leaves both buttons unchanged.
    if(rewardType == "FOOD") {
      showButton = foodButton;
      hideButton = goldButton;
    }else if(rewardType == "GOLD") {
      showButton = goldButton;
      hideButton = foodButton;
    }
    if(showButton != null) {
      showButton.SetActiveEx(true);
      showButton.SetCallback(this.Harvest);
      hideButton.SetActiveEx(false);
    }
  }

  public void Harvest() {
    if(buildingId == null) {
      Assert.log.Error(this, "Null BuildingId");
      return;
    }
    Net.Instance.Harvest(buildingId, 
      delegate (MsgBuildingHarvestResponse res) {
        value.gameObject.SetActive(true);
        value.SetPlainNumber((long)res.Amount);
        string rewardType = res.Production.Type_reward;
        Animation anim = GetComponent<Animation>();
        anim.Rewind();
        // The animation's end clears the text, and the particle's end hides the label.
        anim.PlayIgnoreScale(anim.clip, () => {
          value.SetText(string.Empty);
        });
        if(rewardType == "FOOD") {
          value.color = foodLabelColor;
          foodParticle.Play(() => {
            value.gameObject.SetActive(false);
          });
        }else if(rewardType == "GOLD") {
          value.color = goldLabelColor;
          goldParticle.Play(() => {
            value.gameObject.SetActive(false);
          });
        }
        foodButton.SetActiveEx(false);
        goldButton.SetActiveEx(false);
      },
      null
    );
  }
}
